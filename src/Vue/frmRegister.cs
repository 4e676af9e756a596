/*
 * Shows a one-line trial status read from the shared options: registered, expired when the
 * days-left count is -1, or otherwise the number of days that remain.
 */
using ComponentFactory.Krypton.Toolkit;
using MonitoringCameras.Controleur;

namespace MonitoringCameras.Vue
{
    /// <summary>
    /// Shows the trial state that GestionnaireOptions.CheckRegister found.
    /// </summary>
    public partial class frmRegister : KryptonForm
    {
        public frmRegister()
        {
            InitializeComponent();

            Options l_Options = GestionnaireOptions.Instance.GetOptions();
            if (l_Options.IsRegistred())
            {
                lblState.Values.Text = "This copy is registered.";
            }
            else if (l_Options.GetDaysLeft() == -1)
            {
                lblState.Values.Text = "The trial period is over.";
            }
            else
            {
                // Any other value, including 0, is shown as a count; for example, 5 gives "5 days
                // left in the trial period."
                lblState.Values.Text = l_Options.GetDaysLeft() + " days left in the trial period.";
            }
        }
    }
}
