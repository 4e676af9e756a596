/*
 * Checks that JPEGStream and MJPEGStream fetch frames over HTTP from a listener on a free loopback
 * port, with and without Basic credentials, and after a period with no server at all. Sert starts
 * a background loop that accepts each request and hands it to Repond on the thread pool. Repond
 * stores any Basic identity in a shared field and answers with one JPEG or a stream of them.
 * Recoit starts a stream, waits for two frames, stops it and checks their size. Dispose closes the
 * listener, which ends the accept loop.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using MonitoringCameras.Modele;
using Xunit;

namespace MonitoringCameras.Tests
{
    /// <summary>
    /// A local HttpListener plays the camera: /snapshot.jpg answers one JPEG, /video.mjpg a
    /// multipart stream of JPEGs.
    /// </summary>
    public class IPCamerasTests : IDisposable
    {
        private readonly HttpListener m_Listener = new HttpListener();
        private readonly string m_szUrl;
        /// <summary>
        /// Written from pool threads by Repond; it keeps the user and password of the last request
        /// that carried them.
        /// </summary>
        private string m_szIdentite;

        public IPCamerasTests()
        {
            Outils.Reinitialise();
            // PortLibre returns a port that was free at that moment; the prefix ends in a slash,
            // as HttpListener requires.
            m_szUrl = "http://127.0.0.1:" + Outils.PortLibre() + "/";
            m_Listener.Prefixes.Add(m_szUrl);
        }

        private void Sert(AuthenticationSchemes a_Schemes)
        {
            // The scheme must be set before Start, so it applies to every request.
            m_Listener.AuthenticationSchemes = a_Schemes;
            m_Listener.Start();
            Thread l_Thread = new Thread(delegate ()
            {
                try
                {
                    while (true)
                    {
                        // GetContext blocks until a request comes in; once Dispose closes the
                        // listener it throws, and the empty catch ends the thread.
                        HttpListenerContext l_Context = m_Listener.GetContext();
                        // Each request runs on its own pool thread, so a 2.5 s MJPEG response does
                        // not hold up later snapshot polls.
                        ThreadPool.QueueUserWorkItem(delegate { Repond(l_Context); });
                    }
                }
                catch (Exception)
                {
                }
            });
            l_Thread.IsBackground = true;
            l_Thread.Start();
        }

        private void Repond(HttpListenerContext a_Context)
        {
            try
            {
                // User is set only under Basic here; with Anonymous it stays null, so the cast
                // runs only for Basic identities.
                if (a_Context.User != null)
                {
                    HttpListenerBasicIdentity l_Id = (HttpListenerBasicIdentity)a_Context.User.Identity;
                    m_szIdentite = l_Id.Name + ":" + l_Id.Password;
                }
                Stream l_Sortie = a_Context.Response.OutputStream;
                if (a_Context.Request.Url.AbsolutePath == "/snapshot.jpg")
                {
                    byte[] l_Jpeg = Outils.Jpeg(160, 120, 0);
                    a_Context.Response.ContentType = "image/jpeg";
                    l_Sortie.Write(l_Jpeg, 0, l_Jpeg.Length);
                }
                else
                {
                    a_Context.Response.ContentType = "multipart/x-mixed-replace; boundary=frame";
                    // 50 frames, 50 ms apart, make about 2.5 s of stream; the square's x is i % 4
                    // * 20, cycling 0, 20, 40, 60.
                    for (int i = 0; i < 50; i++)
                    {
                        byte[] l_Jpeg = Outils.Jpeg(176, 144, i % 4 * 20);
                        byte[] l_Entete = Encoding.ASCII.GetBytes("--frame\r\nContent-Type: image/jpeg\r\n\r\n");
                        l_Sortie.Write(l_Entete, 0, l_Entete.Length);
                        l_Sortie.Write(l_Jpeg, 0, l_Jpeg.Length);
                        // A CRLF closes each JPEG part before the next "--frame" boundary.
                        l_Sortie.Write(new byte[] { 13, 10 }, 0, 2);
                        l_Sortie.Flush();
                        Thread.Sleep(50);
                    }
                }
                a_Context.Response.Close();
            }
            catch (Exception)
            {
            }
        }

        private static void Recoit(JPEGStream a_Stream, int a_nLargeur, int a_nHauteur)
        {
            a_Stream.Start();
            try
            {
                // Attend gives up after 10 s without failing, which is why the count is asserted
                // again after the stop.
                Outils.Attend(() => a_Stream.GetImages().Count >= 2, 10);
            }
            finally
            {
                // Stopping in finally ends the stream's thread even if the wait throws.
                a_Stream.SignalToStop();
                a_Stream.Close();
            }
            Assert.True(a_Stream.GetImages().Count >= 2);
            // The last frame and the reported video size must match the served size: 160×120 for
            // the snapshot, 176×144 for MJPEG.
            Assert.Equal(a_nLargeur, a_Stream.GetDerniereImage().Width);
            Assert.Equal(a_nHauteur, a_Stream.GetDerniereImage().Height);
            Assert.Equal(a_nLargeur, a_Stream.GetVideoWidth());
            Assert.Equal(a_nHauteur, a_Stream.GetVideoHeight());
        }

        [Fact]
        public void EachStreamDeliversFramesOfTheServedSize()
        {
            Sert(AuthenticationSchemes.Anonymous);

            Recoit(new JPEGStream { VideoSource = m_szUrl + "snapshot.jpg" }, 160, 120);
            Recoit(new MJPEGStream { VideoSource = m_szUrl + "video.mjpg" }, 176, 144);
        }

        [Fact]
        public void BasicCredentialsReachTheCamera()
        {
            Sert(AuthenticationSchemes.Basic);

            Recoit(new JPEGStream { VideoSource = m_szUrl + "snapshot.jpg", Login = "admin", Password = "secret" }, 160, 120);
            // The server decoded the Basic header into exactly the login and password that the
            // stream was given.
            Assert.Equal("admin:secret", m_szIdentite);
        }

        [Fact]
        public void AFailedRequestIsTriedAgainUntilTheCameraAnswers()
        {
            JPEGStream l_Stream = new JPEGStream { VideoSource = m_szUrl + "snapshot.jpg" };
            l_Stream.Start();
            // For 1.5 s nothing listens, so every request fails and no image arrives; the same
            // stream object must then receive frames once the server is up.
            System.Threading.Thread.Sleep(1500);
            Assert.Empty(l_Stream.GetImages());
            Sert(AuthenticationSchemes.Anonymous);

            Recoit(l_Stream, 160, 120);
        }

        public void Dispose()
        {
            m_Listener.Close();
        }
    }
}
