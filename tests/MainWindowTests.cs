/*
 * Runs the main window end to end: the scheduler turning surveillance on and off, FTP uploads
 * named after each camera, and Program.Main behind the trial dialogs. Surveillance state is read
 * from the GestionnaireSurveillance singleton, which the window and its scheduler thread change.
 * Each test starts from Outils.Reinitialise. The orderer sorts tests by method name, so the name
 * starting with "A" runs first. Windows are closed in finally blocks so a failing assertion does
 * not leave one open for the next test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MonitoringCameras.Controleur;
using MonitoringCameras.Modele;
using MonitoringCameras.Vue;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

namespace MonitoringCameras.Tests
{
    /// <summary>
    /// Runs the tests of a class by name. Each main window leaves its GestionnaireCedule thread
    /// behind, and such a thread acts only while the scheduler is on: the scheduler test comes
    /// first, before any other main window exists.
    /// </summary>
    public class OrdreAlphabetique : ITestCaseOrderer
    {
        public IEnumerable<T> OrderTestCases<T>(IEnumerable<T> a_Tests) where T : ITestCase
        {
            // Ordering by method name alone: the first letters A, E and T fix the sequence of the
            // three tests.
            return a_Tests.OrderBy(t => t.TestMethod.Method.Name);
        }
    }

    /// <summary>
    /// The two strings must match this class's full name and the test assembly's name for xUnit to
    /// find the orderer.
    /// </summary>
    [TestCaseOrderer("MonitoringCameras.Tests.OrdreAlphabetique", "MonitoringCameras.Tests")]
    public class MainWindowTests
    {
        /// <summary>
        /// The Options held by GestionnaireOptions, which the main window reads when it starts.
        /// </summary>
        private readonly Options m_Options;

        public MainWindowTests()
        {
            m_Options = Outils.Reinitialise();
        }

        [Fact]
        public void ADailyWindowStartsSurveillanceThroughTheMainWindowAndStopsItOnceClosed()
        {
            // A start delay of 0 lets activation happen within the waits below.
            m_Options.SetStartDelay(0);
            m_Options.SetSchedulerEnable(true);
            // Open at the poll that comes at once and at the next one, 30 s on; closed at the third.
            m_Options.GetSchedulableObjects().Add(new SchedulableObject(DateTime.Now.AddMinutes(-1), DateTime.Now.AddSeconds(40), "Daily", null, Options.ModeAvertissement.eLocal));
            frmMain l_frm = new frmMain();
            l_frm.Show();
            try
            {
                // Waits up to 10 s for the first poll to find the window open and turn
                // surveillance on.
                Outils.Attend(() => GestionnaireSurveillance.Instance.GetStatutCourant() == GestionnaireSurveillance.Statut.eActif, 10);
                Assert.Equal(GestionnaireSurveillance.Statut.eActif, GestionnaireSurveillance.Instance.GetStatutCourant());
                Assert.True(GestionnaireSurveillance.Instance.GetHaveBeenScheduled());
                // While surveillance is active, the Start button is disabled.
                Assert.False(Outils.Controle<Button>(l_frm, "btnStart").Enabled);

                // The window ends 40 s in, so the poll at about 60 s closes it; 75 s leaves room
                // past that poll.
                Outils.Attend(() => GestionnaireSurveillance.Instance.GetStatutCourant() == GestionnaireSurveillance.Statut.eInactif, 75);
                Assert.Equal(GestionnaireSurveillance.Statut.eInactif, GestionnaireSurveillance.Instance.GetStatutCourant());
                Assert.True(Outils.Controle<Button>(l_frm, "btnStart").Enabled);

                // A window from a minute ago to two minutes ago crosses midnight: open at the next poll.
                m_Options.GetSchedulableObjects().Add(new SchedulableObject(DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(-2), "Daily", null, Options.ModeAvertissement.eLocal));
                // 35 s covers one 30 s poll interval.
                Outils.Attend(() => GestionnaireSurveillance.Instance.GetStatutCourant() == GestionnaireSurveillance.Statut.eActif, 35);
                Assert.Equal(GestionnaireSurveillance.Statut.eActif, GestionnaireSurveillance.Instance.GetStatutCourant());
            }
            finally
            {
                // Turning the scheduler off in finally stops this window's leftover scheduler
                // thread from acting during later tests.
                m_Options.SetSchedulerEnable(false);
                l_frm.Close();
            }
        }

        [Fact]
        public void EachCameraOfTheMainWindowUploadsUnderItsOwnNumber()
        {
            using (ServeurFtp l_Ftp = new ServeurFtp())
            {
                m_Options.SetStartDelay(0);
                // Local motion detection saves a snapshot and uploads it as cam%CAM%.jpg to the
                // test server.
                l_Ftp.Configure(m_Options, "cam%CAM%.jpg");
                foreach (string l_szNom in new[] { "Garage", "Door" })
                {
                    JPEGStream l_Stream = new JPEGStream();
                    l_Stream.SetName(l_szNom);
                    // Nothing listens on this port, so the stream delivers no frames of its own;
                    // the test feeds them in by hand below.
                    l_Stream.VideoSource = "http://127.0.0.1:" + Outils.PortLibre() + "/snapshot.jpg";
                    m_Options.GetWebCamCourantes().Add(l_Stream);
                }
                frmMain l_frm = new frmMain();
                l_frm.Show();
                try
                {
                    // Surveillance starts at once, since the start delay is 0.
                    Outils.Clique(l_frm, "btnStart");
                    foreach (BaseStream l_Stream in m_Options.GetWebCamCourantes())
                    {
                        // Uploads are 500 ms apart at least; the frames come from a thread, as a stream's do.
                        Thread.Sleep(600);
                        // Two frames whose dark square moves from x 0 to x 32 differ from each
                        // other, giving the motion that triggers the save and upload.
                        Thread l_Thread = new Thread(delegate () { for (int i = 0; i < 2; i++) l_Stream.AddImage(Outils.Image(64, 48, i * 32)); });
                        l_Thread.Start();
                        l_Thread.Join();
                        // The file count must reach the camera's index plus one: 1 after Garage, 2
                        // after Door.
                        Outils.Attend(() => Directory.GetFiles(l_Ftp.Dossier).Length == m_Options.GetWebCamCourantes().IndexOf(l_Stream) + 1, 10);
                    }
                }
                finally
                {
                    l_frm.Close();
                }
                // %CAM% became 1 and 2, following each camera's position in the list.
                Assert.Equal(new[] { "cam1.jpg", "cam2.jpg" }, Directory.GetFiles(l_Ftp.Dossier).Select(Path.GetFileName).OrderBy(n => n));
            }
        }

        [Fact]
        public void TheProgramStartsBehindTheTrialShowsEachCameraAndRunsSurveillance()
        {
            JPEGStream l_Stream = new JPEGStream();
            l_Stream.SetName("Garage");
            l_Stream.VideoSource = "http://127.0.0.1:" + Outils.PortLibre() + "/snapshot.jpg";
            m_Options.GetWebCamCourantes().Add(l_Stream);
            // Saved and then forgotten, so Program.Main can only find the camera by loading it
            // from the registry.
            GestionnaireOptions.Instance.SauvegardeOptions();
            Outils.OublieOptions();

            // Each value starts opposite to what is expected, so a handler that never ran fails
            // the asserts below.
            int l_nVues = -1;
            GestionnaireSurveillance.Statut l_eApresStart = GestionnaireSurveillance.Statut.eInactif;
            string l_szLogStart = null, l_szLogStop = null;
            GestionnaireSurveillance.Statut l_eApresStop = GestionnaireSurveillance.Statut.eActif;

            // Main runs the window's message loop until it closes, so everything happens inside
            // the handler; until the main window appears, the trial dialogs get RepondEssai.
            Outils.Demarre(delegate (Form f)
            {
                if (f.Name != "frmMain")
                {
                    return Outils.RepondEssai(f);
                }
                // One ucWebCam per configured camera, so 1 is expected.
                l_nVues = Outils.Controle<FlowLayoutPanel>(f, "pnlCameras").Controls.OfType<ucWebCam>().Count();
                ListBox l_Log = Outils.Controle<ListBox>(f, "lstLog");
                Outils.Clique(f, "btnStart");
                l_eApresStart = GestionnaireSurveillance.Instance.GetStatutCourant();
                // The log is read right after Start, when it already holds "Monitoring will start
                // in".
                l_szLogStart = string.Join("\n", l_Log.Items.Cast<string>());
                Outils.Clique(f, "btnStop");
                l_eApresStop = GestionnaireSurveillance.Instance.GetStatutCourant();
                l_szLogStop = string.Join("\n", l_Log.Items.Cast<string>());
                // Closing the main window ends Main, which lets Demarre return.
                f.Close();
                return true;
            });

            Assert.Equal(1, l_nVues);
            Assert.Equal(GestionnaireSurveillance.Statut.eActif, l_eApresStart);
            Assert.Contains("Activating", l_szLogStart);
            Assert.Contains("Monitoring will start in", l_szLogStart);
            Assert.Equal(GestionnaireSurveillance.Statut.eInactif, l_eApresStop);
            Assert.Contains("Desactivating", l_szLogStop);
        }
    }
}
