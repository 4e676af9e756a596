namespace MonitoringCameras.Vue
{
    partial class frmOptions
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOptions));
            this.btnSauvegarder = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnAnnuler = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.cboLangue = new System.Windows.Forms.ComboBox();
            this.lblLanguage = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.tabOptions = new System.Windows.Forms.TabControl();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.numMaximumDiskUsage = new System.Windows.Forms.NumericUpDown();
            this.chkMaximumDiskUsage = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.numKeepDays = new System.Windows.Forms.NumericUpDown();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.chkKeepDays = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.label24 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.chkAutoStartMonitoring = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkStartMinimized = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.btnReset = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.chkStartWithWindows = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.label17 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.numDelay = new System.Windows.Forms.NumericUpDown();
            this.label16 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.tabWebcams = new System.Windows.Forms.TabPage();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.label32 = new System.Windows.Forms.Label();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.btnRemoveIPCam = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnAddIPCam = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.dataGridViewDevice = new System.Windows.Forms.DataGridView();
            this.colUse = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMore = new System.Windows.Forms.DataGridViewButtonColumn();
            this.tabMonitoringCam = new System.Windows.Forms.TabPage();
            this.kryptonLabel7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel8 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.kryptonCheckBox1 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonCheckBox2 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.label34 = new System.Windows.Forms.Label();
            this.linkRegister = new System.Windows.Forms.LinkLabel();
            this.label33 = new System.Windows.Forms.Label();
            this.chkMonitoringCamerasOnlineEnable = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.txtMonitoringCamerasUser = new System.Windows.Forms.TextBox();
            this.kryptonLabel5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtMonitoringCamerasPass = new System.Windows.Forms.TextBox();
            this.btnMonitoringCamerasValidate = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.tabLocal = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.numLocalRecordVideoEvery = new System.Windows.Forms.NumericUpDown();
            this.chkLocalRecordVideoEvery = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.numLocalSnapShotInterval = new System.Windows.Forms.NumericUpDown();
            this.chkLocalSnapShotEnable = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.trkVideoQuality = new System.Windows.Forms.TrackBar();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.chkSaveImage = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.label19 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.chkLocalVideo = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.label18 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.numLocalVideoTime = new System.Windows.Forms.NumericUpDown();
            this.btnLocalBrowse = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.txtLocalPath = new System.Windows.Forms.TextBox();
            this.lblSensibiliteLocalValue = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.label23 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.chkLocalData = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.label14 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.trkSensibiliteLocal = new System.Windows.Forms.TrackBar();
            this.tabEmail = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.label28 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.label29 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.numEmailTimeBetween = new System.Windows.Forms.NumericUpDown();
            this.label21 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.label20 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.numEmailNbImages = new System.Windows.Forms.NumericUpDown();
            this.chkEmail = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.txtEmailSMTP = new System.Windows.Forms.TextBox();
            this.label6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtEmailAdress = new System.Windows.Forms.TextBox();
            this.lblSensibilite = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblSensibiliteEmailValue = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.trkSensibiliteEmail = new System.Windows.Forms.TrackBar();
            this.btnTestEmails = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.label7 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.tabFTP = new System.Windows.Forms.TabPage();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.chkFTPDeleteLocalAfterUpload = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.lnkHelp2 = new System.Windows.Forms.LinkLabel();
            this.lnkHelp = new System.Windows.Forms.LinkLabel();
            this.txtFTPImageFilename = new System.Windows.Forms.TextBox();
            this.txtFTPVideoFilename = new System.Windows.Forms.TextBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.chkFTPImageReplaceFileName = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkFTPVideoReplaceFileName = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkFTPImage = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkFTPVideo = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.label13 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtFTPRemoteFolder = new System.Windows.Forms.TextBox();
            this.txtFTPPass = new System.Windows.Forms.TextBox();
            this.txtFTPUser = new System.Windows.Forms.TextBox();
            this.txtFTPPort = new System.Windows.Forms.TextBox();
            this.txtFTPAdress = new System.Windows.Forms.TextBox();
            this.btnTestFTP = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.label5 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.label4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.label3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.label2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.label1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.chkFTP = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.tabSMS = new System.Windows.Forms.TabPage();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label30 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.label31 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.numSMSTimeBetween = new System.Windows.Forms.NumericUpDown();
            this.txtSMSSMTP = new System.Windows.Forms.TextBox();
            this.label15 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtSMSPhone = new System.Windows.Forms.MaskedTextBox();
            this.cboSMSProviders = new System.Windows.Forms.ComboBox();
            this.lblSensibiliteSMSValue = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.btnTestSMS = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.label12 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.chkSMS = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.label11 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.trkSMSSensibilite = new System.Windows.Forms.TrackBar();
            this.label10 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.tabSound = new System.Windows.Forms.TabPage();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lblSensibiliteSoundValue = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.chkSound = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.label26 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.label9 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.numSoundPlayTime = new System.Windows.Forms.NumericUpDown();
            this.trkSensibiliteSound = new System.Windows.Forms.TrackBar();
            this.label27 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.btnTestSound = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnSoundBrowse = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.label25 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtSoundAlarmPath = new System.Windows.Forms.TextBox();
            this.tabScheduler = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnSchedulerRemove = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnSchedulerEdit = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btnSchedulerAdd = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.lstScheduler = new System.Windows.Forms.ListView();
            this.colOccur = new System.Windows.Forms.ColumnHeader();
            this.colDate = new System.Windows.Forms.ColumnHeader();
            this.colStart = new System.Windows.Forms.ColumnHeader();
            this.colEndTime = new System.Windows.Forms.ColumnHeader();
            this.colType = new System.Windows.Forms.ColumnHeader();
            this.chkScheduler = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.chkUseAuthentification = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.chkUseSSL = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.txtEmailUsername = new System.Windows.Forms.TextBox();
            this.kryptonLabel9 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtEmailPassword = new System.Windows.Forms.TextBox();
            this.kryptonLabel10 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.kryptonLabel11 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.tabOptions.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMaximumDiskUsage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numKeepDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDelay)).BeginInit();
            this.tabWebcams.SuspendLayout();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDevice)).BeginInit();
            this.tabMonitoringCam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this.tabLocal.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLocalRecordVideoEvery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLocalSnapShotInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkVideoQuality)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLocalVideoTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkSensibiliteLocal)).BeginInit();
            this.tabEmail.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEmailTimeBetween)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEmailNbImages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkSensibiliteEmail)).BeginInit();
            this.tabFTP.SuspendLayout();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.tabSMS.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSMSTimeBetween)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkSMSSensibilite)).BeginInit();
            this.tabSound.SuspendLayout();
            this.GroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSoundPlayTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkSensibiliteSound)).BeginInit();
            this.tabScheduler.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSauvegarder
            // 
            resources.ApplyResources(this.btnSauvegarder, "btnSauvegarder");
            this.btnSauvegarder.Name = "btnSauvegarder";
            this.btnSauvegarder.Values.Text = resources.GetString("btnSauvegarder.Values.Text");
            this.btnSauvegarder.Click += new System.EventHandler(this.btnSauvegarder_Click);
            // 
            // btnAnnuler
            // 
            this.btnAnnuler.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnAnnuler, "btnAnnuler");
            this.btnAnnuler.Name = "btnAnnuler";
            this.btnAnnuler.Values.Text = resources.GetString("btnAnnuler.Values.Text");
            // 
            // cboLangue
            // 
            this.cboLangue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLangue.FormattingEnabled = true;
            this.cboLangue.Items.AddRange(new object[] {
            resources.GetString("cboLangue.Items")});
            resources.ApplyResources(this.cboLangue, "cboLangue");
            this.cboLangue.Name = "cboLangue";
            // 
            // lblLanguage
            // 
            resources.ApplyResources(this.lblLanguage, "lblLanguage");
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Values.Text = resources.GetString("lblLanguage.Values.Text");
            // 
            // tabOptions
            // 
            this.tabOptions.Controls.Add(this.tabGeneral);
            this.tabOptions.Controls.Add(this.tabWebcams);
            this.tabOptions.Controls.Add(this.tabMonitoringCam);
            this.tabOptions.Controls.Add(this.tabLocal);
            this.tabOptions.Controls.Add(this.tabEmail);
            this.tabOptions.Controls.Add(this.tabFTP);
            this.tabOptions.Controls.Add(this.tabSMS);
            this.tabOptions.Controls.Add(this.tabSound);
            this.tabOptions.Controls.Add(this.tabScheduler);
            resources.ApplyResources(this.tabOptions, "tabOptions");
            this.tabOptions.Name = "tabOptions";
            this.tabOptions.SelectedIndex = 0;
            // 
            // tabGeneral
            // 
            this.tabGeneral.Controls.Add(this.groupBox5);
            this.tabGeneral.Controls.Add(this.groupBox6);
            resources.ApplyResources(this.tabGeneral, "tabGeneral");
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.numMaximumDiskUsage);
            this.groupBox5.Controls.Add(this.chkMaximumDiskUsage);
            this.groupBox5.Controls.Add(this.kryptonLabel3);
            this.groupBox5.Controls.Add(this.numKeepDays);
            this.groupBox5.Controls.Add(this.pictureBox8);
            this.groupBox5.Controls.Add(this.chkKeepDays);
            this.groupBox5.Controls.Add(this.label24);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // numMaximumDiskUsage
            // 
            resources.ApplyResources(this.numMaximumDiskUsage, "numMaximumDiskUsage");
            this.numMaximumDiskUsage.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.numMaximumDiskUsage.Name = "numMaximumDiskUsage";
            this.numMaximumDiskUsage.Value = new decimal(new int[] {
            2048,
            0,
            0,
            0});
            // 
            // chkMaximumDiskUsage
            // 
            resources.ApplyResources(this.chkMaximumDiskUsage, "chkMaximumDiskUsage");
            this.chkMaximumDiskUsage.Name = "chkMaximumDiskUsage";
            this.chkMaximumDiskUsage.Values.Text = resources.GetString("chkMaximumDiskUsage.Values.Text");
            // 
            // kryptonLabel3
            // 
            resources.ApplyResources(this.kryptonLabel3, "kryptonLabel3");
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Values.Text = resources.GetString("kryptonLabel3.Values.Text");
            // 
            // numKeepDays
            // 
            resources.ApplyResources(this.numKeepDays, "numKeepDays");
            this.numKeepDays.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.numKeepDays.Name = "numKeepDays";
            this.numKeepDays.Value = new decimal(new int[] {
            365,
            0,
            0,
            0});
            // 
            // pictureBox8
            // 
            resources.ApplyResources(this.pictureBox8, "pictureBox8");
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.TabStop = false;
            // 
            // chkKeepDays
            // 
            resources.ApplyResources(this.chkKeepDays, "chkKeepDays");
            this.chkKeepDays.Name = "chkKeepDays";
            this.chkKeepDays.Values.Text = resources.GetString("chkKeepDays.Values.Text");
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            this.label24.Values.Text = resources.GetString("label24.Values.Text");
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.chkAutoStartMonitoring);
            this.groupBox6.Controls.Add(this.chkStartMinimized);
            this.groupBox6.Controls.Add(this.pictureBox7);
            this.groupBox6.Controls.Add(this.btnReset);
            this.groupBox6.Controls.Add(this.chkStartWithWindows);
            this.groupBox6.Controls.Add(this.label17);
            this.groupBox6.Controls.Add(this.cboLangue);
            this.groupBox6.Controls.Add(this.numDelay);
            this.groupBox6.Controls.Add(this.lblLanguage);
            this.groupBox6.Controls.Add(this.label16);
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // chkAutoStartMonitoring
            // 
            resources.ApplyResources(this.chkAutoStartMonitoring, "chkAutoStartMonitoring");
            this.chkAutoStartMonitoring.Name = "chkAutoStartMonitoring";
            this.chkAutoStartMonitoring.Values.Text = resources.GetString("chkAutoStartMonitoring.Values.Text");
            // 
            // chkStartMinimized
            // 
            resources.ApplyResources(this.chkStartMinimized, "chkStartMinimized");
            this.chkStartMinimized.Name = "chkStartMinimized";
            this.chkStartMinimized.Values.Text = resources.GetString("chkStartMinimized.Values.Text");
            // 
            // pictureBox7
            // 
            resources.ApplyResources(this.pictureBox7, "pictureBox7");
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.TabStop = false;
            // 
            // btnReset
            // 
            resources.ApplyResources(this.btnReset, "btnReset");
            this.btnReset.Name = "btnReset";
            this.btnReset.Values.Text = resources.GetString("btnReset.Values.Text");
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // chkStartWithWindows
            // 
            resources.ApplyResources(this.chkStartWithWindows, "chkStartWithWindows");
            this.chkStartWithWindows.Name = "chkStartWithWindows";
            this.chkStartWithWindows.Values.Text = resources.GetString("chkStartWithWindows.Values.Text");
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            this.label17.Values.Text = resources.GetString("label17.Values.Text");
            // 
            // numDelay
            // 
            resources.ApplyResources(this.numDelay, "numDelay");
            this.numDelay.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.numDelay.Name = "numDelay";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            this.label16.Values.Text = resources.GetString("label16.Values.Text");
            // 
            // tabWebcams
            // 
            this.tabWebcams.Controls.Add(this.groupBox9);
            resources.ApplyResources(this.tabWebcams, "tabWebcams");
            this.tabWebcams.Name = "tabWebcams";
            this.tabWebcams.UseVisualStyleBackColor = true;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.label32);
            this.groupBox9.Controls.Add(this.pictureBox9);
            this.groupBox9.Controls.Add(this.btnRemoveIPCam);
            this.groupBox9.Controls.Add(this.btnAddIPCam);
            this.groupBox9.Controls.Add(this.dataGridViewDevice);
            resources.ApplyResources(this.groupBox9, "groupBox9");
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.TabStop = false;
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // pictureBox9
            // 
            resources.ApplyResources(this.pictureBox9, "pictureBox9");
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.TabStop = false;
            // 
            // btnRemoveIPCam
            // 
            resources.ApplyResources(this.btnRemoveIPCam, "btnRemoveIPCam");
            this.btnRemoveIPCam.Name = "btnRemoveIPCam";
            this.btnRemoveIPCam.Values.Text = resources.GetString("btnRemoveIPCam.Values.Text");
            this.btnRemoveIPCam.Click += new System.EventHandler(this.btnRemoveIPCam_Click);
            // 
            // btnAddIPCam
            // 
            resources.ApplyResources(this.btnAddIPCam, "btnAddIPCam");
            this.btnAddIPCam.Name = "btnAddIPCam";
            this.btnAddIPCam.Values.Text = resources.GetString("btnAddIPCam.Values.Text");
            this.btnAddIPCam.Click += new System.EventHandler(this.btnAddIPCam_Click);
            // 
            // dataGridViewDevice
            // 
            this.dataGridViewDevice.AllowUserToAddRows = false;
            this.dataGridViewDevice.AllowUserToDeleteRows = false;
            this.dataGridViewDevice.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewDevice.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDevice.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colUse,
            this.colName,
            this.colMore});
            resources.ApplyResources(this.dataGridViewDevice, "dataGridViewDevice");
            this.dataGridViewDevice.MultiSelect = false;
            this.dataGridViewDevice.Name = "dataGridViewDevice";
            this.dataGridViewDevice.RowHeadersVisible = false;
            this.dataGridViewDevice.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDevice_CellContentClick);
            // 
            // colUse
            // 
            resources.ApplyResources(this.colUse, "colUse");
            this.colUse.Name = "colUse";
            // 
            // colName
            // 
            resources.ApplyResources(this.colName, "colName");
            this.colName.Name = "colName";
            // 
            // colMore
            // 
            resources.ApplyResources(this.colMore, "colMore");
            this.colMore.Name = "colMore";
            this.colMore.Text = "";
            // 
            // tabMonitoringCam
            // 
            this.tabMonitoringCam.Controls.Add(this.kryptonLabel7);
            this.tabMonitoringCam.Controls.Add(this.kryptonLabel8);
            this.tabMonitoringCam.Controls.Add(this.trackBar1);
            this.tabMonitoringCam.Controls.Add(this.kryptonLabel6);
            this.tabMonitoringCam.Controls.Add(this.numericUpDown1);
            this.tabMonitoringCam.Controls.Add(this.kryptonCheckBox1);
            this.tabMonitoringCam.Controls.Add(this.kryptonCheckBox2);
            this.tabMonitoringCam.Controls.Add(this.label34);
            this.tabMonitoringCam.Controls.Add(this.linkRegister);
            this.tabMonitoringCam.Controls.Add(this.label33);
            this.tabMonitoringCam.Controls.Add(this.chkMonitoringCamerasOnlineEnable);
            this.tabMonitoringCam.Controls.Add(this.kryptonPanel1);
            resources.ApplyResources(this.tabMonitoringCam, "tabMonitoringCam");
            this.tabMonitoringCam.Name = "tabMonitoringCam";
            this.tabMonitoringCam.UseVisualStyleBackColor = true;
            // 
            // kryptonLabel7
            // 
            resources.ApplyResources(this.kryptonLabel7, "kryptonLabel7");
            this.kryptonLabel7.Name = "kryptonLabel7";
            // 
            // kryptonLabel8
            // 
            resources.ApplyResources(this.kryptonLabel8, "kryptonLabel8");
            this.kryptonLabel8.Name = "kryptonLabel8";
            this.kryptonLabel8.Values.Text = resources.GetString("kryptonLabel8.Values.Text");
            // 
            // trackBar1
            // 
            this.trackBar1.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.trackBar1, "trackBar1");
            this.trackBar1.Maximum = 100;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Value = 10;
            // 
            // kryptonLabel6
            // 
            resources.ApplyResources(this.kryptonLabel6, "kryptonLabel6");
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Values.Text = resources.GetString("kryptonLabel6.Values.Text");
            // 
            // numericUpDown1
            // 
            resources.ApplyResources(this.numericUpDown1, "numericUpDown1");
            this.numericUpDown1.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // kryptonCheckBox1
            // 
            resources.ApplyResources(this.kryptonCheckBox1, "kryptonCheckBox1");
            this.kryptonCheckBox1.Name = "kryptonCheckBox1";
            this.kryptonCheckBox1.Values.Text = resources.GetString("kryptonCheckBox1.Values.Text");
            // 
            // kryptonCheckBox2
            // 
            resources.ApplyResources(this.kryptonCheckBox2, "kryptonCheckBox2");
            this.kryptonCheckBox2.Name = "kryptonCheckBox2";
            this.kryptonCheckBox2.Values.Text = resources.GetString("kryptonCheckBox2.Values.Text");
            // 
            // label34
            // 
            this.label34.ForeColor = System.Drawing.Color.SteelBlue;
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // linkRegister
            // 
            resources.ApplyResources(this.linkRegister, "linkRegister");
            this.linkRegister.Name = "linkRegister";
            this.linkRegister.TabStop = true;
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // chkMonitoringCamerasOnlineEnable
            // 
            resources.ApplyResources(this.chkMonitoringCamerasOnlineEnable, "chkMonitoringCamerasOnlineEnable");
            this.chkMonitoringCamerasOnlineEnable.Name = "chkMonitoringCamerasOnlineEnable";
            this.chkMonitoringCamerasOnlineEnable.Values.Text = resources.GetString("chkMonitoringCamerasOnlineEnable.Values.Text");
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.txtMonitoringCamerasUser);
            this.kryptonPanel1.Controls.Add(this.kryptonLabel5);
            this.kryptonPanel1.Controls.Add(this.kryptonLabel4);
            this.kryptonPanel1.Controls.Add(this.txtMonitoringCamerasPass);
            this.kryptonPanel1.Controls.Add(this.btnMonitoringCamerasValidate);
            resources.ApplyResources(this.kryptonPanel1, "kryptonPanel1");
            this.kryptonPanel1.Name = "kryptonPanel1";
            // 
            // txtMonitoringCamerasUser
            // 
            resources.ApplyResources(this.txtMonitoringCamerasUser, "txtMonitoringCamerasUser");
            this.txtMonitoringCamerasUser.Name = "txtMonitoringCamerasUser";
            // 
            // kryptonLabel5
            // 
            resources.ApplyResources(this.kryptonLabel5, "kryptonLabel5");
            this.kryptonLabel5.Name = "kryptonLabel5";
            this.kryptonLabel5.Values.Text = resources.GetString("kryptonLabel5.Values.Text");
            // 
            // kryptonLabel4
            // 
            resources.ApplyResources(this.kryptonLabel4, "kryptonLabel4");
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Values.Text = resources.GetString("kryptonLabel4.Values.Text");
            // 
            // txtMonitoringCamerasPass
            // 
            resources.ApplyResources(this.txtMonitoringCamerasPass, "txtMonitoringCamerasPass");
            this.txtMonitoringCamerasPass.Name = "txtMonitoringCamerasPass";
            // 
            // btnMonitoringCamerasValidate
            // 
            resources.ApplyResources(this.btnMonitoringCamerasValidate, "btnMonitoringCamerasValidate");
            this.btnMonitoringCamerasValidate.Name = "btnMonitoringCamerasValidate";
            this.btnMonitoringCamerasValidate.Values.Text = resources.GetString("btnMonitoringCamerasValidate.Values.Text");
            // 
            // tabLocal
            // 
            this.tabLocal.Controls.Add(this.groupBox2);
            resources.ApplyResources(this.tabLocal, "tabLocal");
            this.tabLocal.Name = "tabLocal";
            this.tabLocal.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.kryptonLabel2);
            this.groupBox2.Controls.Add(this.numLocalRecordVideoEvery);
            this.groupBox2.Controls.Add(this.chkLocalRecordVideoEvery);
            this.groupBox2.Controls.Add(this.kryptonLabel1);
            this.groupBox2.Controls.Add(this.numLocalSnapShotInterval);
            this.groupBox2.Controls.Add(this.chkLocalSnapShotEnable);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.trkVideoQuality);
            this.groupBox2.Controls.Add(this.pictureBox6);
            this.groupBox2.Controls.Add(this.chkSaveImage);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.chkLocalVideo);
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.numLocalVideoTime);
            this.groupBox2.Controls.Add(this.btnLocalBrowse);
            this.groupBox2.Controls.Add(this.txtLocalPath);
            this.groupBox2.Controls.Add(this.lblSensibiliteLocalValue);
            this.groupBox2.Controls.Add(this.label23);
            this.groupBox2.Controls.Add(this.chkLocalData);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.trkSensibiliteLocal);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // kryptonLabel2
            // 
            resources.ApplyResources(this.kryptonLabel2, "kryptonLabel2");
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Values.Text = resources.GetString("kryptonLabel2.Values.Text");
            // 
            // numLocalRecordVideoEvery
            // 
            resources.ApplyResources(this.numLocalRecordVideoEvery, "numLocalRecordVideoEvery");
            this.numLocalRecordVideoEvery.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.numLocalRecordVideoEvery.Name = "numLocalRecordVideoEvery";
            // 
            // chkLocalRecordVideoEvery
            // 
            resources.ApplyResources(this.chkLocalRecordVideoEvery, "chkLocalRecordVideoEvery");
            this.chkLocalRecordVideoEvery.Name = "chkLocalRecordVideoEvery";
            this.chkLocalRecordVideoEvery.Values.Text = resources.GetString("chkLocalRecordVideoEvery.Values.Text");
            // 
            // kryptonLabel1
            // 
            resources.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
            // 
            // numLocalSnapShotInterval
            // 
            resources.ApplyResources(this.numLocalSnapShotInterval, "numLocalSnapShotInterval");
            this.numLocalSnapShotInterval.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.numLocalSnapShotInterval.Name = "numLocalSnapShotInterval";
            // 
            // chkLocalSnapShotEnable
            // 
            resources.ApplyResources(this.chkLocalSnapShotEnable, "chkLocalSnapShotEnable");
            this.chkLocalSnapShotEnable.Name = "chkLocalSnapShotEnable";
            this.chkLocalSnapShotEnable.Values.Text = resources.GetString("chkLocalSnapShotEnable.Values.Text");
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.ForeColor = System.Drawing.Color.SteelBlue;
            this.label22.Name = "label22";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // trkVideoQuality
            // 
            this.trkVideoQuality.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.trkVideoQuality, "trkVideoQuality");
            this.trkVideoQuality.Maximum = 10000;
            this.trkVideoQuality.Name = "trkVideoQuality";
            // 
            // pictureBox6
            // 
            resources.ApplyResources(this.pictureBox6, "pictureBox6");
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.TabStop = false;
            // 
            // chkSaveImage
            // 
            resources.ApplyResources(this.chkSaveImage, "chkSaveImage");
            this.chkSaveImage.Name = "chkSaveImage";
            this.chkSaveImage.Values.Text = resources.GetString("chkSaveImage.Values.Text");
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            this.label19.Values.Text = resources.GetString("label19.Values.Text");
            // 
            // chkLocalVideo
            // 
            resources.ApplyResources(this.chkLocalVideo, "chkLocalVideo");
            this.chkLocalVideo.Name = "chkLocalVideo";
            this.chkLocalVideo.Values.Text = resources.GetString("chkLocalVideo.Values.Text");
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            this.label18.Values.Text = resources.GetString("label18.Values.Text");
            // 
            // numLocalVideoTime
            // 
            resources.ApplyResources(this.numLocalVideoTime, "numLocalVideoTime");
            this.numLocalVideoTime.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.numLocalVideoTime.Name = "numLocalVideoTime";
            // 
            // btnLocalBrowse
            // 
            resources.ApplyResources(this.btnLocalBrowse, "btnLocalBrowse");
            this.btnLocalBrowse.Name = "btnLocalBrowse";
            this.btnLocalBrowse.Values.Text = resources.GetString("btnLocalBrowse.Values.Text");
            this.btnLocalBrowse.Click += new System.EventHandler(this.btnLocalBrowse_Click);
            // 
            // txtLocalPath
            // 
            resources.ApplyResources(this.txtLocalPath, "txtLocalPath");
            this.txtLocalPath.Name = "txtLocalPath";
            // 
            // lblSensibiliteLocalValue
            // 
            resources.ApplyResources(this.lblSensibiliteLocalValue, "lblSensibiliteLocalValue");
            this.lblSensibiliteLocalValue.Name = "lblSensibiliteLocalValue";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            this.label23.Values.Text = resources.GetString("label23.Values.Text");
            // 
            // chkLocalData
            // 
            resources.ApplyResources(this.chkLocalData, "chkLocalData");
            this.chkLocalData.Name = "chkLocalData";
            this.chkLocalData.Values.Text = resources.GetString("chkLocalData.Values.Text");
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            this.label14.Values.Text = resources.GetString("label14.Values.Text");
            // 
            // trkSensibiliteLocal
            // 
            this.trkSensibiliteLocal.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.trkSensibiliteLocal, "trkSensibiliteLocal");
            this.trkSensibiliteLocal.Maximum = 100;
            this.trkSensibiliteLocal.Name = "trkSensibiliteLocal";
            this.trkSensibiliteLocal.Value = 10;
            this.trkSensibiliteLocal.Scroll += new System.EventHandler(this.trkSensibiliteLocal_Scroll);
            // 
            // tabEmail
            // 
            this.tabEmail.Controls.Add(this.groupBox3);
            resources.ApplyResources(this.tabEmail, "tabEmail");
            this.tabEmail.Name = "tabEmail";
            this.tabEmail.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtPort);
            this.groupBox3.Controls.Add(this.kryptonLabel11);
            this.groupBox3.Controls.Add(this.txtEmailPassword);
            this.groupBox3.Controls.Add(this.kryptonLabel10);
            this.groupBox3.Controls.Add(this.txtEmailUsername);
            this.groupBox3.Controls.Add(this.kryptonLabel9);
            this.groupBox3.Controls.Add(this.chkUseSSL);
            this.groupBox3.Controls.Add(this.chkUseAuthentification);
            this.groupBox3.Controls.Add(this.pictureBox5);
            this.groupBox3.Controls.Add(this.label28);
            this.groupBox3.Controls.Add(this.label29);
            this.groupBox3.Controls.Add(this.numEmailTimeBetween);
            this.groupBox3.Controls.Add(this.label21);
            this.groupBox3.Controls.Add(this.label20);
            this.groupBox3.Controls.Add(this.numEmailNbImages);
            this.groupBox3.Controls.Add(this.chkEmail);
            this.groupBox3.Controls.Add(this.txtEmailSMTP);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.txtEmailAdress);
            this.groupBox3.Controls.Add(this.lblSensibilite);
            this.groupBox3.Controls.Add(this.lblSensibiliteEmailValue);
            this.groupBox3.Controls.Add(this.trkSensibiliteEmail);
            this.groupBox3.Controls.Add(this.btnTestEmails);
            this.groupBox3.Controls.Add(this.label7);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // pictureBox5
            // 
            resources.ApplyResources(this.pictureBox5, "pictureBox5");
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.TabStop = false;
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            this.label28.Values.Text = resources.GetString("label28.Values.Text");
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            this.label29.Values.Text = resources.GetString("label29.Values.Text");
            // 
            // numEmailTimeBetween
            // 
            resources.ApplyResources(this.numEmailTimeBetween, "numEmailTimeBetween");
            this.numEmailTimeBetween.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.numEmailTimeBetween.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numEmailTimeBetween.Name = "numEmailTimeBetween";
            this.numEmailTimeBetween.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            this.label21.Values.Text = resources.GetString("label21.Values.Text");
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            this.label20.Values.Text = resources.GetString("label20.Values.Text");
            // 
            // numEmailNbImages
            // 
            resources.ApplyResources(this.numEmailNbImages, "numEmailNbImages");
            this.numEmailNbImages.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numEmailNbImages.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numEmailNbImages.Name = "numEmailNbImages";
            this.numEmailNbImages.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // chkEmail
            // 
            resources.ApplyResources(this.chkEmail, "chkEmail");
            this.chkEmail.Name = "chkEmail";
            this.chkEmail.Values.Text = resources.GetString("chkEmail.Values.Text");
            // 
            // txtEmailSMTP
            // 
            resources.ApplyResources(this.txtEmailSMTP, "txtEmailSMTP");
            this.txtEmailSMTP.Name = "txtEmailSMTP";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.label6.Values.Text = resources.GetString("label6.Values.Text");
            // 
            // txtEmailAdress
            // 
            resources.ApplyResources(this.txtEmailAdress, "txtEmailAdress");
            this.txtEmailAdress.Name = "txtEmailAdress";
            // 
            // lblSensibilite
            // 
            resources.ApplyResources(this.lblSensibilite, "lblSensibilite");
            this.lblSensibilite.Name = "lblSensibilite";
            this.lblSensibilite.Values.Text = resources.GetString("lblSensibilite.Values.Text");
            // 
            // lblSensibiliteEmailValue
            // 
            resources.ApplyResources(this.lblSensibiliteEmailValue, "lblSensibiliteEmailValue");
            this.lblSensibiliteEmailValue.Name = "lblSensibiliteEmailValue";
            // 
            // trkSensibiliteEmail
            // 
            this.trkSensibiliteEmail.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.trkSensibiliteEmail, "trkSensibiliteEmail");
            this.trkSensibiliteEmail.Maximum = 100;
            this.trkSensibiliteEmail.Name = "trkSensibiliteEmail";
            this.trkSensibiliteEmail.Value = 10;
            this.trkSensibiliteEmail.Scroll += new System.EventHandler(this.trkSensibiliteEmail_Scroll);
            // 
            // btnTestEmails
            // 
            resources.ApplyResources(this.btnTestEmails, "btnTestEmails");
            this.btnTestEmails.Name = "btnTestEmails";
            this.btnTestEmails.Values.Text = resources.GetString("btnTestEmails.Values.Text");
            this.btnTestEmails.Click += new System.EventHandler(this.btnTestEmails_Click);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.label7.Values.Text = resources.GetString("label7.Values.Text");
            // 
            // tabFTP
            // 
            this.tabFTP.Controls.Add(this.groupBox8);
            resources.ApplyResources(this.tabFTP, "tabFTP");
            this.tabFTP.Name = "tabFTP";
            this.tabFTP.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.chkFTPDeleteLocalAfterUpload);
            this.groupBox8.Controls.Add(this.lnkHelp2);
            this.groupBox8.Controls.Add(this.lnkHelp);
            this.groupBox8.Controls.Add(this.txtFTPImageFilename);
            this.groupBox8.Controls.Add(this.txtFTPVideoFilename);
            this.groupBox8.Controls.Add(this.pictureBox4);
            this.groupBox8.Controls.Add(this.chkFTPImageReplaceFileName);
            this.groupBox8.Controls.Add(this.chkFTPVideoReplaceFileName);
            this.groupBox8.Controls.Add(this.chkFTPImage);
            this.groupBox8.Controls.Add(this.chkFTPVideo);
            this.groupBox8.Controls.Add(this.label13);
            this.groupBox8.Controls.Add(this.txtFTPRemoteFolder);
            this.groupBox8.Controls.Add(this.txtFTPPass);
            this.groupBox8.Controls.Add(this.txtFTPUser);
            this.groupBox8.Controls.Add(this.txtFTPPort);
            this.groupBox8.Controls.Add(this.txtFTPAdress);
            this.groupBox8.Controls.Add(this.btnTestFTP);
            this.groupBox8.Controls.Add(this.label5);
            this.groupBox8.Controls.Add(this.label4);
            this.groupBox8.Controls.Add(this.label3);
            this.groupBox8.Controls.Add(this.label2);
            this.groupBox8.Controls.Add(this.label1);
            this.groupBox8.Controls.Add(this.chkFTP);
            resources.ApplyResources(this.groupBox8, "groupBox8");
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.TabStop = false;
            // 
            // chkFTPDeleteLocalAfterUpload
            // 
            resources.ApplyResources(this.chkFTPDeleteLocalAfterUpload, "chkFTPDeleteLocalAfterUpload");
            this.chkFTPDeleteLocalAfterUpload.Name = "chkFTPDeleteLocalAfterUpload";
            this.chkFTPDeleteLocalAfterUpload.Values.Text = resources.GetString("chkFTPDeleteLocalAfterUpload.Values.Text");
            // 
            // lnkHelp2
            // 
            resources.ApplyResources(this.lnkHelp2, "lnkHelp2");
            this.lnkHelp2.Name = "lnkHelp2";
            this.lnkHelp2.TabStop = true;
            this.lnkHelp2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkHelp2_LinkClicked);
            // 
            // lnkHelp
            // 
            resources.ApplyResources(this.lnkHelp, "lnkHelp");
            this.lnkHelp.Name = "lnkHelp";
            this.lnkHelp.TabStop = true;
            this.lnkHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkHelp_LinkClicked);
            // 
            // txtFTPImageFilename
            // 
            resources.ApplyResources(this.txtFTPImageFilename, "txtFTPImageFilename");
            this.txtFTPImageFilename.Name = "txtFTPImageFilename";
            // 
            // txtFTPVideoFilename
            // 
            resources.ApplyResources(this.txtFTPVideoFilename, "txtFTPVideoFilename");
            this.txtFTPVideoFilename.Name = "txtFTPVideoFilename";
            // 
            // pictureBox4
            // 
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            // 
            // chkFTPImageReplaceFileName
            // 
            resources.ApplyResources(this.chkFTPImageReplaceFileName, "chkFTPImageReplaceFileName");
            this.chkFTPImageReplaceFileName.Name = "chkFTPImageReplaceFileName";
            this.chkFTPImageReplaceFileName.Values.Text = resources.GetString("chkFTPImageReplaceFileName.Values.Text");
            // 
            // chkFTPVideoReplaceFileName
            // 
            resources.ApplyResources(this.chkFTPVideoReplaceFileName, "chkFTPVideoReplaceFileName");
            this.chkFTPVideoReplaceFileName.Name = "chkFTPVideoReplaceFileName";
            this.chkFTPVideoReplaceFileName.Values.Text = resources.GetString("chkFTPVideoReplaceFileName.Values.Text");
            // 
            // chkFTPImage
            // 
            resources.ApplyResources(this.chkFTPImage, "chkFTPImage");
            this.chkFTPImage.Name = "chkFTPImage";
            this.chkFTPImage.Values.Text = resources.GetString("chkFTPImage.Values.Text");
            // 
            // chkFTPVideo
            // 
            resources.ApplyResources(this.chkFTPVideo, "chkFTPVideo");
            this.chkFTPVideo.Name = "chkFTPVideo";
            this.chkFTPVideo.Values.Text = resources.GetString("chkFTPVideo.Values.Text");
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            this.label13.Values.Text = resources.GetString("label13.Values.Text");
            // 
            // txtFTPRemoteFolder
            // 
            resources.ApplyResources(this.txtFTPRemoteFolder, "txtFTPRemoteFolder");
            this.txtFTPRemoteFolder.Name = "txtFTPRemoteFolder";
            // 
            // txtFTPPass
            // 
            resources.ApplyResources(this.txtFTPPass, "txtFTPPass");
            this.txtFTPPass.Name = "txtFTPPass";
            // 
            // txtFTPUser
            // 
            resources.ApplyResources(this.txtFTPUser, "txtFTPUser");
            this.txtFTPUser.Name = "txtFTPUser";
            // 
            // txtFTPPort
            // 
            resources.ApplyResources(this.txtFTPPort, "txtFTPPort");
            this.txtFTPPort.Name = "txtFTPPort";
            // 
            // txtFTPAdress
            // 
            resources.ApplyResources(this.txtFTPAdress, "txtFTPAdress");
            this.txtFTPAdress.Name = "txtFTPAdress";
            // 
            // btnTestFTP
            // 
            resources.ApplyResources(this.btnTestFTP, "btnTestFTP");
            this.btnTestFTP.Name = "btnTestFTP";
            this.btnTestFTP.Values.Text = resources.GetString("btnTestFTP.Values.Text");
            this.btnTestFTP.Click += new System.EventHandler(this.btnTestFTP_Click);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.label5.Values.Text = resources.GetString("label5.Values.Text");
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.label4.Values.Text = resources.GetString("label4.Values.Text");
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.label3.Values.Text = resources.GetString("label3.Values.Text");
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.label2.Values.Text = resources.GetString("label2.Values.Text");
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.Values.Text = resources.GetString("label1.Values.Text");
            // 
            // chkFTP
            // 
            resources.ApplyResources(this.chkFTP, "chkFTP");
            this.chkFTP.Name = "chkFTP";
            this.chkFTP.Values.Text = resources.GetString("chkFTP.Values.Text");
            // 
            // tabSMS
            // 
            this.tabSMS.Controls.Add(this.groupBox7);
            resources.ApplyResources(this.tabSMS, "tabSMS");
            this.tabSMS.Name = "tabSMS";
            this.tabSMS.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.pictureBox3);
            this.groupBox7.Controls.Add(this.label30);
            this.groupBox7.Controls.Add(this.label31);
            this.groupBox7.Controls.Add(this.numSMSTimeBetween);
            this.groupBox7.Controls.Add(this.txtSMSSMTP);
            this.groupBox7.Controls.Add(this.label15);
            this.groupBox7.Controls.Add(this.txtSMSPhone);
            this.groupBox7.Controls.Add(this.cboSMSProviders);
            this.groupBox7.Controls.Add(this.lblSensibiliteSMSValue);
            this.groupBox7.Controls.Add(this.btnTestSMS);
            this.groupBox7.Controls.Add(this.label12);
            this.groupBox7.Controls.Add(this.chkSMS);
            this.groupBox7.Controls.Add(this.label11);
            this.groupBox7.Controls.Add(this.trkSMSSensibilite);
            this.groupBox7.Controls.Add(this.label10);
            resources.ApplyResources(this.groupBox7, "groupBox7");
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabStop = false;
            // 
            // pictureBox3
            // 
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            this.label30.Values.Text = resources.GetString("label30.Values.Text");
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            this.label31.Values.Text = resources.GetString("label31.Values.Text");
            // 
            // numSMSTimeBetween
            // 
            resources.ApplyResources(this.numSMSTimeBetween, "numSMSTimeBetween");
            this.numSMSTimeBetween.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.numSMSTimeBetween.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSMSTimeBetween.Name = "numSMSTimeBetween";
            this.numSMSTimeBetween.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            // 
            // txtSMSSMTP
            // 
            resources.ApplyResources(this.txtSMSSMTP, "txtSMSSMTP");
            this.txtSMSSMTP.Name = "txtSMSSMTP";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            this.label15.Values.Text = resources.GetString("label15.Values.Text");
            // 
            // txtSMSPhone
            // 
            resources.ApplyResources(this.txtSMSPhone, "txtSMSPhone");
            this.txtSMSPhone.Name = "txtSMSPhone";
            // 
            // cboSMSProviders
            // 
            this.cboSMSProviders.FormattingEnabled = true;
            resources.ApplyResources(this.cboSMSProviders, "cboSMSProviders");
            this.cboSMSProviders.Name = "cboSMSProviders";
            // 
            // lblSensibiliteSMSValue
            // 
            resources.ApplyResources(this.lblSensibiliteSMSValue, "lblSensibiliteSMSValue");
            this.lblSensibiliteSMSValue.Name = "lblSensibiliteSMSValue";
            // 
            // btnTestSMS
            // 
            resources.ApplyResources(this.btnTestSMS, "btnTestSMS");
            this.btnTestSMS.Name = "btnTestSMS";
            this.btnTestSMS.Values.Text = resources.GetString("btnTestSMS.Values.Text");
            this.btnTestSMS.Click += new System.EventHandler(this.btnTestSMS_Click);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            this.label12.Values.Text = resources.GetString("label12.Values.Text");
            // 
            // chkSMS
            // 
            resources.ApplyResources(this.chkSMS, "chkSMS");
            this.chkSMS.Name = "chkSMS";
            this.chkSMS.Values.Text = resources.GetString("chkSMS.Values.Text");
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            this.label11.Values.Text = resources.GetString("label11.Values.Text");
            // 
            // trkSMSSensibilite
            // 
            this.trkSMSSensibilite.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.trkSMSSensibilite, "trkSMSSensibilite");
            this.trkSMSSensibilite.Maximum = 100;
            this.trkSMSSensibilite.Name = "trkSMSSensibilite";
            this.trkSMSSensibilite.Value = 10;
            this.trkSMSSensibilite.Scroll += new System.EventHandler(this.trkSensibiliteSMS_Scroll);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            this.label10.Values.Text = resources.GetString("label10.Values.Text");
            // 
            // tabSound
            // 
            this.tabSound.Controls.Add(this.GroupBox1);
            resources.ApplyResources(this.tabSound, "tabSound");
            this.tabSound.Name = "tabSound";
            this.tabSound.UseVisualStyleBackColor = true;
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.pictureBox2);
            this.GroupBox1.Controls.Add(this.lblSensibiliteSoundValue);
            this.GroupBox1.Controls.Add(this.chkSound);
            this.GroupBox1.Controls.Add(this.label26);
            this.GroupBox1.Controls.Add(this.label9);
            this.GroupBox1.Controls.Add(this.numSoundPlayTime);
            this.GroupBox1.Controls.Add(this.trkSensibiliteSound);
            this.GroupBox1.Controls.Add(this.label27);
            this.GroupBox1.Controls.Add(this.btnTestSound);
            this.GroupBox1.Controls.Add(this.btnSoundBrowse);
            this.GroupBox1.Controls.Add(this.label25);
            this.GroupBox1.Controls.Add(this.txtSoundAlarmPath);
            resources.ApplyResources(this.GroupBox1, "GroupBox1");
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // lblSensibiliteSoundValue
            // 
            resources.ApplyResources(this.lblSensibiliteSoundValue, "lblSensibiliteSoundValue");
            this.lblSensibiliteSoundValue.Name = "lblSensibiliteSoundValue";
            // 
            // chkSound
            // 
            resources.ApplyResources(this.chkSound, "chkSound");
            this.chkSound.Name = "chkSound";
            this.chkSound.Values.Text = resources.GetString("chkSound.Values.Text");
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            this.label26.Values.Text = resources.GetString("label26.Values.Text");
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            this.label9.Values.Text = resources.GetString("label9.Values.Text");
            // 
            // numSoundPlayTime
            // 
            resources.ApplyResources(this.numSoundPlayTime, "numSoundPlayTime");
            this.numSoundPlayTime.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.numSoundPlayTime.Name = "numSoundPlayTime";
            // 
            // trkSensibiliteSound
            // 
            this.trkSensibiliteSound.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.trkSensibiliteSound, "trkSensibiliteSound");
            this.trkSensibiliteSound.Maximum = 100;
            this.trkSensibiliteSound.Name = "trkSensibiliteSound";
            this.trkSensibiliteSound.Value = 10;
            this.trkSensibiliteSound.Scroll += new System.EventHandler(this.trkSensibiliteSound_Scroll);
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            this.label27.Values.Text = resources.GetString("label27.Values.Text");
            // 
            // btnTestSound
            // 
            resources.ApplyResources(this.btnTestSound, "btnTestSound");
            this.btnTestSound.Name = "btnTestSound";
            this.btnTestSound.Values.Text = resources.GetString("btnTestSound.Values.Text");
            this.btnTestSound.Click += new System.EventHandler(this.btnTestSound_Click);
            // 
            // btnSoundBrowse
            // 
            resources.ApplyResources(this.btnSoundBrowse, "btnSoundBrowse");
            this.btnSoundBrowse.Name = "btnSoundBrowse";
            this.btnSoundBrowse.Values.Text = resources.GetString("btnSoundBrowse.Values.Text");
            this.btnSoundBrowse.Click += new System.EventHandler(this.btnSoundBrowse_Click);
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            this.label25.Values.Text = resources.GetString("label25.Values.Text");
            // 
            // txtSoundAlarmPath
            // 
            resources.ApplyResources(this.txtSoundAlarmPath, "txtSoundAlarmPath");
            this.txtSoundAlarmPath.Name = "txtSoundAlarmPath";
            // 
            // tabScheduler
            // 
            this.tabScheduler.Controls.Add(this.groupBox4);
            resources.ApplyResources(this.tabScheduler, "tabScheduler");
            this.tabScheduler.Name = "tabScheduler";
            this.tabScheduler.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.pictureBox1);
            this.groupBox4.Controls.Add(this.btnSchedulerRemove);
            this.groupBox4.Controls.Add(this.btnSchedulerEdit);
            this.groupBox4.Controls.Add(this.btnSchedulerAdd);
            this.groupBox4.Controls.Add(this.lstScheduler);
            this.groupBox4.Controls.Add(this.chkScheduler);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // btnSchedulerRemove
            // 
            resources.ApplyResources(this.btnSchedulerRemove, "btnSchedulerRemove");
            this.btnSchedulerRemove.Name = "btnSchedulerRemove";
            this.btnSchedulerRemove.Values.Text = resources.GetString("btnSchedulerRemove.Values.Text");
            this.btnSchedulerRemove.Click += new System.EventHandler(this.btnSchedulerRemove_Click);
            // 
            // btnSchedulerEdit
            // 
            resources.ApplyResources(this.btnSchedulerEdit, "btnSchedulerEdit");
            this.btnSchedulerEdit.Name = "btnSchedulerEdit";
            this.btnSchedulerEdit.Values.Text = resources.GetString("btnSchedulerEdit.Values.Text");
            this.btnSchedulerEdit.Click += new System.EventHandler(this.btnSchedulerEdit_Click);
            // 
            // btnSchedulerAdd
            // 
            resources.ApplyResources(this.btnSchedulerAdd, "btnSchedulerAdd");
            this.btnSchedulerAdd.Name = "btnSchedulerAdd";
            this.btnSchedulerAdd.Values.Text = resources.GetString("btnSchedulerAdd.Values.Text");
            this.btnSchedulerAdd.Click += new System.EventHandler(this.btnSchedulerAdd_Click);
            // 
            // lstScheduler
            // 
            this.lstScheduler.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colOccur,
            this.colDate,
            this.colStart,
            this.colEndTime,
            this.colType});
            this.lstScheduler.FullRowSelect = true;
            this.lstScheduler.GridLines = true;
            this.lstScheduler.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstScheduler.HideSelection = false;
            resources.ApplyResources(this.lstScheduler, "lstScheduler");
            this.lstScheduler.MultiSelect = false;
            this.lstScheduler.Name = "lstScheduler";
            this.lstScheduler.UseCompatibleStateImageBehavior = false;
            this.lstScheduler.View = System.Windows.Forms.View.Details;
            // 
            // colOccur
            // 
            resources.ApplyResources(this.colOccur, "colOccur");
            // 
            // colDate
            // 
            resources.ApplyResources(this.colDate, "colDate");
            // 
            // colStart
            // 
            resources.ApplyResources(this.colStart, "colStart");
            // 
            // colEndTime
            // 
            resources.ApplyResources(this.colEndTime, "colEndTime");
            // 
            // colType
            // 
            resources.ApplyResources(this.colType, "colType");
            // 
            // chkScheduler
            // 
            resources.ApplyResources(this.chkScheduler, "chkScheduler");
            this.chkScheduler.Name = "chkScheduler";
            this.chkScheduler.Values.Text = resources.GetString("chkScheduler.Values.Text");
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // chkUseAuthentification
            // 
            resources.ApplyResources(this.chkUseAuthentification, "chkUseAuthentification");
            this.chkUseAuthentification.Name = "chkUseAuthentification";
            this.chkUseAuthentification.Values.Text = resources.GetString("kryptonCheckBox3.Values.Text");
            // 
            // chkUseSSL
            // 
            resources.ApplyResources(this.chkUseSSL, "chkUseSSL");
            this.chkUseSSL.Name = "chkUseSSL";
            this.chkUseSSL.Values.Text = resources.GetString("kryptonCheckBox4.Values.Text");
            // 
            // txtEmailUsername
            // 
            resources.ApplyResources(this.txtEmailUsername, "txtEmailUsername");
            this.txtEmailUsername.Name = "txtEmailUsername";
            // 
            // kryptonLabel9
            // 
            resources.ApplyResources(this.kryptonLabel9, "kryptonLabel9");
            this.kryptonLabel9.Name = "kryptonLabel9";
            this.kryptonLabel9.Values.Text = resources.GetString("kryptonLabel9.Values.Text");
            // 
            // txtEmailPassword
            // 
            resources.ApplyResources(this.txtEmailPassword, "txtEmailPassword");
            this.txtEmailPassword.Name = "txtEmailPassword";
            // 
            // kryptonLabel10
            // 
            resources.ApplyResources(this.kryptonLabel10, "kryptonLabel10");
            this.kryptonLabel10.Name = "kryptonLabel10";
            this.kryptonLabel10.Values.Text = resources.GetString("kryptonLabel10.Values.Text");
            // 
            // txtPort
            // 
            resources.ApplyResources(this.txtPort, "txtPort");
            this.txtPort.Name = "txtPort";
            // 
            // kryptonLabel11
            // 
            resources.ApplyResources(this.kryptonLabel11, "kryptonLabel11");
            this.kryptonLabel11.Name = "kryptonLabel11";
            this.kryptonLabel11.Values.Text = resources.GetString("kryptonLabel11.Values.Text");
            // 
            // frmOptions
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnAnnuler);
            this.Controls.Add(this.btnSauvegarder);
            this.Controls.Add(this.tabOptions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "frmOptions";
            this.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Silver;
            this.tabOptions.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMaximumDiskUsage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numKeepDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDelay)).EndInit();
            this.tabWebcams.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDevice)).EndInit();
            this.tabMonitoringCam.ResumeLayout(false);
            this.tabMonitoringCam.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            this.tabLocal.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLocalRecordVideoEvery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLocalSnapShotInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkVideoQuality)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLocalVideoTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkSensibiliteLocal)).EndInit();
            this.tabEmail.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEmailTimeBetween)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEmailNbImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkSensibiliteEmail)).EndInit();
            this.tabFTP.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.tabSMS.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSMSTimeBetween)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkSMSSensibilite)).EndInit();
            this.tabSound.ResumeLayout(false);
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSoundPlayTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkSensibiliteSound)).EndInit();
            this.tabScheduler.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonButton btnSauvegarder;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnAnnuler;
        private System.Windows.Forms.ComboBox cboLangue;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblLanguage;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.TabControl tabOptions;
        private System.Windows.Forms.TabPage tabGeneral;
        private System.Windows.Forms.TabPage tabEmail;
        private System.Windows.Forms.TabPage tabSMS;
        private System.Windows.Forms.TabPage tabScheduler;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label6;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label7;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkEmail;
        private System.Windows.Forms.TrackBar trkSensibiliteEmail;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblSensibilite;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label12;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkSMS;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label11;
        private System.Windows.Forms.TrackBar trkSMSSensibilite;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label10;
        private System.Windows.Forms.TabPage tabSound;
        private System.Windows.Forms.TrackBar trkSensibiliteSound;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label9;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkSound;
        private System.Windows.Forms.TabPage tabWebcams;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnTestEmails;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnTestSMS;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnTestSound;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblSensibiliteEmailValue;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblSensibiliteSMSValue;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblSensibiliteSoundValue;
        private System.Windows.Forms.TabPage tabLocal;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel lblSensibiliteLocalValue;
        private System.Windows.Forms.TrackBar trkSensibiliteLocal;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label14;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkLocalData;
        private System.Windows.Forms.TextBox txtEmailSMTP;
        private System.Windows.Forms.TextBox txtEmailAdress;
        private System.Windows.Forms.ComboBox cboSMSProviders;
        private System.Windows.Forms.MaskedTextBox txtSMSPhone;
        private System.Windows.Forms.TextBox txtSMSSMTP;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label15;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkStartWithWindows;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label16;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label17;
        private System.Windows.Forms.NumericUpDown numDelay;
        private System.Windows.Forms.ListView lstScheduler;
        private System.Windows.Forms.ColumnHeader colOccur;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkScheduler;
        private System.Windows.Forms.ColumnHeader colDate;
        private System.Windows.Forms.ColumnHeader colStart;
        private System.Windows.Forms.ColumnHeader colEndTime;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnSchedulerRemove;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnSchedulerEdit;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnSchedulerAdd;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkLocalVideo;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label18;
        private System.Windows.Forms.NumericUpDown numLocalVideoTime;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label19;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox5;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkKeepDays;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label24;
        private System.Windows.Forms.NumericUpDown numKeepDays;
        private System.Windows.Forms.GroupBox groupBox6;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnLocalBrowse;
        private System.Windows.Forms.TextBox txtLocalPath;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label23;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnSoundBrowse;
        private System.Windows.Forms.TextBox txtSoundAlarmPath;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label25;
        private System.Windows.Forms.ColumnHeader colType;
        private System.Windows.Forms.DataGridView dataGridViewDevice;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkSaveImage;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label26;
        private System.Windows.Forms.NumericUpDown numSoundPlayTime;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label27;
        private System.Windows.Forms.TabPage tabFTP;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label13;
        private System.Windows.Forms.TextBox txtFTPRemoteFolder;
        private System.Windows.Forms.TextBox txtFTPPass;
        private System.Windows.Forms.TextBox txtFTPUser;
        private System.Windows.Forms.TextBox txtFTPPort;
        private System.Windows.Forms.TextBox txtFTPAdress;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnTestFTP;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label5;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label3;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label1;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkFTP;
        private System.Windows.Forms.TextBox txtFTPImageFilename;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkFTPImageReplaceFileName;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkFTPVideoReplaceFileName;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkFTPImage;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkFTPVideo;
        private System.Windows.Forms.TextBox txtFTPVideoFilename;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnReset;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnRemoveIPCam;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnAddIPCam;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colUse;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewButtonColumn colMore;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label21;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label20;
        private System.Windows.Forms.NumericUpDown numEmailNbImages;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label28;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label29;
        private System.Windows.Forms.NumericUpDown numEmailTimeBetween;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label30;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel label31;
        private System.Windows.Forms.NumericUpDown numSMSTimeBetween;
        private System.Windows.Forms.GroupBox GroupBox1;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.TrackBar trkVideoQuality;
        private System.Windows.Forms.Label label8;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private System.Windows.Forms.NumericUpDown numLocalSnapShotInterval;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkLocalSnapShotEnable;
        private System.Windows.Forms.Label label22;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private System.Windows.Forms.NumericUpDown numLocalRecordVideoEvery;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkLocalRecordVideoEvery;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkAutoStartMonitoring;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkStartMinimized;
        private System.Windows.Forms.LinkLabel lnkHelp2;
        private System.Windows.Forms.LinkLabel lnkHelp;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkFTPDeleteLocalAfterUpload;
        private System.Windows.Forms.NumericUpDown numMaximumDiskUsage;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkMaximumDiskUsage;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private System.Windows.Forms.TabPage tabMonitoringCam;
        private ComponentFactory.Krypton.Toolkit.KryptonButton btnMonitoringCamerasValidate;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkMonitoringCamerasOnlineEnable;
        private System.Windows.Forms.TextBox txtMonitoringCamerasPass;
        private System.Windows.Forms.TextBox txtMonitoringCamerasUser;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel4;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel5;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.LinkLabel linkRegister;
        private System.Windows.Forms.Label label33;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel7;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel8;
        private System.Windows.Forms.TrackBar trackBar1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel6;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBox1;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox kryptonCheckBox2;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private System.Windows.Forms.TextBox txtEmailPassword;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel10;
        private System.Windows.Forms.TextBox txtEmailUsername;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel9;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkUseSSL;
        private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkUseAuthentification;
        private System.Windows.Forms.TextBox txtPort;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel11;
    }
}
