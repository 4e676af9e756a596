/*
 * Drives the camera dialogs and the options window against the shared options, then checks the
 * camera lists and the device grid. Each test starts from Outils.Reinitialise followed by
 * Outils.ChargeOptions, so it begins with the registry key deleted and the defaults loaded. The
 * first test round-trips one camera's settings in four steps: SauvegardeOptions writes them, a
 * direct registry edit changes one device, OublieOptions clears memory, and ChargeOptions reads
 * them back. The other tests click Add, Remove and grid cells while Outils.AvecReponses answers
 * the modal dialogs those clicks open.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using MonitoringCameras.Controleur;
using MonitoringCameras.Modele;
using MonitoringCameras.Vue;
using Xunit;

namespace MonitoringCameras.Tests
{
    public class CamerasTests
    {
        /// <summary>
        /// The Options held by GestionnaireOptions, as Reinitialise returns it; every assertion
        /// below reads camera lists and settings through it.
        /// </summary>
        private readonly Options m_Options;

        public CamerasTests()
        {
            // xUnit builds a new instance for each test, so this reset runs before every test, not
            // once per class.
            m_Options = Outils.Reinitialise();
            // Loading goes through the trial dialogs, which ChargeOptions answers as a user would.
            Outils.ChargeOptions();
        }

        [Fact]
        public void CameraPropertiesSurviveSaveAndTheCameraComesBackWithNoWebcam()
        {
            // Saved first as a webcam that is not connected at the next start (see below).
            JPEGStream l_Webcam = new JPEGStream();
            l_Webcam.SetName("USB Camera");
            // The webcam goes in first, so it is saved as device 1 and the stream as device 2.
            m_Options.GetWebCamCourantes().Add(l_Webcam);
            JPEGStream l_Stream = new JPEGStream();
            l_Stream.SetName("Garage");
            l_Stream.VideoSource = "http://127.0.0.1:8081/snapshot.jpg";
            l_Stream.Login = "admin";
            l_Stream.Password = "secret";
            m_Options.GetWebCamCourantes().Add(l_Stream);
            GestionnaireOptions.Instance.GetIPCamArray().Add(l_Stream);

            // Show, not ShowDialog, so the test keeps control, sets the fields and then clicks OK
            // itself.
            frmWebCamProp l_frm = new frmWebCamProp(new BaseStreamProp(l_Stream, System.IntPtr.Zero));
            l_frm.Show();
            Outils.Controle<ComboBox>(l_frm, "cboImageFormat").SelectedItem = "Png";
            Outils.Controle<ComboBox>(l_frm, "cboRotation").SelectedItem = "90";
            Outils.Controle<CheckBox>(l_frm, "chkHighlight").Checked = true;
            Outils.Controle<TextBox>(l_frm, "txtOverlay").Text = "Garage %TIME%";
            Outils.Controle<NumericUpDown>(l_frm, "numFontSize").Value = 12;
            Outils.Controle<ComboBox>(l_frm, "cboColor").Text = "Yellow";
            Outils.Controle<NumericUpDown>(l_frm, "numHeightOffset").Value = 7;
            Outils.Controle<NumericUpDown>(l_frm, "numWidthOffset").Value = 9;
            // OK must apply the fields to the stream before Dispose, or the save below would write
            // the old values.
            Outils.Clique(l_frm, "btnOK");
            Assert.Equal(DialogResult.OK, l_frm.DialogResult);
            l_frm.Dispose();

            // The save creates HKCU Software\MonitoringCameras, which is why the key can be opened
            // writable right after.
            GestionnaireOptions.Instance.SauvegardeOptions();
            using (RegistryKey l_Cle = Registry.CurrentUser.OpenSubKey("Software\\MonitoringCameras", true))
            {
                // Device 1, the saved webcam, is typed as WebCam so loading treats it as a webcam;
                // with none attached, Assert.Single expects only Garage back.
                l_Cle.SetValue("WebamDevice1CamType", "WebCam");
            }
            // Memory is cleared as at a fresh start, so every value checked below can only come
            // from the registry.
            Outils.OublieOptions();
            Outils.ChargeOptions();

            JPEGStream l_Charge = Assert.IsType<JPEGStream>(Assert.Single(m_Options.GetWebCamCourantes()));
            Assert.Same(l_Charge, Assert.Single(GestionnaireOptions.Instance.GetIPCamArray()));
            Assert.Equal("Garage", l_Charge.GetName());
            Assert.Equal("http://127.0.0.1:8081/snapshot.jpg", l_Charge.VideoSource);
            Assert.Equal("admin", l_Charge.Login);
            Assert.Equal("secret", l_Charge.Password);
            Assert.Equal(System.Drawing.Imaging.ImageFormat.Png, l_Charge.GetImageFormat());
            Assert.Equal(90, l_Charge.GetRotation());
            Assert.True(l_Charge.IsMovingObjectHighlight());
            Assert.Equal("Garage %TIME%", l_Charge.GetOverlay());
            Assert.Equal(12, l_Charge.GetOverlayFontSize());
            Assert.Equal("Yellow", l_Charge.GetOverlayBrush().Color.Name);
            // Font size 12 comes back as an int, while the offsets 7 and 9 come back as floats 7f
            // and 9f.
            Assert.Equal(7f, l_Charge.GetOverlayHeightOffset());
            Assert.Equal(9f, l_Charge.GetOverlayWidthOffset());
        }

        /// <summary>
        /// Handler for AvecReponses: any other form gets false, so the timer keeps offering it; the
        /// add dialog is filled and confirmed, and true stops it being answered twice.
        /// </summary>
        private static bool AjouteCamera(Form a_Form)
        {
            if (a_Form.Name != "frmAddIPCam")
            {
                return false;
            }
            frmAddIPCam l_frm = (frmAddIPCam)a_Form;
            l_frm.cboTypeOfCamera.SelectedItem = "MJPEG";
            l_frm.txtName.Text = "Porch";
            l_frm.txtURL.Text = "http://127.0.0.1:8081/video.mjpg";
            return Outils.Clique(l_frm, "btnOK");
        }

        [Fact]
        public void AddAndRemoveChangeTheCurrentCamerasAsTheGridShows()
        {
            frmOptions l_frm = new frmOptions();
            l_frm.Show();
            DataGridView l_Grille = Outils.Controle<DataGridView>(l_frm, "dataGridViewDevice");

            // The add dialog opens modally inside the click, so this handler fills it from the
            // timer while Clique is still blocked.
            Outils.AvecReponses(AjouteCamera, () => Outils.Clique(l_frm, "btnAddIPCam"));

            // Choosing the MJPEG type must yield an MJPEGStream, added to both the current cameras
            // and the IP camera list.
            MJPEGStream l_Stream = Assert.IsType<MJPEGStream>(Assert.Single(m_Options.GetWebCamCourantes()));
            Assert.Equal("Porch", l_Stream.GetName());
            Assert.Equal("http://127.0.0.1:8081/video.mjpg", l_Stream.VideoSource);
            Assert.Same(l_Stream, Assert.Single(GestionnaireOptions.Instance.GetIPCamArray()));
            Assert.Equal(1, l_Grille.Rows.Count);
            // Column 0 holds the enabled flag, set to true, and column 1 holds the camera name.
            Assert.Equal(true, l_Grille.Rows[0].Cells[0].Value);
            Assert.Equal("Porch", l_Grille.Rows[0].Cells[1].Value);

            // Remove acts on the current row, so row 0 is selected first.
            l_Grille.CurrentCell = l_Grille.Rows[0].Cells[1];
            // The confirmation box is answered Yes; the list argument is null because its text is
            // not checked here.
            Outils.AvecReponses(f => Outils.RepondMessage(f, "Yes", null), () => Outils.Clique(l_frm, "btnRemoveIPCam"));

            Assert.Empty(m_Options.GetWebCamCourantes());
            Assert.Empty(GestionnaireOptions.Instance.GetIPCamArray());
            Assert.Equal(0, l_Grille.Rows.Count);
            l_frm.Dispose();
        }

        [Fact]
        public void OnceTheGridIsSortedMoreAndRemoveReachTheRowsCamera()
        {
            // Garage is added before Door, so before sorting Garage is row 0; after the ascending
            // sort row 0 is Door and row 1 is Garage.
            foreach (string l_szNom in new[] { "Garage", "Door" })
            {
                JPEGStream l_Stream = new JPEGStream();
                l_Stream.SetName(l_szNom);
                m_Options.GetWebCamCourantes().Add(l_Stream);
                GestionnaireOptions.Instance.GetIPCamArray().Add(l_Stream);
            }
            frmOptions l_frm = new frmOptions();
            l_frm.Show();
            // Montre selects the grid's tab before sorting, so the grid is bound when Sort runs.
            DataGridView l_Grille = Outils.Montre<DataGridView>(l_frm, "dataGridViewDevice");
            l_Grille.Sort(l_Grille.Columns["colName"], ListSortDirection.Ascending);

            string l_szTitre = null;
            // OnCellContentClick is protected, so reflection invokes it; this stands in for a
            // click on column 2 of row 0.
            MethodInfo l_Clic = typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic);
            // The handler keeps the title of the properties dialog and clicks OK; a title of Door
            // shows that row 0 maps to the sorted row's camera, not to list index 0, which is
            // Garage.
            Outils.AvecReponses(f => f.Name == "frmWebCamProp" && (l_szTitre = f.Text) != null && Outils.Clique(f, "btnOK"), () => l_Clic.Invoke(l_Grille, new object[] { new DataGridViewCellEventArgs(2, 0) }));
            Assert.Equal("Door", l_szTitre);

            List<string> l_aMessages = new List<string>();
            // Row 1 after the sort is Garage, so both the prompt and the removal must name Garage
            // and leave Door.
            l_Grille.CurrentCell = l_Grille.Rows[1].Cells[1];
            Outils.AvecReponses(f => Outils.RepondMessage(f, "Yes", l_aMessages), () => Outils.Clique(l_frm, "btnRemoveIPCam"));
            Assert.Equal("Do you want to remove Garage ?", Assert.Single(l_aMessages));
            Assert.Equal("Door", Assert.Single(m_Options.GetWebCamCourantes()).GetName());
            l_frm.Dispose();
        }
    }
}
