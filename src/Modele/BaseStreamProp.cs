using System;

namespace MonitoringCameras.Modele
{
    /// <summary>
    /// The object behind one row of the cameras grid: the stream, and the handle of the window
    /// that owns the driver's property page. Its text is the caption of the row's More button.
    /// </summary>
    public class BaseStreamProp
    {
        private BaseStream m_Stream;
        private IntPtr m_Handle;

        public BaseStreamProp(BaseStream a_Stream, IntPtr a_Handle)
        {
            m_Stream = a_Stream;
            m_Handle = a_Handle;
        }

        public BaseStream GetStream()
        {
            return m_Stream;
        }

        public IntPtr GetHandle()
        {
            return m_Handle;
        }

        public override string ToString()
        {
            return "More...";
        }
    }
}
