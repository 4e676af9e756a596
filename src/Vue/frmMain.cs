/*
 * Shows one ucWebCam view per current camera stream in a flow panel, with a log list handed to the
 * surveillance manager and a status label exposed by GetStatusLabel. Loading builds the views,
 * starts the schedule and archive managers and applies the auto-start and minimized options. Start
 * and Stop set the surveillance status and swap which of the two buttons is enabled. After the
 * options dialog closes, the views are rebuilt against the new camera list. Closing the form stops
 * monitoring and closes every stream.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using MonitoringCameras.Controleur;
using MonitoringCameras.Modele;

namespace MonitoringCameras.Vue
{
    /// <summary>
    /// Main window: one view per current camera, the surveillance log and its status bar.
    /// </summary>
    public partial class frmMain : KryptonForm
    {
        /// <summary>
        /// Both delegates match the parameterless void signatures of Start and Stop.
        /// </summary>
        public delegate void StartDelegate();
        public delegate void StopDelegate();

        private GestionnaireCedule m_GestionnaireCedule;

        public frmMain()
        {
            InitializeComponent();
            // Nothing may log before the list is known.
            GestionnaireSurveillance.Instance.SetLogList(lstLog);
        }

        public ToolStripStatusLabel GetStatusLabel()
        {
            return lblStatus;
        }

        /// <summary>
        /// Start and Stop keep the buttons exclusive, so exactly one of the two is enabled after
        /// either call.
        /// </summary>
        public void Start()
        {
            GestionnaireSurveillance.Instance.SetStatutCourant(GestionnaireSurveillance.Statut.eActif);
            btnStart.Enabled = false;
            btnStop.Enabled = true;
        }

        public void Stop()
        {
            GestionnaireSurveillance.Instance.SetStatutCourant(GestionnaireSurveillance.Statut.eInactif);
            btnStart.Enabled = true;
            btnStop.Enabled = false;
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            ActualiseCameras();

            m_GestionnaireCedule = new GestionnaireCedule(this);
            m_GestionnaireCedule.Start();
            GestionnaireArchives.Instance.Start();

            Options l_Options = GestionnaireOptions.Instance.GetOptions();
            if (l_Options.IsAutoStartMonitoringEnable())
            {
                Start();
            }
            if (l_Options.IsStartApplicationMinimizedEnable())
            {
                this.WindowState = FormWindowState.Minimized;
            }
        }

        /// <summary>
        /// Makes the views follow the current camera list: streams no longer used stop, new ones
        /// get their view and start.
        /// </summary>
        private void ActualiseCameras()
        {
            List<BaseStream> l_aCourantes = GestionnaireOptions.Instance.GetOptions().GetWebCamCourantes();
            List<BaseStream> l_aAffichees = new List<BaseStream>();

            // ListeVues returns a copy, so views can be removed from the panel inside this loop;
            // each view whose stream is still current is remembered and left running.
            foreach (ucWebCam l_uc in ListeVues())
            {
                BaseStream l_Stream = l_uc.GetStream();
                if (l_aCourantes.Contains(l_Stream))
                {
                    l_aAffichees.Add(l_Stream);
                }
                else
                {
                    // The stream is signalled and closed before its view leaves the panel, is
                    // unlinked from the stream and is disposed.
                    l_Stream.SignalToStop();
                    l_Stream.Close();
                    pnlCameras.Controls.Remove(l_uc);
                    l_Stream.SetWebCamUC(null);
                    l_uc.Dispose();
                }
            }

            foreach (BaseStream l_Stream in l_aCourantes)
            {
                // IDs are rebuilt on every call from list position, one-based: with three current
                // streams the third gets 3, even if it was 4 before a removal.
                l_Stream.SetWebCamID(l_aCourantes.IndexOf(l_Stream) + 1);
                // Only streams without a view get a new one and are started; kept streams keep
                // running untouched.
                if (!l_aAffichees.Contains(l_Stream))
                {
                    ucWebCam l_uc = new ucWebCam(l_Stream);
                    pnlCameras.Controls.Add(l_uc);
                    l_Stream.SetWebCamUC(l_uc);
                    l_Stream.Start();
                }
            }
        }

        private List<Control> ListeVues()
        {
            List<Control> l_aVues = new List<Control>();
            foreach (Control l_Control in pnlCameras.Controls)
            {
                l_aVues.Add(l_Control);
            }
            return l_aVues;
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            Start();
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            Stop();
        }

        private void btnOptions_Click(object sender, EventArgs e)
        {
            frmOptions l_frmOptions = new frmOptions();
            l_frmOptions.ShowDialog(this);
            // frmOptions disposes itself on Save and Reset; Mono then leaves its owner disabled.
            this.Enabled = true;
            ActualiseCameras();
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (GestionnaireSurveillance.Instance.GetStatutCourant() == GestionnaireSurveillance.Statut.eActif)
            {
                Stop();
            }
            // Views stay in the panel; only their streams are stopped and closed here.
            foreach (ucWebCam l_uc in ListeVues())
            {
                l_uc.GetStream().SignalToStop();
                l_uc.GetStream().Close();
            }
        }
    }
}
