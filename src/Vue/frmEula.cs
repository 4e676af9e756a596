using ComponentFactory.Krypton.Toolkit;

namespace MonitoringCameras.Vue
{
    /// <summary>
    /// The licence agreement, shown on the first start: "I agree" answers Yes, "I do not agree"
    /// answers No and ends the program.
    /// </summary>
    public partial class frmEula : KryptonForm
    {
        public frmEula()
        {
            InitializeComponent();
        }
    }
}
