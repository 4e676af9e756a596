using ComponentFactory.Krypton.Toolkit;

namespace MonitoringCameras.Vue
{
    /// <summary>
    /// Asks for a new IP camera; frmOptions reads the fields once it returns OK.
    /// </summary>
    public partial class frmAddIPCam : KryptonForm
    {
        public frmAddIPCam()
        {
            InitializeComponent();
            cboTypeOfCamera.SelectedIndex = 0;
        }
    }
}
