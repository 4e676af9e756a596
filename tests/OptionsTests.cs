/*
 * Exercises the options dialog: saving to the registry and loading it back, refusing a port that
 * is not a number, resetting, and the test e-mail and FTP buttons against local servers. Each test
 * starts from Outils.Reinitialise and ChargeOptions, with the key deleted and the defaults loaded.
 * Message boxes are answered through Outils.RepondMessage, which can collect their text for
 * assertions. The SMTP server takes any free port, and the FTP server gets a free port from
 * Outils.PortLibre.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using MonitoringCameras.Controleur;
using MonitoringCameras.Vue;
using Xunit;

namespace MonitoringCameras.Tests
{
    public class OptionsTests
    {
        /// <summary>
        /// The Options held by GestionnaireOptions; asserts read what the dialog applied to it.
        /// </summary>
        private readonly Options m_Options;

        public OptionsTests()
        {
            m_Options = Outils.Reinitialise();
            Outils.ChargeOptions();
        }

        /// <summary>
        /// Show, not ShowDialog, so the test keeps control while it fills fields and clicks
        /// buttons.
        /// </summary>
        private static frmOptions Ouvre()
        {
            frmOptions l_frm = new frmOptions();
            l_frm.Show();
            return l_frm;
        }

        [Fact]
        public void SavedOptionsComeBackAtTheNextStart()
        {
            frmOptions l_frm = Ouvre();
            Outils.Controle<CheckBox>(l_frm, "chkKeepDays").Checked = true;
            Outils.Controle<NumericUpDown>(l_frm, "numKeepDays").Value = 30;
            Outils.Controle<TrackBar>(l_frm, "trkSensibiliteLocal").Value = 25;
            Outils.Controle<CheckBox>(l_frm, "chkEmail").Checked = true;
            Outils.Controle<TextBox>(l_frm, "txtEmailAdress").Text = "owner@example.org";
            // The e-mail port is typed as text but read back as the int 2525, while the FTP port
            // stays the string "2121".
            Outils.Controle<TextBox>(l_frm, "txtPort").Text = "2525";
            Outils.Controle<TextBox>(l_frm, "txtFTPPort").Text = "2121";
            Outils.Controle<ComboBox>(l_frm, "cboSMSProviders").Text = "vtext.com";
            Outils.Controle<NumericUpDown>(l_frm, "numSoundPlayTime").Value = 7;
            Outils.Controle<CheckBox>(l_frm, "chkScheduler").Checked = true;
            List<string> l_aMessages = new List<string>();
            // A valid save must show no message box; any that appears would land in l_aMessages.
            Outils.AvecReponses(f => Outils.RepondMessage(f, "OK", l_aMessages), () => Outils.Clique(l_frm, "btnSauvegarder"));
            Assert.Empty(l_aMessages);

            // Memory is cleared and reloaded, so the values checked below come from the registry
            // alone.
            Outils.OublieOptions();
            Outils.ChargeOptions();

            Assert.True(m_Options.IsKeepDaysEnable());
            Assert.Equal(30, m_Options.GetKeepDays());
            Assert.Equal(0.25f, m_Options.GetLocalSensibilite());
            Assert.True(m_Options.IsEmailModeEnable());
            Assert.Equal("owner@example.org", m_Options.GetEmailAdresse());
            Assert.Equal(2525, m_Options.GetEmailPort());
            Assert.Equal("2121", m_Options.GetFTPPort());
            Assert.Equal("vtext.com", m_Options.GetSMSProvider());
            // The sound play time comes back as a double, so 7 is compared as 7.0.
            Assert.Equal(7.0, m_Options.GetSoundPlayTime());
            Assert.True(m_Options.IsSchedulerEnable());
        }

        [Fact]
        public void APortThatIsNotANumberShowsAMessageAppliesNothingAndKeepsTheDialogOpen()
        {
            frmOptions l_frm = Ouvre();
            Outils.Controle<CheckBox>(l_frm, "chkKeepDays").Checked = true;
            // A port that is not a number makes the save fail, while KeepDays is checked in the
            // same edit.
            Outils.Controle<TextBox>(l_frm, "txtPort").Text = "twenty-five";
            List<string> l_aMessages = new List<string>();

            Outils.AvecReponses(f => Outils.RepondMessage(f, "OK", l_aMessages), () => Outils.Clique(l_frm, "btnSauvegarder"));

            // One message starting "Invalid options" appears, no EmailPort is written, and
            // KeepDays stays off in memory even though its box is checked.
            Assert.StartsWith("Invalid options", Assert.Single(l_aMessages));
            Assert.Null(Registry.CurrentUser.OpenSubKey("Software\\MonitoringCameras").GetValue("EmailPort"));
            Assert.False(m_Options.IsKeepDaysEnable());
            // A failed save leaves the dialog open, so it can be corrected at once.
            Assert.False(l_frm.IsDisposed);

            Outils.Controle<TextBox>(l_frm, "txtPort").Text = "25";
            // This click runs without AvecReponses, since a valid save shows no box.
            Outils.Clique(l_frm, "btnSauvegarder");
            // A successful save closes the dialog, and it ends up disposed.
            Assert.True(l_frm.IsDisposed);
            Assert.True(m_Options.IsKeepDaysEnable());
            // The registry stores the port as the string "25".
            Assert.Equal("25", Registry.CurrentUser.OpenSubKey("Software\\MonitoringCameras").GetValue("EmailPort"));
        }

        [Fact]
        public void ResetDeletesTheKeyAndRestoresTheDefaultsAgainOnceTheKeyIsGone()
        {
            // Saving first makes the key exist on the first pass; the second pass resets with the
            // key already gone.
            GestionnaireOptions.Instance.SauvegardeOptions();
            for (int i = 0; i < 2; i++)
            {
                // 30 is not the default, so the return to 365 after reset is visible.
                m_Options.SetKeepDays(30);
                frmOptions l_frm = Ouvre();

                // Reset can show a Yes confirmation and an OK notice; the handler answers
                // whichever box is open.
                Outils.AvecReponses(f => Outils.RepondMessage(f, "Yes", null) || Outils.RepondMessage(f, "OK", null), () => Outils.Clique(l_frm, "btnReset"));

                Assert.Null(Registry.CurrentUser.OpenSubKey("Software\\MonitoringCameras"));
                Assert.Equal(365, m_Options.GetKeepDays());
            }
        }

        [Fact]
        public void TestEmailDeliversWhatTheUserTyped()
        {
            // Port 0 lets the system choose the port; the Port property reads back the one in use.
            using (ServeurSmtp l_Serveur = new ServeurSmtp(0))
            {
                frmOptions l_frm = Ouvre();
                Outils.Controle<TextBox>(l_frm, "txtPort").Text = l_Serveur.Port.ToString();
                Outils.Controle<TextBox>(l_frm, "txtEmailAdress").Text = "owner@example.org";
                Outils.Controle<TextBox>(l_frm, "txtEmailSMTP").Text = "127.0.0.1";
                List<string> l_aMessages = new List<string>();

                Outils.AvecReponses(f => Outils.RepondMessage(f, "OK", l_aMessages), () => Outils.Clique(l_frm, "btnTestEmails"));

                Assert.Equal("You should received an email soon!", Assert.Single(l_aMessages));
                // The server strips the angle brackets from RCPT TO, leaving the bare address that
                // was typed.
                Assert.Equal("owner@example.org", Assert.Single(l_Serveur.Destinataires));
                // The server keeps the DATA lines, headers included, up to the lone ".".
                Assert.Contains("Subject: Monitoring Cameras Test", Assert.Single(l_Serveur.Messages));
                l_frm.Dispose();
            }
        }

        [Fact]
        public void TestFtpWritesTestTxtToTheServerAndPortTyped()
        {
            using (ServeurFtp l_Serveur = new ServeurFtp())
            {
                frmOptions l_frm = Ouvre();
                Outils.Controle<TextBox>(l_frm, "txtFTPAdress").Text = "127.0.0.1";
                Outils.Controle<TextBox>(l_frm, "txtFTPPort").Text = l_Serveur.Port.ToString();
                Outils.Controle<TextBox>(l_frm, "txtFTPUser").Text = "cam";
                Outils.Controle<TextBox>(l_frm, "txtFTPPass").Text = "secret";
                // The FTP root is the parent of l_Serveur.Dossier, so the remote folder "cams" is
                // that folder itself.
                Outils.Controle<TextBox>(l_frm, "txtFTPRemoteFolder").Text = "cams";
                List<string> l_aMessages = new List<string>();

                Outils.AvecReponses(f => Outils.RepondMessage(f, "OK", l_aMessages), () => Outils.Clique(l_frm, "btnTestFTP"));

                Assert.Equal("FTP test work suceed!", Assert.Single(l_aMessages));
                // The upload must hold this exact text in test.txt.
                Assert.Equal("Test MonitoringCameras", File.ReadAllText(Path.Combine(l_Serveur.Dossier, "test.txt")));
                l_frm.Dispose();
            }
        }
    }
}
