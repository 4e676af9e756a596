/*
 * Edits the application's shared Options object through a tabbed dialog. The constructor copies
 * each setting from GestionnaireOptions.Instance into a control, and the Save handler copies every
 * control back and calls SauvegardeOptions. The other handlers test a channel, browse for paths or
 * open sub-dialogs. The camera grid is a DataTable that RefreshDataGrid builds from the active
 * webcams and the IP camera array, and on save its checked rows are compared with the current
 * camera list. The scheduler list view holds each SchedulableObject in its item Tag, and save
 * rebuilds the options' scheduler list from those Tags. Adding or removing an IP camera changes
 * the shared lists at once, while other settings change only when save runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using MonitoringCameras.Modele;
using MonitoringCameras.Controleur;
using System.Globalization;
using Microsoft.Win32;
using System.Net.Mail;
using System.IO;
using ComponentFactory.Krypton.Toolkit;
using System.Net;
using DirectShowLib;
using System.Net.Mime;
using System.Resources;

namespace MonitoringCameras.Vue
{
    public partial class frmOptions : KryptonForm
    {
        /// <summary>
        /// Local recording folder to save. It is set from the options and changed only by the
        /// folder browser, because btnSauvegarder_Click saves this field and not txtLocalPath.Text.
        /// </summary>
        private string m_szCurrentDirectory;
        /// <summary>
        /// Alarm sound file to save and to play in the sound test. It is set from the options or
        /// from the file dialog, in the same way as the folder above.
        /// </summary>
        private string m_szCurrentSound = "";

        /// <summary>
        /// Maps a culture name to the cboLangue index: "en" gives 0 and "fr" gives 1. Any other
        /// name, such as "fr-CA" or an empty name, gives -1, which leaves the combo box with no
        /// selection.
        /// </summary>
        public int ConvertLangueToIndex(string a_szLangue)
        {
            if (a_szLangue == "en")
                return 0;
            else if (a_szLangue == "fr")
                return 1;
            return -1;
        }

        /// <summary>
        /// Reverse of ConvertLangueToIndex. Index -1 (no selection) or any index above 1 returns an
        /// empty string, which the save handler turns into the invariant culture through new
        /// CultureInfo("").
        /// </summary>
        public string ConvertIndexToLangue(int a_unIndex)
        {
            if (a_unIndex == 0)
                return "en";
            else if (a_unIndex == 1)
                return "fr";
            return "";
        }

        /// <summary>
        /// Loads every control from the one Options instance, overwriting the designer defaults.
        /// NumericUpDown and TrackBar setters throw if a stored value lies outside the control's
        /// range.
        /// </summary>
        public frmOptions()
        {
            InitializeComponent();

            // The online page is taken out of the tab control, yet its check box and text boxes
            // are still filled below and written back on save.
            tabOptions.TabPages.Remove(tabMonitoringCam);

            // The manager hands out one shared Options object, and the save handler writes into
            // this same instance.
            Options l_options_App = GestionnaireOptions.Instance.GetOptions();
            cboLangue.SelectedIndex = ConvertLangueToIndex(l_options_App.GetCultureInfo().Name);
            chkStartWithWindows.Checked = l_options_App.IsStartWithWindowsEnable();
            chkStartMinimized.Checked = l_options_App.IsStartApplicationMinimizedEnable();
            chkAutoStartMonitoring.Checked = l_options_App.IsAutoStartMonitoringEnable();
            // numDelay accepts 0 to 999999, so a larger or negative stored delay throws here.
            numDelay.Value = l_options_App.GetStartDelay();

            chkKeepDays.Checked = l_options_App.IsKeepDaysEnable();
            // Keep-days and disk-usage values are cast to int before they reach controls limited
            // to 0 through 999999.
            numKeepDays.Value = (int)l_options_App.GetKeepDays();

            chkMaximumDiskUsage.Checked = l_options_App.IsMaximumDiskUsageEnable();
            numMaximumDiskUsage.Value = (int)l_options_App.GetMaximumDiskUsage();

            // Fills the camera grid from the shared lists. It reads this.Handle, which creates the
            // window handle on first access.
            RefreshDataGrid();

            chkLocalData.Checked = l_options_App.IsLocalModeEnable();
            // Sensitivity is stored as a fraction and shown as a percent, so 0.25 becomes 25. The
            // track bar accepts 0 to 100, so a stored value above 1.0 throws.
            trkSensibiliteLocal.Value = (int)(l_options_App.GetLocalSensibilite() * 100.0f);
            lblSensibiliteLocalValue.Text = trkSensibiliteLocal.Value + "%";
            // Kept in the field as well as the text box, because save reads the field.
            m_szCurrentDirectory = l_options_App.GetLocalPath();
            txtLocalPath.Text = m_szCurrentDirectory;
            chkSaveImage.Checked = l_options_App.IsSaveLocalImageEnable();

            chkLocalVideo.Checked = l_options_App.IsLocalRecordVideo();
            numLocalVideoTime.Value = (decimal)l_options_App.GetLocalVideoTime();
            // trkVideoQuality accepts 0 to 10000.
            trkVideoQuality.Value = l_options_App.GetLocalVideoQuality();
            chkLocalSnapShotEnable.Checked = l_options_App.GetLocalTakeSnapshot();
            numLocalSnapShotInterval.Value = (decimal)l_options_App.GetLocalSnapshotTime();
            chkLocalRecordVideoEvery.Checked = l_options_App.GetLocalTakeVideosInterval();
            numLocalRecordVideoEvery.Value = (decimal)l_options_App.GetLocalTakeVideosIntervalTime();

            chkEmail.Checked = l_options_App.IsEmailModeEnable();
            trkSensibiliteEmail.Value = (int)(l_options_App.GetEmailSensibilite() * 100.0f);
            lblSensibiliteEmailValue.Text = trkSensibiliteEmail.Value + "%";
            txtEmailAdress.Text = l_options_App.GetEmailAdresse();
            // The port is shown as text and parsed back with int.Parse on save and in the email
            // test.
            txtPort.Text = l_options_App.GetEmailPort()+"";
            txtEmailSMTP.Text = l_options_App.GetEmailSMTP();
            // numEmailNbImages accepts 1 to 60 and numEmailTimeBetween accepts 1 to 999999, so a
            // stored 0 throws on either line.
            numEmailNbImages.Value = ((int)l_options_App.GetEmailNbImagesToSend());
            numEmailTimeBetween.Value = (int)l_options_App.GetEmailTimeBetweenNotification();
            
            chkUseAuthentification.Checked = l_options_App.IsEmailUsingAuthentification();
            chkUseSSL.Checked = l_options_App.IsEmailUsingSSL();
            txtEmailUsername.Text = l_options_App.GetEmailUserName();

            txtEmailPassword.Text = l_options_App.GetEmailPassword();

            chkFTP.Checked = l_options_App.IsFTPModeEnable();
            txtFTPAdress.Text = l_options_App.GetFTPAdresse();
            txtFTPPort.Text = l_options_App.GetFTPPort();
            txtFTPUser.Text = l_options_App.GetFTPUser();
            txtFTPPass.Text = l_options_App.GetFTPPass();
            txtFTPRemoteFolder.Text = l_options_App.GetFTPRemoteFolder();
            chkFTPVideo.Checked = l_options_App.IsFTPVideoModeEnable();
            chkFTPVideoReplaceFileName.Checked = l_options_App.IsFTPVideoReplaceFilenameEnable();
            txtFTPVideoFilename.Text = l_options_App.GetFTPVideoFilename();

            chkFTPImage.Checked = l_options_App.IsFTPImageModeEnable();
            chkFTPImageReplaceFileName.Checked = l_options_App.IsFTPImageReplaceFilenameEnable();
            txtFTPImageFilename.Text = l_options_App.GetFTPImageFilename();
            chkFTPDeleteLocalAfterUpload.Checked = l_options_App.GetFTPDeleteLocalAfterUpload();


            chkSMS.Checked = l_options_App.IsSMSModeEnable();
            trkSMSSensibilite.Value = (int)(l_options_App.GetSMSSensibilite() * 100.0f);
            lblSensibiliteSMSValue.Text = trkSMSSensibilite.Value + "%";
            // The provider text is set only when one was stored; otherwise the combo box keeps its
            // designer text. The combo box accepts free text, so a stored provider missing from
            // the list below is still shown.
            if (l_options_App.GetSMSProvider() != "")
            {
                cboSMSProviders.Text = l_options_App.GetSMSProvider();
            }
            txtSMSPhone.Text = l_options_App.GetSMSPhone();
            txtSMSSMTP.Text = l_options_App.GetSMSSMTP();
            // numSMSTimeBetween has a minimum of 1, like the email interval.
            numSMSTimeBetween.Value = (int)l_options_App.GetSMSTimeBetweenNotification();


            // These domains are appended after the stored provider text is set, and they only fill
            // the drop-down. Whatever text is picked or typed becomes the part after the at sign
            // in the SMS test address.
            cboSMSProviders.Items.Add("itelemigcelular.com.br");
            cboSMSProviders.Items.Add("message.alltel.com");
            cboSMSProviders.Items.Add("message.pioneerenidcellular.com");
            cboSMSProviders.Items.Add("messaging.cellone-sf.com");
            cboSMSProviders.Items.Add("messaging.centurytel.net");
            cboSMSProviders.Items.Add("messaging.sprintpcs.com");
            cboSMSProviders.Items.Add("mobile.att.net");
            cboSMSProviders.Items.Add("mobile.cell1se.com");
            cboSMSProviders.Items.Add("mobile.celloneusa.com");
            cboSMSProviders.Items.Add("mobile.dobson.net");
            cboSMSProviders.Items.Add("mobile.mycingular.com");
            cboSMSProviders.Items.Add("mobile.mycingular.net");
            cboSMSProviders.Items.Add("mobile.surewest.com");
            cboSMSProviders.Items.Add("msg.acsalaska.com");
            cboSMSProviders.Items.Add("msg.clearnet.com");
            cboSMSProviders.Items.Add("msg.mactel.com");
            cboSMSProviders.Items.Add("msg.myvzw.com");
            cboSMSProviders.Items.Add("msg.telus.com");
            cboSMSProviders.Items.Add("mycellular.com");
            cboSMSProviders.Items.Add("mycingular.com");
            cboSMSProviders.Items.Add("mycingular.net");
            cboSMSProviders.Items.Add("mycingular.textmsg.com");
            cboSMSProviders.Items.Add("o2.net.br");
            cboSMSProviders.Items.Add("ondefor.com");
            cboSMSProviders.Items.Add("pcs.rogers.com");
            cboSMSProviders.Items.Add("personal-net.com.ar");
            cboSMSProviders.Items.Add("personal.net.py");
            cboSMSProviders.Items.Add("portafree.com");
            cboSMSProviders.Items.Add("qwest.com");
            cboSMSProviders.Items.Add("qwestmp.com");
            cboSMSProviders.Items.Add("sbcemail.com");
            cboSMSProviders.Items.Add("sms.bluecell.com");
            cboSMSProviders.Items.Add("sms.cwjamaica.com");
            cboSMSProviders.Items.Add("sms.edgewireless.com");
            cboSMSProviders.Items.Add("sms.hickorytech.com");
            cboSMSProviders.Items.Add("sms.net.nz");
            cboSMSProviders.Items.Add("sms.pscel.com");
            cboSMSProviders.Items.Add("smsc.vzpacifica.net");
            cboSMSProviders.Items.Add("speedmemo.com");
            cboSMSProviders.Items.Add("suncom1.com");
            cboSMSProviders.Items.Add("sungram.com");
            cboSMSProviders.Items.Add("telesurf.com.py");
            cboSMSProviders.Items.Add("teletexto.rcp.net.pe");
            cboSMSProviders.Items.Add("text.houstoncellular.net");
            cboSMSProviders.Items.Add("text.telus.com");
            cboSMSProviders.Items.Add("timnet.com");
            cboSMSProviders.Items.Add("timnet.com.br");
            cboSMSProviders.Items.Add("tms.suncom.com");
            cboSMSProviders.Items.Add("tmomail.net");
            cboSMSProviders.Items.Add("tsttmobile.co.tt");
            cboSMSProviders.Items.Add("txt.bellmobility.ca");
            cboSMSProviders.Items.Add("typetalk.ruralcellular.com");
            cboSMSProviders.Items.Add("unistar.unifon.com.ar");
            cboSMSProviders.Items.Add("uscc.textmsg.com");
            cboSMSProviders.Items.Add("voicestream.net");
            cboSMSProviders.Items.Add("vtext.com");
            cboSMSProviders.Items.Add("wireless.bellsouth.com");



            chkSound.Checked = l_options_App.IsSoundModeEnable();
            trkSensibiliteSound.Value = (int)(l_options_App.GetSoundSensibilite() * 100.0f);
            lblSensibiliteSoundValue.Text = trkSensibiliteSound.Value + "%";
            // Stored in the field, which both save and the sound test read.
            m_szCurrentSound = l_options_App.GetSoundFilename();
            txtSoundAlarmPath.Text = m_szCurrentSound;
            numSoundPlayTime.Value = (decimal)l_options_App.GetSoundPlayTime();

            chkScheduler.Checked = l_options_App.IsSchedulerEnable();

            // Each stored schedule entry becomes one list view row whose Tag is that same object,
            // and save later rebuilds the options list from these Tags.
            foreach (SchedulableObject l_SchedulableObject in l_options_App.GetSchedulableObjects())
            {
                AddToSchedulerListView(l_SchedulableObject);
            }

            // Loaded even though the page is removed from the tab control, so save writes the
            // loaded values back unchanged.
            chkMonitoringCamerasOnlineEnable.Checked = l_options_App.IsMonitoringCamerasOnlineEnable();
            txtMonitoringCamerasUser.Text = l_options_App.GetMonitoringCamerasOnlineUser();
            txtMonitoringCamerasPass.Text = l_options_App.GetMonitoringCamerasOnlinePass();

        }

        /// <summary>
        /// Builds or rebuilds the device grid: one row per active webcam, then one row per IP
        /// camera. The Use column is checked when that stream is in the current camera list. It is
        /// called from the constructor, after adding an IP camera and after removing one.
        /// </summary>
        private void RefreshDataGrid()
        {
            Options l_options_App = GestionnaireOptions.Instance.GetOptions();
            // The first call finds no data source and creates the table. Later calls reuse it and
            // only clear its rows, so the grid columns keep their bindings.
            DataTable dataTable = (DataTable)dataGridViewDevice.DataSource;

            if (dataTable == null)
            {
                dataTable = new DataTable();
                dataGridViewDevice.DataSource = dataTable;

                // Column order matters because rows are filled by index below: Use is 0, Name is 1
                // and More is 2. The save handler and the grid click handlers read the same
                // indexes.
                DataColumn dcUse = new DataColumn("Use", typeof(bool));
                dataGridViewDevice.Columns["colUse"].DataPropertyName = "Use";
                dataTable.Columns.Add(dcUse);

                DataColumn dcName = new DataColumn("Name", typeof(string));
                dataGridViewDevice.Columns["colName"].DataPropertyName = "Name";
                dataTable.Columns.Add(dcName);

                // The More column holds one BaseStreamProp object per row, which the button
                // column's click handler passes to frmWebCamProp.
                DataColumn dcMore = new DataColumn("More", typeof(BaseStreamProp));
                dataGridViewDevice.Columns["colMore"].DataPropertyName = "More";
                dataTable.Columns.Add(dcMore);
            }
            else
            {
                dataTable.Clear();
            }

            // Webcams come from GetWebCamActives and not from the current list, so a device that
            // is present but not selected still gets an unchecked row.
            foreach (WebCamStream l_webcam in GestionnaireOptions.Instance.GetOptions().GetWebCamActives())
            {
                DataRow dr = dataTable.NewRow();
                dr[1] = l_webcam.GetName();

                // Only WebCamStream entries of the current list are matched with ==. An active
                // webcam not found there gets Use = false.
                bool Check = false;
                foreach (BaseStream l_cam in l_options_App.GetWebCamCourantes())
                {
                    if (l_cam is WebCamStream)
                    {
                        if (l_cam == l_webcam)
                        {
                            dr[0] = true;
                            Check = true;
                            break;
                        }
                    }
                }

                if (!Check)
                {
                    dr[0] = false;
                }

                // Each row gets a new BaseStreamProp that wraps the stream and this form's window
                // handle.
                dr[2] = new BaseStreamProp(l_webcam, this.Handle);
                dataTable.Rows.Add(dr);
            }

            // IP cameras come from the manager's array. Here every entry of the current list is
            // compared, without the type filter used for webcams.
            foreach (BaseStream l_ipcam in GestionnaireOptions.Instance.GetIPCamArray())
            {
                DataRow dr = dataTable.NewRow();
                dr[1] = l_ipcam.GetName();

                bool Check = false;
                foreach (BaseStream l_cam in l_options_App.GetWebCamCourantes())
                {
                    if (l_cam == l_ipcam)
                    {
                        dr[0] = true;
                        Check = true;
                        break;
                    }
                }

                if (!Check)
                {
                    dr[0] = false;
                }

                dr[2] = new BaseStreamProp(l_ipcam, this.Handle);
                dataTable.Rows.Add(dr);
            }
        }

        #region Save Options (Buttons)

        /// <summary>
        /// Copies all controls into the shared Options and saves them. Any exception from parsing,
        /// a cast or a setter shows one generic message. Settings applied before the failing step
        /// stay changed in memory, and the form stays open.
        /// </summary>
        private void btnSauvegarder_Click(object sender, EventArgs e)  
        {
            try
            {
                Options p_Options = GestionnaireOptions.Instance.GetOptions();
                // int.Parse throws on an empty or non-numeric port; it is read before any option
                // is applied, so the catch below leaves the options as they were.
                int l_nEmailPort = int.Parse(txtPort.Text);

                // The cboLangue index goes through ConvertIndexToLangue; with no selection this is
                // new CultureInfo(""), the invariant culture.
                p_Options.SetCultureInfo(new CultureInfo(ConvertIndexToLangue(cboLangue.SelectedIndex)));
                p_Options.SetStartWithWindows(chkStartWithWindows.Checked);
                p_Options.SetStartApplicationMinimized(chkStartMinimized.Checked);
                p_Options.SetAutoStartMonitoring(chkAutoStartMonitoring.Checked);
                p_Options.SetStartDelay((int)numDelay.Value);

                p_Options.EnableKeepDays(chkKeepDays.Checked);
                p_Options.SetKeepDays((int)numKeepDays.Value);
                p_Options.SetMaximumDiskUsage((int)numMaximumDiskUsage.Value);
                p_Options.EnableMaximumDiskUsage(chkMaximumDiskUsage.Checked);

                // The current camera list is rebuilt only when the checked rows differ from it.
                // Example: with current list {A, B}, checking A and B gives a count of 2 with both
                // found, so nothing changes. Unchecking B gives a count of 1, which is unequal to
                // 2, so the list is rebuilt with A alone.
                bool l_datachanged = false;
                int l_count = 0;
                DataTable dataTable = (DataTable)dataGridViewDevice.DataSource;
                foreach (DataRow dr in dataTable.Rows)
                {
                    // dr[0] is the Use column, which RefreshDataGrid always sets, and dr[2] holds
                    // the row's BaseStreamProp.
                    if ((bool)dr[0] == true)
                    {
                        l_count++;
                        BaseStream l_stream = ((BaseStreamProp)dr[2]).GetStream();
                        bool l_found = false;
                        foreach (BaseStream l_cam in p_Options.GetWebCamCourantes())
                        {
                            if ( l_cam == l_stream)
                            {
                                l_found = true;
                                break;
                            }
                        }
                        // A checked stream missing from the current list counts as a change. The
                        // loop stops at once and leaves l_count short, which does not matter
                        // because l_datachanged is already set.
                        if (!l_found)
                        {
                            l_datachanged = true;
                            break;
                        }
                    }
                }

                // Covers the remaining case, a stream dropped by unchecking its row, which the
                // loop above cannot see.
                if (p_Options.GetWebCamCourantes().Count != l_count)
                {
                    l_datachanged = true;
                }

                if (l_datachanged)
                {
                    // The list returned by GetWebCamCourantes is cleared and refilled in place, in
                    // grid order: webcams first, then IP cameras.
                    p_Options.GetWebCamCourantes().Clear();
                    foreach (DataRow dr in dataTable.Rows)
                    {
                        if ((bool)dr[0] == true)
                        {
                            p_Options.GetWebCamCourantes().Add(((BaseStreamProp)dr[2]).GetStream());
                        }
                    }
                }

                p_Options.SetLocalModeEnable(chkLocalData.Checked);
                // Inverse of the load conversion: a track bar value of 25 becomes 0.25f.
                p_Options.SetLocalSensibilite((float)trkSensibiliteLocal.Value / 100.0f);
                // The field is saved, not the text box, so only a path chosen in the folder
                // browser reaches the options.
                p_Options.SetLocalPath(m_szCurrentDirectory);
                p_Options.SetSaveLocalImageEnable(chkSaveImage.Checked);

                p_Options.SetLocalRecordVideo(chkLocalVideo.Checked);
                p_Options.SetLocalVideoTime((double)numLocalVideoTime.Value);
                p_Options.SetLocalVideoQuality(trkVideoQuality.Value);
                p_Options.SetLocalTakeSnapshot(chkLocalSnapShotEnable.Checked);
                p_Options.SetLocalSnapshotTime((double)numLocalSnapShotInterval.Value);

                p_Options.SetLocalTakeVideosInterval(chkLocalRecordVideoEvery.Checked);
                p_Options.SetLocalTakeVideosIntervalTime((double)numLocalRecordVideoEvery.Value);


                p_Options.SetEmailModeEnable(chkEmail.Checked);
                p_Options.SetEmailSensibilite((float)trkSensibiliteEmail.Value / 100.0f);
                p_Options.SetEmailAdresse(txtEmailAdress.Text);
                // The port parsed at the start of the try.
                p_Options.SetEmailPort(l_nEmailPort);
                p_Options.SetEmailSMTP(txtEmailSMTP.Text);
                p_Options.SetEmailNbImagesToSend((int)numEmailNbImages.Value);
                p_Options.SetEmailTimeBetweenNotification((int)numEmailTimeBetween.Value);
                p_Options.SetEmailUsingSSL(chkUseSSL.Checked);
                p_Options.EnableEmailUsingAuthentification(chkUseAuthentification.Checked);
                p_Options.SetEmailUserName(txtEmailUsername.Text);
                p_Options.SetEmailPassword(txtEmailPassword.Text);

                p_Options.SetFTPModeEnable(chkFTP.Checked);
                p_Options.SetFTPAdresse(txtFTPAdress.Text);
                p_Options.SetFTPPort(txtFTPPort.Text);
                p_Options.SetFTPUser(txtFTPUser.Text);
                p_Options.SetFTPPass(txtFTPPass.Text);
                p_Options.SetFTPRemoteFolder(txtFTPRemoteFolder.Text);
                p_Options.SetFTPVideoModeEnable(chkFTPVideo.Checked);
                p_Options.SetFTPVideoReplaceFilenameEnable(chkFTPVideoReplaceFileName.Checked);
                p_Options.SetFTPVideoFilename(txtFTPVideoFilename.Text);
                p_Options.SetFTPImagesModeEnable(chkFTPImage.Checked);
                p_Options.SetFTPImagesReplaceFilenameEnable(chkFTPImageReplaceFileName.Checked);
                p_Options.SetFTPImageFilename(txtFTPImageFilename.Text);
                p_Options.SetFTPDeleteLocalAfterUpload(chkFTPDeleteLocalAfterUpload.Checked);

                p_Options.SetSMSModeEnable(chkSMS.Checked);
                p_Options.SetSMSSensibilite((float)trkSMSSensibilite.Value / 100.0f);
                // The provider stays unchanged while the combo box still shows the prompt "Choose
                // your provider". Any other text, including an empty one, is stored.
                if (cboSMSProviders.Text != "Choose your provider")
                {
                    p_Options.SetSMSProvider(cboSMSProviders.Text);
                }
                p_Options.SetSMSPhone(txtSMSPhone.Text);
                p_Options.SetSMSSMTP(txtSMSSMTP.Text);
                p_Options.SetSMSTimeBetweenNotification((int)numSMSTimeBetween.Value);

                p_Options.SetSoundModeEnable(chkSound.Checked);
                p_Options.SetSoundSensibilite((float)trkSensibiliteSound.Value / 100.0f);
                p_Options.SetSoundFilename(m_szCurrentSound);
                p_Options.SetSoundPlayTime((double)numSoundPlayTime.Value);

                p_Options.SetSchedulerEnable(chkScheduler.Checked);
                // The scheduler list is cleared and refilled from the list view in display order,
                // so additions, edits of the row layout and removals take effect only here.
                p_Options.GetSchedulableObjects().Clear();
                foreach (ListViewItem l_Item in lstScheduler.Items)
                {
                    // The items keep their Tag objects, so the same SchedulableObject instances
                    // that frmScheduler edited are stored.
                    p_Options.GetSchedulableObjects().Add((SchedulableObject)l_Item.Tag);
                }

                p_Options.EnableMonitoringCamerasOnline(chkMonitoringCamerasOnlineEnable.Checked);
                p_Options.SetMonitoringCamerasOnlineUser(txtMonitoringCamerasUser.Text);
                p_Options.SetMonitoringCamerasOnlinePass(txtMonitoringCamerasPass.Text);

                // Persists the options through the manager. If this throws, the catch below shows
                // the message and the form stays open.
                GestionnaireOptions.Instance.SauvegardeOptions();

                // The form is disposed once saving succeeded; after a failure it stays open with
                // the user's entries.
                this.Dispose();
            }
            catch(Exception ex)
            {
                ex.ToString();
                // The exception details are not shown, so every failure in the try gives this same
                // message.
                MessageBox.Show("Invalid options, please make sure you have enter valid data.");
            }
        }

        /// <summary>
        /// The four scroll handlers keep each percent label in step with its track bar, in the
        /// constructor's format; for example, 25 shows "25%".
        /// </summary>
        private void trkSensibiliteEmail_Scroll(object sender, EventArgs e)
        {
            lblSensibiliteEmailValue.Text = trkSensibiliteEmail.Value + "%";
        }

        private void trkSensibiliteSMS_Scroll(object sender, EventArgs e)
        {
            lblSensibiliteSMSValue.Text = trkSMSSensibilite.Value + "%";
        }

        private void trkSensibiliteSound_Scroll(object sender, EventArgs e)
        {
            lblSensibiliteSoundValue.Text = trkSensibiliteSound.Value + "%";
        }

        private void trkSensibiliteLocal_Scroll(object sender, EventArgs e)
        {
            lblSensibiliteLocalValue.Text = trkSensibiliteLocal.Value + "%";
        }

        /// <summary>
        /// Sends a test mail to the typed address through the typed SMTP host. It uses the form's
        /// current values rather than the saved options, so settings can be tried before saving.
        /// </summary>
        private void btnTestEmails_Click(object sender, EventArgs e)
        {
            string szDestinataire = txtEmailAdress.Text;
            // Fixed sender used for test mails; the SMS test uses the same one.
            string FromAddress = "test@alerts.example";
            string szSujet = "Monitoring Cameras Test";
            string szSMTP = txtEmailSMTP.Text;

            string szBody = "Success!";

            try
            {
                MailMessage message = new MailMessage(FromAddress, szDestinataire, szSujet, szBody);
                // The test uses the port, SSL and authentication settings as typed in the form.
                SmtpClient smtpClient = new SmtpClient(szSMTP, int.Parse(txtPort.Text));
                
                smtpClient.EnableSsl = chkUseSSL.Checked;

                // With authentication, the typed user name and password are sent. Without it, the
                // client uses default credentials, except when Type.GetType finds Mono.Runtime, in
                // which case the flag stays false.
                if (chkUseAuthentification.Checked)
                {
                    smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;

                    smtpClient.UseDefaultCredentials = false;
                    smtpClient.Credentials = new NetworkCredential(txtEmailUsername.Text, txtEmailPassword.Text);
                }
                else
                {
                    smtpClient.UseDefaultCredentials = Type.GetType("Mono.Runtime") == null; // Mono's SmtpClient has no default credentials
                }

                smtpClient.Send(message);

                // Shown only after Send returns without an exception; delivery itself is not
                // confirmed.
                MessageBox.Show("You should received an email soon!");
            }
            catch (System.FormatException ex)
            {
                // Raised by int.Parse on a non-numeric port or by MailMessage on a malformed
                // address.
                MessageBox.Show("Error format:" + ex.Message);
            }
            catch (System.Net.Mail.SmtpException ex)
            {
                MessageBox.Show("SmtpException:" + ex.Message + "\n\nMake sure your anti-virus/firewall is configure properly.");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error:" + ex.Message);
            }
        }

        /// <summary>
        /// Uploads a small file named test.txt to the typed server, port and remote folder with the
        /// typed user and password, to check the FTP settings before saving.
        /// </summary>
        private void btnTestFTP_Click(object sender, EventArgs e)
        {
            string l_szFilename = "test.txt";
            FtpWebRequest l_ftpRequest;
     
            l_ftpRequest = (FtpWebRequest)WebRequest.Create(new Uri("ftp://" + this.txtFTPAdress.Text + ":" + this.txtFTPPort.Text + "/" + this.txtFTPRemoteFolder.Text + "/" + l_szFilename));
            l_ftpRequest.Credentials = new NetworkCredential(this.txtFTPUser.Text, this.txtFTPPass.Text);

            // With KeepAlive false, the connection is closed after this one request.
            l_ftpRequest.KeepAlive = false;
            l_ftpRequest.Method = WebRequestMethods.Ftp.UploadFile;
            l_ftpRequest.UseBinary = true;
            l_ftpRequest.ContentLength = 64;

            ASCIIEncoding l_Encoding = new ASCIIEncoding();

            // The payload is ASCII-encoded and written in full below.
            string l_string = "Test MonitoringCameras";

            // Encode the message.
            byte [] l_messageBytes = l_Encoding.GetBytes(l_string);

            int l_contentlength = l_messageBytes.Length;

            try
            {
                // Get data stream from request.
                Stream l_requestStream = l_ftpRequest.GetRequestStream();
                // Send message.
                l_requestStream.Write(l_messageBytes, 0, l_contentlength);
                // Close stream.
                l_requestStream.Close();
                // Reached once the bytes are written and the stream is closed without an
                // exception.
                MessageBox.Show("FTP test work suceed!", "Success");
            }
            catch (Exception ex)
            {
                // Abort closes the request stream and the connection.
                l_ftpRequest.Abort();
                MessageBox.Show("Error: " + ex.Message, "Error");
            }
        }

        /// <summary>
        /// Sends a test text message by mail to phone@provider through the typed SMTP host; for
        /// example, phone 5551234567 gives 5551234567@ followed by the provider text. Unlike the
        /// email test, it sets no port, SSL or explicit credentials.
        /// </summary>
        private void btnTestSMS_Click(object sender, EventArgs e)
        {
            // If the provider text is empty, the address ends with the at sign, and MailMessage
            // raises a FormatException that is caught below.
            string szDestinataire = this.txtSMSPhone.Text + "@" + this.cboSMSProviders.Text;
            string FromAddress = "test@alerts.example";
            string szSujet = "Test";
            string szSMTP = this.txtSMSSMTP.Text;

            string szBody = "Test";

            try
            {
                MailMessage message = new MailMessage(FromAddress, szDestinataire, szSujet, szBody);
                SmtpClient smtpClient = new SmtpClient(szSMTP);
                smtpClient.UseDefaultCredentials = Type.GetType("Mono.Runtime") == null; // Mono's SmtpClient has no default credentials
                smtpClient.Send(message);

                // message.To holds the recipient as parsed, so the box shows the exact address
                // used.
                MessageBox.Show("Test have been sent to " + message.To.ToString());
            }
            catch (System.FormatException ex)
            {
                MessageBox.Show("FormatException:" + ex.Message);
            }
            catch (System.Net.Mail.SmtpException ex)
            {
                MessageBox.Show("SmtpException:" + ex.Message + "\n\nMake sure your anti-virus/firewall is configure properly.");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Text message:" + ex.Message);
            }
        }

        /// <summary>
        /// Plays the file chosen in this form, not the saved one, with the sound manager's flags
        /// named for file-name and asynchronous play.
        /// </summary>
        private void btnTestSound_Click(object sender, EventArgs e)
        {
            GestionnaireSon.Instance.Play(m_szCurrentSound, GestionnaireSon.SND_FILENAME | GestionnaireSon.SND_ASYNC);
        }

        #endregion

        #region Scheduler (Methods)

        /// <summary>
        /// Opens frmScheduler modally and adds a row only when it closes with OK and returns a
        /// schedule object; cancelling adds nothing.
        /// </summary>
        private void btnSchedulerAdd_Click(object sender, EventArgs e)
        {
            frmScheduler l_frmScheduler = new frmScheduler();

            l_frmScheduler.ShowDialog();

            if (l_frmScheduler.DialogResult == DialogResult.OK && l_frmScheduler.GetSchedulableObject() != null)
            {
                AddToSchedulerListView(l_frmScheduler.GetSchedulableObject());
            }
        }

        /// <summary>
        /// Builds one row in the column order Occurrence, Date, Start, End, Type and keeps the
        /// object in Tag for save and edit. The second column depends on the occurrence: "Daily"
        /// gives "-", "Once" gives the short date and any other value gives GetWeekDay. Times are
        /// TimeSpan strings, so 14:30 shows as 14:30:00.
        /// </summary>
        private void AddToSchedulerListView(SchedulableObject a_SchedulableObject)
        {
            ListViewItem l_lvi = new ListViewItem();
            l_lvi.Tag = a_SchedulableObject;
            l_lvi.Text = a_SchedulableObject.GetOccurence();

            if (a_SchedulableObject.GetOccurence() == "Daily")
            {
                l_lvi.SubItems.Add("-");
                l_lvi.SubItems.Add(a_SchedulableObject.GetDateTimeStart().TimeOfDay.ToString());
            }
            else if (a_SchedulableObject.GetOccurence() == "Once")
            {
                l_lvi.SubItems.Add(a_SchedulableObject.GetDateTimeStart().Date.ToShortDateString());
                l_lvi.SubItems.Add(a_SchedulableObject.GetDateTimeStart().TimeOfDay.ToString());
            }
            else
            {
                l_lvi.SubItems.Add(a_SchedulableObject.GetWeekDay());
                l_lvi.SubItems.Add(a_SchedulableObject.GetDateTimeStart().TimeOfDay.ToString());
            }

            l_lvi.SubItems.Add(a_SchedulableObject.GetDateTimeEnd().TimeOfDay.ToString());
            l_lvi.SubItems.Add(Options.GetModeAvertissementToString(a_SchedulableObject.GetModeAvertissement()));
            lstScheduler.Items.Add(l_lvi);
        }

        /// <summary>
        /// Edits only when exactly one row is selected. frmScheduler receives the Tag object
        /// itself, and on OK the row's five cells are reread from that object with the same rules
        /// as AddToSchedulerListView.
        /// </summary>
        private void btnSchedulerEdit_Click(object sender, EventArgs e)
        {
            if (lstScheduler.SelectedItems.Count == 1)
            {
                ListViewItem l_Item = lstScheduler.SelectedItems[0];
                SchedulableObject l_SchedulableObject = (SchedulableObject)l_Item.Tag;

                frmScheduler l_frmScheduler = new frmScheduler(l_SchedulableObject);
                l_frmScheduler.ShowDialog();

                if (l_frmScheduler.DialogResult == DialogResult.OK)
                {
                    // SubItems[0] is the item's own text, so this updates the Occurrence column.
                    l_Item.SubItems[0].Text = l_SchedulableObject.GetOccurence();

                    if (l_SchedulableObject.GetOccurence() == "Daily")
                    {
                        l_Item.SubItems[1].Text = "-";
                        l_Item.SubItems[2].Text = l_SchedulableObject.GetDateTimeStart().TimeOfDay.ToString();
                        l_Item.SubItems[3].Text = l_SchedulableObject.GetDateTimeEnd().TimeOfDay.ToString();
                    }
                    else if (l_SchedulableObject.GetOccurence() == "Once")
                    {
                        l_Item.SubItems[1].Text = l_SchedulableObject.GetDateTimeStart().Date.ToShortDateString();
                        l_Item.SubItems[2].Text = l_SchedulableObject.GetDateTimeStart().TimeOfDay.ToString();
                        l_Item.SubItems[3].Text = l_SchedulableObject.GetDateTimeEnd().TimeOfDay.ToString();
                    }
                    else
                    {
                        l_Item.SubItems[1].Text = l_SchedulableObject.GetWeekDay();
                        l_Item.SubItems[2].Text = l_SchedulableObject.GetDateTimeStart().TimeOfDay.ToString();
                        l_Item.SubItems[3].Text = l_SchedulableObject.GetDateTimeEnd().TimeOfDay.ToString();
                    }

                    l_Item.SubItems[4].Text = Options.GetModeAvertissementToString(l_SchedulableObject.GetModeAvertissement());
                }

            }
        }

        /// <summary>
        /// Asks for confirmation for each selected row, naming it by its schedule object's
        /// ToString, and removes only the confirmed rows. The options change only when the form is
        /// saved.
        /// </summary>
        private void btnSchedulerRemove_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem l_Item in lstScheduler.SelectedItems)
            {
                if (MessageBox.Show("Are you sure that you want to remove \n" + ((SchedulableObject)l_Item.Tag).ToString(),
                                                                              "Warning", MessageBoxButtons.YesNo, 
                                                                              MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    lstScheduler.Items.Remove(l_Item);
                }

            }
        }

        #endregion

        /// <summary>
        /// Reacts only to clicks in column 2, the More button column. The row's bound DataRowView
        /// supplies the BaseStreamProp, which is passed to frmWebCamProp shown modally.
        /// </summary>
        private void dataGridViewDevice_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 2)
            {
                BaseStreamProp l_streamprop = ((BaseStreamProp)((DataRowView)dataGridViewDevice.Rows[e.RowIndex].DataBoundItem)[2]);
                frmWebCamProp l_frm = new frmWebCamProp(l_streamprop);
                l_frm.ShowDialog();
            }
        }

        /// <summary>
        /// The folder dialog starts from the saved local path, not from a folder chosen earlier in
        /// this session. OK updates both the field saved later and the text box.
        /// </summary>
        private void btnLocalBrowse_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.SelectedPath = GestionnaireOptions.Instance.GetOptions().GetLocalPath();
            DialogResult res = folderBrowserDialog1.ShowDialog();
            if (res == DialogResult.OK)
            {
                m_szCurrentDirectory = folderBrowserDialog1.SelectedPath;
                txtLocalPath.Text = m_szCurrentDirectory;
            }
        }

        /// <summary>
        /// Restricts the dialog to .wav files. OK updates the field used by save and by the sound
        /// test.
        /// </summary>
        private void btnSoundBrowse_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "Wav (*.wav)|*.wav";
            DialogResult res = openFileDialog1.ShowDialog();
            if (res == DialogResult.OK)
            {
                m_szCurrentSound = openFileDialog1.FileName;
                txtSoundAlarmPath.Text = m_szCurrentSound;
            }
        }

        /// <summary>
        /// After confirmation, deletes the stored settings, resets the in-memory options to
        /// defaults and closes the form without saving its controls.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure that you really want to restore all options to defaults setting?\nYou will lose all you specified settings.",
                                "Warning!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The whole application registry key for the current user is deleted before the
                // in-memory options are reset; a key already gone is no error.
                Registry.CurrentUser.DeleteSubKeyTree("Software\\MonitoringCameras", false);
                GestionnaireOptions.Instance.GetOptions().ResetOptionsToDefault();
                MessageBox.Show("We suggest to restart the application to make sure that every settings will be resetted properly",
                                "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Disposing closes the form, so none of its values are written over the defaults.
                this.Dispose();
            }
        }

        /// <summary>
        /// Builds an MJPEGStream or a JPEGStream from frmAddIPCam's fields according to the type
        /// text; any other type text adds nothing. The new stream goes into the current camera list
        /// and the IP camera array at once, before any save, so RefreshDataGrid then shows it as a
        /// checked row.
        /// </summary>
        private void btnAddIPCam_Click(object sender, EventArgs e)
        {
            frmAddIPCam l_frm = new frmAddIPCam();
            if (l_frm.ShowDialog() == DialogResult.OK)
            {
                if (l_frm.cboTypeOfCamera.Text == "MJPEG")
                {
                    MJPEGStream webStream = new MJPEGStream();
                    webStream.SetName(l_frm.txtName.Text);
                    webStream.Login = l_frm.txtLogin.Text;
                    webStream.Password = l_frm.txtPassword.Text;
                    webStream.VideoSource = l_frm.txtURL.Text;
                    GestionnaireOptions.Instance.GetOptions().GetWebCamCourantes().Add(webStream);
                    GestionnaireOptions.Instance.GetIPCamArray().Add(webStream);
                }
                else if (l_frm.cboTypeOfCamera.Text == "JPEG")
                {
                    JPEGStream l_jpegStream = new JPEGStream();
                    l_jpegStream.SetName(l_frm.txtName.Text);
                    l_jpegStream.Login = l_frm.txtLogin.Text;
                    l_jpegStream.Password = l_frm.txtPassword.Text;
                    l_jpegStream.VideoSource = l_frm.txtURL.Text;
                    GestionnaireOptions.Instance.GetOptions().GetWebCamCourantes().Add(l_jpegStream);
                    GestionnaireOptions.Instance.GetIPCamArray().Add(l_jpegStream);
                }

                RefreshDataGrid();
            }
        }

        /// <summary>
        /// Removes the IP camera behind the selected cells after a yes/no question. Rows whose
        /// stream reports the type "WebCam" are skipped, and the grid is rebuilt only if something
        /// was removed.
        /// </summary>
        private void btnRemoveIPCam_Click(object sender, EventArgs e)
        {
            // Any exception in the loop ends it silently. Removals already made stay, and the grid
            // is then not rebuilt.
            try
            {
                bool l_RemoveOne = false;
                int l_previousindex = -1;

                DataGridViewSelectedCellCollection l_selectedcells = dataGridViewDevice.SelectedCells;
                foreach (DataGridViewCell cell in l_selectedcells)
                {
                    BaseStreamProp l_streamprop = ((BaseStreamProp)((DataRowView)cell.OwningRow.DataBoundItem)[2]);
                    // A cell whose row index equals the previous cell's is skipped, so
                    // neighbouring selected cells of one row produce one question.
                    if (cell.RowIndex != l_previousindex)
                    {
                        if (l_streamprop.GetStream().GetCamType() != "WebCam")
                        {
                            if (MessageBox.Show("Do you want to remove " + l_streamprop.GetStream().GetName() + " ?", "Remove IP Cameras...", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                // The stream leaves both shared lists at once, as in the add
                                // handler, so closing the form without saving does not bring it
                                // back.
                                GestionnaireOptions.Instance.GetOptions().GetWebCamCourantes().Remove(l_streamprop.GetStream());
                                GestionnaireOptions.Instance.GetIPCamArray().Remove(l_streamprop.GetStream());
                                l_RemoveOne = true;
                            }
                        }
                    }
                    l_previousindex = cell.RowIndex;
                }
                if (l_RemoveOne)
                {
                    RefreshDataGrid();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Both help links show the same text about the keywords allowed in the FTP image and video
        /// file names.
        /// </summary>
        private void lnkHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MessageBox.Show("You can use keywords %DATE% or %TIME% to add date or time to the filename.\nYou can also use %CAM%, to add the camera number.", "Filename on FTP server", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Same message as lnkHelp_LinkClicked, for the other file-name box.
        /// </summary>
        private void lnkHelp2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MessageBox.Show("You can use keywords %DATE% or %TIME% to add date or time to the filename.\nYou can also use %CAM%, to add the camera number.", "Filename on FTP server", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
