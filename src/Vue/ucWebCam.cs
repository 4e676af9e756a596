using System.Drawing;
using System.Windows.Forms;
using MonitoringCameras.Modele;

namespace MonitoringCameras.Vue
{
    /// <summary>
    /// Shows the last frame of one stream, scaled to the control, each time the stream
    /// invalidates it.
    /// </summary>
    public class ucWebCam : UserControl
    {
        private BaseStream m_Stream;

        public ucWebCam(BaseStream a_Stream)
        {
            m_Stream = a_Stream;
            this.BackColor = Color.Black;
            this.Size = new Size(320, 240);
            this.Margin = new Padding(4);
        }

        public BaseStream GetStream()
        {
            return m_Stream;
        }

        public frmMain GetWebCamParentForm()
        {
            return (frmMain)FindForm();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The stream thread holds the same lock while it processes a frame.
            m_Stream.Lock();
            try
            {
                Bitmap l_Image = m_Stream.GetDerniereImage();
                if (l_Image != null)
                {
                    e.Graphics.DrawImage(l_Image, this.ClientRectangle);
                }
            }
            finally
            {
                m_Stream.Unlock();
            }
            e.Graphics.DrawString(m_Stream.GetName(), this.Font, Brushes.White, 4, this.ClientSize.Height - 18);
        }
    }
}
