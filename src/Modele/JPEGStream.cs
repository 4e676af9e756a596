/*
 * Turns an HTTP camera into frames. Start creates the stop event and one background thread;
 * WorkerThread sends a request to VideoSource, passes the open answer to ReadFrames, pauses, then
 * asks again. The ReadFrames here reads one picture per answer, and a subclass can override it to
 * take many pictures from one answer, checking IsStopping between them. NewFrame decodes each
 * picture, stores it under the base stream's lock and asks the control to repaint. SignalToStop
 * only sets the event; Close also waits for the thread and clears it so that Start can run again.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Threading;

namespace MonitoringCameras.Modele
{
    /// <summary>
    /// IP camera that serves one JPEG picture per HTTP request: VideoSource is requested over and
    /// over on a background thread, and each picture goes through AddImage as a 24-bit frame.
    /// </summary>
    public class JPEGStream : BaseStream
    {
        private Thread m_Thread = null;
        /// <summary>
        /// A manual-reset event stays set once signalled, so every later IsStopping and pause sees
        /// it until Start creates a new event.
        /// </summary>
        private ManualResetEvent m_StopEvent = null;

        public string VideoSource { get; set; }
        public string Login { get; set; }
        public string Password { get; set; }

        public JPEGStream()
        {
            VideoSource = "";
            Login = "";
            Password = "";
        }

        public override string GetCamType()
        {
            return "JPEG";
        }

        public override void Start()
        {
            // A stream that is already running is not started a second time.
            if (m_Thread != null)
            {
                return;
            }
            m_StopEvent = new ManualResetEvent(false);
            m_Thread = new Thread(new ThreadStart(WorkerThread));
            m_Thread.IsBackground = true;
            m_Thread.Name = GetCamType() + " " + GetName();
            m_Thread.Start();
        }

        public override void SignalToStop()
        {
            if (m_Thread != null)
            {
                m_StopEvent.Set();
            }
        }

        public override void Close()
        {
            SignalToStop();
            if (m_Thread != null)
            {
                // Waits at most 5 seconds. The reference is dropped even if the thread is still
                // finishing its request.
                m_Thread.Join(5000);
                m_Thread = null;
            }
        }

        protected bool IsStopping()
        {
            // A zero timeout checks the event without blocking.
            return m_StopEvent.WaitOne(0);
        }

        private void WorkerThread()
        {
            while (!IsStopping())
            {
                try
                {
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(VideoSource);
                    // Without a login the request is sent with no credentials.
                    if (!String.IsNullOrEmpty(Login))
                    {
                        request.Credentials = new NetworkCredential(Login, Password);
                    }
                    using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                    using (Stream stream = response.GetResponseStream())
                    {
                        ReadFrames(response, stream);
                    }
                    // A 100 ms pause between requests, cut short as soon as the stop event is set.
                    m_StopEvent.WaitOne(100);
                }
                catch (Exception ex)
                {
                    // The camera is asked again after a pause until SignalToStop.
                    Console.WriteLine(GetName() + ": " + ex.Message);
                    // A failed request waits 1 second, or less if a stop is asked for meanwhile.
                    m_StopEvent.WaitOne(1000);
                }
            }
        }

        /// <summary>
        /// The whole answer is one picture.
        /// </summary>
        protected virtual void ReadFrames(HttpWebResponse a_Response, Stream a_Stream)
        {
            MemoryStream picture = new MemoryStream();
            a_Stream.CopyTo(picture);
            NewFrame(picture.ToArray());
        }

        /// <summary>
        /// Decodes a JPEG into a 24-bit frame of its own size and hands it on, as
        /// WebCamStream.BufferCB does with a captured buffer.
        /// </summary>
        protected void NewFrame(byte[] a_Jpeg)
        {
            Bitmap bmp;
            using (MemoryStream ms = new MemoryStream(a_Jpeg))
            using (Image img = Image.FromStream(ms))
            {
                // Whatever the decoded format, the frame is redrawn into a new 24-bit bitmap of
                // the same size.
                bmp = new Bitmap(img.Width, img.Height, PixelFormat.Format24bppRgb);
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.DrawImage(img, 0, 0, img.Width, img.Height);
                }
            }

            // Width, height and image are set under one lock, so a reader holding the lock never
            // sees a size that does not match the frame.
            Lock();
            try
            {
                SetVideoWidth(bmp.Width);
                SetVideoHeight(bmp.Height);
                AddImage(bmp);
            }
            finally
            {
                Unlock();
            }

            // The control may be absent; then the frame is only stored.
            if (GetWebCamUC() != null)
            {
                GetWebCamUC().Invalidate();
            }
        }
    }
}
