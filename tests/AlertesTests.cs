/*
 * Runs each alert mode end to end against the GestionnaireSurveillance singleton. The constructor
 * resets the shared options, turns the local mode and snapshot saving off, and builds a 64x48
 * JPEGStream named Garage. Each test turns on one mode with its own sensitivity, then calls
 * Surveille, which sets the status to active and feeds alternating frames from a separate thread.
 * The test then checks what came out: files in the session folder, mail or uploads caught by the
 * test servers, or lines in the log list. Because the singleton and the options outlive each test,
 * Dispose resets them again.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using MonitoringCameras.Controleur;
using MonitoringCameras.Modele;
using MonitoringCameras.Vue;
using Xunit;

namespace MonitoringCameras.Tests
{
    /// <summary>
    /// Each mode runs through GestionnaireSurveillance.Notify as the stream calls it: surveillance
    /// on, then frames with motion through AddImage.
    /// </summary>
    public class AlertesTests : IDisposable
    {
        private readonly Options m_Options;
        private readonly JPEGStream m_Stream;

        public AlertesTests()
        {
            // Outils.Reinitialise returns the Options object that every test then changes; Dispose
            // calls it again so one test's settings do not reach the next.
            m_Options = Outils.Reinitialise();
            // With a zero start delay, the only pause between activating surveillance and the
            // first frame is the 20 ms wait in Surveille.
            m_Options.SetStartDelay(0);
            m_Options.SetLocalModeEnable(false);
            m_Options.SetSaveLocalImageEnable(false);
            m_Stream = new JPEGStream();
            m_Stream.SetName("Garage");
            m_Stream.SetVideoWidth(64);
            m_Stream.SetVideoHeight(48);
        }

        private void Surveille(int a_nImages)
        {
            GestionnaireSurveillance.Instance.SetStatutCourant(GestionnaireSurveillance.Statut.eActif);
            Thread.Sleep(20);
            Images(a_nImages);
        }

        /// <summary>The frames come from a thread of their own, as a stream's do.</summary>
        private void Images(int a_nImages)
        {
            Thread l_Thread = new Thread(delegate ()
            {
                for (int i = 0; i < a_nImages; i++)
                {
                    // i % 2 * 32 gives 0, 32, 0, 32 and so on, so each frame after the first
                    // differs from the one before it; BaseStreamTests shows that only such a
                    // change gives a motion level above zero.
                    m_Stream.AddImage(Outils.Image(64, 48, i % 2 * 32));
                }
            });
            l_Thread.Start();
            // Join blocks until every frame has gone through AddImage. Anything the stream does
            // before AddImage returns is therefore done when the asserts run; mail and uploads
            // that may finish later are waited for with Outils.Attend.
            l_Thread.Join();
        }

        private string Session()
        {
            return Path.Combine(m_Options.GetLocalPath(), GestionnaireSurveillance.Instance.GetCurrentSubFolderName());
        }

        private static string Log()
        {
            // The log entries are joined into one string, so Contains and Regex.Matches search
            // every entry at once.
            return string.Join("\n", GestionnaireSurveillance.Instance.GetLogList().Items.Cast<string>());
        }

        [Fact]
        public void MotionSavesASnapshotInTheSessionFolder()
        {
            m_Options.SetLocalModeEnable(true);
            m_Options.SetSaveLocalImageEnable(true);
            m_Options.SetLocalSensibilite(0.01f);

            Surveille(2);

            // Two frames give only one change from one frame to the next, and the test expects
            // exactly one Garage_ snapshot for it.
            string l_szImage = Assert.Single(Directory.GetFiles(Session(), "Garage_*.Jpeg"));
            Assert.Equal(64, System.Drawing.Image.FromFile(l_szImage).Width);
        }

        [Fact]
        public void MotionRecordsAVideoStoppedAfterItsTime()
        {
            m_Options.SetLocalModeEnable(true);
            m_Options.SetLocalRecordVideo(true);
            m_Options.SetLocalSensibilite(0.01f);
            m_Options.SetLocalVideoTime(1);
            m_Stream.SetWebCamUC(new ucWebCam(m_Stream));

            Surveille(2);
            Assert.True(m_Stream.IsVideoCaptureStarted());
            // Frames keep coming, without new motion so that no new video starts.
            m_Options.SetLocalSensibilite(1f);
            // Thirteen 100 ms pauses, each followed by one frame, carry the run well past the
            // one-second video time set above. The frames give the stream the chance to end the
            // capture.
            for (int i = 0; i < 13; i++)
            {
                Thread.Sleep(100);
                Images(1);
            }

            Assert.False(m_Stream.IsVideoCaptureStarted());
            Assert.Contains("Starting video record", Log());
            FileInfo l_Video = new FileInfo(Path.Combine(Session(), m_Stream.GetFileNameOnlyVideo()));
            // 64 * 48 * 3 * 10 = 92160 bytes, which is ten uncompressed 24-bit 64x48 frames. The
            // file must hold more than that.
            Assert.True(l_Video.Length > 64 * 48 * 3 * 10);
        }

        [Fact]
        public void MotionEmailsTheBufferedPictures()
        {
            // The server is built with port 0, and the options take the port it reports through
            // l_Serveur.Port.
            using (ServeurSmtp l_Serveur = new ServeurSmtp(0))
            {
                m_Options.SetEmailModeEnable(true);
                m_Options.SetEmailSensibilite(0.01f);
                m_Options.SetEmailAdresse("owner@example.org");
                m_Options.SetEmailSMTP("127.0.0.1");
                m_Options.SetEmailPort(l_Serveur.Port);
                m_Options.SetEmailNbImagesToSend(3);

                // The mail leaves on the sixth frame after the one with motion.
                Surveille(8);
                // The mail can arrive after Images returns, so the test polls for it, with 10 as
                // the limit passed to Outils.Attend.
                Outils.Attend(() => l_Serveur.Messages.Count > 0, 10);

                Assert.Equal("owner@example.org", Assert.Single(l_Serveur.Destinataires));
                // Three attachments match SetEmailNbImagesToSend(3).
                Assert.Equal(3, Regex.Matches(Assert.Single(l_Serveur.Messages), "Content-Disposition: attachment", RegexOptions.IgnoreCase).Count);
            }
        }

        [Fact]
        public void MotionSendsATextToPhoneAtProvider()
        {
            // No SMS port is set in the options, so the test server listens on 25 to catch the
            // text.
            using (ServeurSmtp l_Serveur = new ServeurSmtp(25))
            {
                m_Options.SetSMSModeEnable(true);
                m_Options.SetSMSSensibilite(0.01f);
                m_Options.SetSMSPhone("5551234");
                m_Options.SetSMSProvider("sms.example.org");
                m_Options.SetSMSSMTP("127.0.0.1");

                Surveille(2);

                // The recipient is built as the phone number, then "@", then the provider.
                Assert.Equal("5551234@sms.example.org", Assert.Single(l_Serveur.Destinataires));
                Assert.Contains("Subject: Motion Detected", Assert.Single(l_Serveur.Messages));
                Assert.Contains("SMS have been send to 5551234", Log());
            }
        }

        [Fact]
        public void SnapshotsAreUploadedUnderTheirTemplateName()
        {
            using (ServeurFtp l_Ftp = new ServeurFtp())
            {
                l_Ftp.Configure(m_Options, "cam%CAM%_%DATE%.jpg");

                Surveille(2);
                DateTime l_Now = DateTime.Now;
                // %CAM% is expected to become 1, and %DATE% to become year-month-day with no zero
                // padding.
                string l_szNom = Path.Combine(l_Ftp.Dossier, "cam1_" + l_Now.Year + "-" + l_Now.Month + "-" + l_Now.Day + ".jpg");
                Outils.Attend(() => File.Exists(l_szNom) && Log().Contains("has been sent"), 10);

                Assert.True(File.Exists(l_szNom));
                Assert.Equal(64, System.Drawing.Image.FromFile(l_szNom).Width);
            }
        }

        [Fact]
        public void ARefusedUploadIsLoggedAndTheProgramGoesOn()
        {
            using (ServeurFtp l_Ftp = new ServeurFtp())
            {
                l_Ftp.Configure(m_Options, "cam.jpg");
                m_Options.SetFTPPass("wrong");

                Surveille(2);
                Outils.Attend(() => Log().Contains("FTP error"), 10);
                // The extra second gives any repeated attempt time to appear. Exactly one FTP
                // error and an empty folder show that the refused upload is logged once and
                // nothing is stored.
                Thread.Sleep(1000);
                Assert.Single(Regex.Matches(Log(), "FTP error"));
                Assert.Empty(Directory.GetFiles(l_Ftp.Dossier));
            }
        }

        [Fact]
        public void MotionSoundsTheAlarmUntilItsTimeIsOver()
        {
            m_Options.SetSoundModeEnable(true);
            m_Options.SetSoundSensibilite(0.01f);
            m_Options.SetSoundPlayTime(1);

            Surveille(2);
            Assert.Contains("Sound alarm have been activated", Log());
            Assert.DoesNotContain("de-activated", Log());
            // 1.2 s is past the one-second play time. The frame that follows lets the surveillance
            // path log the de-activation.
            Thread.Sleep(1200);
            Images(1);

            Assert.Contains("Sound alarm have been de-activated", Log());
        }

        [Fact]
        public void AnAlarmFileThatCannotBePlayedRaisesNothing()
        {
            // The file does not exist; the test passes as long as Play and StopPlay throw nothing.
            GestionnaireSon.Instance.Play(Path.Combine(Outils.Dossier, "missing.wav"), GestionnaireSon.SND_FILENAME | GestionnaireSon.SND_ASYNC | GestionnaireSon.SND_LOOP);
            GestionnaireSon.Instance.StopPlay();
        }

        public void Dispose()
        {
            Outils.Reinitialise();
        }
    }
}
