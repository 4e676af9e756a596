using System;
using System.Windows.Forms;
using MonitoringCameras.Controleur;
using MonitoringCameras.Vue;

namespace MonitoringCameras
{
    static class Program
    {
        /// <summary>
        /// Loads the options (the EULA and trial dialogs come first), then runs the main window.
        /// "/h", written by "Start with Windows", starts it minimized.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            GestionnaireOptions.Instance.ChargeOptions();

            frmMain l_frmMain = new frmMain();
            if (Array.IndexOf(args, "/h") >= 0)
            {
                l_frmMain.WindowState = FormWindowState.Minimized;
            }
            Application.Run(l_frmMain);
        }
    }
}
