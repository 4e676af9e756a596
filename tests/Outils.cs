using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using MonitoringCameras;
using MonitoringCameras.Controleur;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MonitoringCameras.Tests
{
    /// <summary>
    /// What the tests share: a fresh state, the answers a user gives to dialogs, frames, and a
    /// local SMTP server. The test command runs with HOME set to an empty folder, so the registry
    /// that the program writes is the test's own.
    /// </summary>
    static class Outils
    {
        public static readonly string Dossier = Path.Combine(Path.GetTempPath(), "mc-tests-" + Guid.NewGuid().ToString("N"));

        /// <summary>Defaults, no camera, no schedule, nothing in the registry, surveillance off.</summary>
        public static Options Reinitialise()
        {
            if (GestionnaireSurveillance.Instance.GetStatutCourant() == GestionnaireSurveillance.Statut.eActif)
            {
                GestionnaireSurveillance.Instance.SetLogList(new ListBox());
                GestionnaireSurveillance.Instance.SetStatutCourant(GestionnaireSurveillance.Statut.eInactif);
            }
            Registry.CurrentUser.DeleteSubKeyTree("Software\\MonitoringCameras", false);
            Options l_Options = OublieOptions();
            l_Options.SetLocalPath(Path.Combine(Dossier, Guid.NewGuid().ToString("N")));
            Directory.CreateDirectory(l_Options.GetLocalPath());
            GestionnaireSurveillance.Instance.SetLogList(new ListBox());
            return l_Options;
        }

        /// <summary>What a new start has in memory before ChargeOptions.</summary>
        public static Options OublieOptions()
        {
            Options l_Options = GestionnaireOptions.Instance.GetOptions();
            l_Options.ResetOptionsToDefault();
            l_Options.GetWebCamCourantes().Clear();
            GestionnaireOptions.Instance.GetIPCamArray().Clear();
            return l_Options;
        }

        /// <summary>
        /// Runs a_Action while a timer on this thread hands every open form to a_Reponse, as a user
        /// answers the dialogs that come up; a_Reponse returns true once it has answered.
        /// </summary>
        public static void AvecReponses(Func<Form, bool> a_Reponse, Action a_Action)
        {
            HashSet<Form> l_Repondus = new HashSet<Form>();
            System.Windows.Forms.Timer l_Timer = new System.Windows.Forms.Timer();
            l_Timer.Interval = 100;
            l_Timer.Tick += delegate
            {
                foreach (Form l_Form in Formulaires())
                {
                    if (l_Form.Visible && !l_Repondus.Contains(l_Form) && a_Reponse(l_Form))
                    {
                        l_Repondus.Add(l_Form);
                    }
                }
            };
            l_Timer.Start();
            try
            {
                a_Action();
            }
            finally
            {
                l_Timer.Stop();
                l_Timer.Dispose();
            }
        }

        private static List<Form> Formulaires()
        {
            List<Form> l_aForms = new List<Form>();
            foreach (Form l_Form in Application.OpenForms)
            {
                l_aForms.Add(l_Form);
            }
            return l_aForms;
        }

        /// <summary>The answers of a fresh install inside the trial: agree, then OK.</summary>
        public static bool RepondEssai(Form a_Form)
        {
            if (a_Form.Name == "frmEula")
            {
                return Clique(a_Form, "btnAgree");
            }
            if (a_Form.Name == "frmRegister")
            {
                return Clique(a_Form, "btnOK");
            }
            return false;
        }

        /// <summary>ChargeOptions behind the trial dialogs, answered as a user would.</summary>
        public static void ChargeOptions()
        {
            AvecReponses(RepondEssai, delegate { GestionnaireOptions.Instance.ChargeOptions(); });
            EcritCleEssai();
        }

        /// <summary>Runs Program.Main, its dialogs and its main window handed to a_Reponse.</summary>
        public static void Demarre(Func<Form, bool> a_Reponse)
        {
            MethodInfo l_Main = typeof(Options).Assembly.GetType("MonitoringCameras.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            AvecReponses(a_Reponse, () => l_Main.Invoke(null, new object[] { new string[0] }));
            EcritCleEssai();
        }

        /// <summary>
        /// Mono writes a key at exit; CheckRegister reads the trial date back under another path
        /// ("...\\SecureMCITB\\"), which only finds it on disk. Each start in a test writes it there.
        /// </summary>
        private static void EcritCleEssai()
        {
            using (RegistryKey l_Cle = Registry.CurrentUser.OpenSubKey("Software\\SecureMCITB"))
            {
                l_Cle.Flush();
            }
        }

        public static T Controle<T>(Control a_Parent, string a_szNom) where T : Control
        {
            return (T)a_Parent.Controls.Find(a_szNom, true)[0];
        }

        /// <summary>Clicks a button, after bringing forward the tab that holds it.</summary>
        public static bool Clique(Control a_Parent, string a_szNom)
        {
            Montre<Button>(a_Parent, a_szNom).PerformClick();
            return true;
        }

        /// <summary>A control, with the tab that holds it brought forward (Mono binds a grid once shown).</summary>
        public static T Montre<T>(Control a_Parent, string a_szNom) where T : Control
        {
            T l_Control = Controle<T>(a_Parent, a_szNom);
            for (Control c = l_Control.Parent; c != null; c = c.Parent)
            {
                if (c is TabPage)
                {
                    ((TabControl)c.Parent).SelectedTab = (TabPage)c;
                }
            }
            return l_Control;
        }

        /// <summary>Clicks the message box button whose text holds a_szTexte (Yes, OK...).</summary>
        public static bool RepondMessage(Form a_Form, string a_szTexte, List<string> a_aMessages)
        {
            foreach (Control l_Control in a_Form.Controls)
            {
                if (l_Control is Button && l_Control.Text.Replace("&", "") == a_szTexte && a_Form.GetType().Name.Contains("MessageBox"))
                {
                    if (a_aMessages != null)
                    {
                        a_aMessages.Add(TexteMessage(a_Form));
                    }
                    ((Button)l_Control).PerformClick();
                    return true;
                }
            }
            return false;
        }

        private static string TexteMessage(Form a_Form)
        {
            foreach (System.Reflection.FieldInfo l_Field in a_Form.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
            {
                if (l_Field.FieldType == typeof(string) && l_Field.Name.Contains("text"))
                {
                    return (string)l_Field.GetValue(a_Form);
                }
            }
            return a_Form.Text;
        }

        /// <summary>A plain grey frame with a dark square at a_nX.</summary>
        public static Bitmap Image(int a_nLargeur, int a_nHauteur, int a_nX)
        {
            Bitmap l_Image = new Bitmap(a_nLargeur, a_nHauteur, PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(l_Image))
            {
                g.Clear(Color.Gray);
                g.FillRectangle(Brushes.Black, a_nX, a_nHauteur / 4, a_nLargeur / 4, a_nHauteur / 2);
            }
            return l_Image;
        }

        public static byte[] Jpeg(int a_nLargeur, int a_nHauteur, int a_nX)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                Image(a_nLargeur, a_nHauteur, a_nX).Save(ms, ImageFormat.Jpeg);
                return ms.ToArray();
            }
        }

        public static int PortLibre()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public static void Attend(Func<bool> a_Condition, int a_nSecondes)
        {
            DateTime l_Fin = DateTime.Now.AddSeconds(a_nSecondes);
            while (!a_Condition() && DateTime.Now < l_Fin)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }
    }

    /// <summary>
    /// A local SMTP server that keeps what it receives: the recipients and the data of each mail.
    /// </summary>
    sealed class ServeurSmtp : IDisposable
    {
        private readonly TcpListener m_Listener;
        public readonly List<string> Destinataires = new List<string>();
        public readonly List<string> Messages = new List<string>();
        public int Port { get { return ((IPEndPoint)m_Listener.LocalEndpoint).Port; } }

        public ServeurSmtp(int a_nPort)
        {
            m_Listener = new TcpListener(IPAddress.Loopback, a_nPort);
            m_Listener.Start();
            Thread l_Thread = new Thread(Ecoute);
            l_Thread.IsBackground = true;
            l_Thread.Start();
        }

        private void Ecoute()
        {
            try
            {
                while (true)
                {
                    using (TcpClient l_Client = m_Listener.AcceptTcpClient())
                    {
                        Session(l_Client.GetStream());
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void Session(NetworkStream a_Stream)
        {
            StreamReader r = new StreamReader(a_Stream, Encoding.ASCII);
            StreamWriter w = new StreamWriter(a_Stream, Encoding.ASCII);
            w.NewLine = "\r\n";
            w.AutoFlush = true;
            w.WriteLine("220 localhost");
            string l_szLigne;
            while ((l_szLigne = r.ReadLine()) != null)
            {
                string l_szCommande = l_szLigne.ToUpperInvariant();
                if (l_szCommande.StartsWith("RCPT TO:"))
                {
                    lock (this) { Destinataires.Add(l_szLigne.Substring(8).Trim(' ', '<', '>')); }
                    w.WriteLine("250 OK");
                }
                else if (l_szCommande == "DATA")
                {
                    w.WriteLine("354 End with <CRLF>.<CRLF>");
                    StringBuilder l_Data = new StringBuilder();
                    while ((l_szLigne = r.ReadLine()) != null && l_szLigne != ".")
                    {
                        l_Data.AppendLine(l_szLigne);
                    }
                    lock (this) { Messages.Add(l_Data.ToString()); }
                    w.WriteLine("250 OK");
                }
                else if (l_szCommande == "QUIT")
                {
                    w.WriteLine("221 Bye");
                    return;
                }
                else
                {
                    w.WriteLine("250 OK");
                }
            }
        }

        public void Dispose()
        {
            m_Listener.Stop();
        }
    }

    /// <summary>
    /// A local FTP server (pyftpdlib) with user cam; what reaches its folder "cams" lands in Dossier.
    /// </summary>
    sealed class ServeurFtp : IDisposable
    {
        private readonly Process m_Process;
        public readonly int Port = Outils.PortLibre();
        public readonly string Dossier = Path.Combine(Outils.Dossier, "ftp-" + Guid.NewGuid().ToString("N"), "cams");

        public ServeurFtp()
        {
            Directory.CreateDirectory(Dossier);
            m_Process = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-m pyftpdlib -i 127.0.0.1 -p " + Port + " -w -d " + Path.GetDirectoryName(Dossier) + " -u cam -P secret") { UseShellExecute = false, RedirectStandardError = true });
            Thread.Sleep(1000);
        }

        /// <summary>Motion saves a snapshot, uploaded here under the name template a_szModele.</summary>
        public void Configure(Options a_Options, string a_szModele)
        {
            a_Options.SetLocalModeEnable(true);
            a_Options.SetSaveLocalImageEnable(true);
            a_Options.SetLocalSensibilite(0.01f);
            a_Options.SetFTPImagesModeEnable(true);
            a_Options.SetFTPImagesReplaceFilenameEnable(true);
            a_Options.SetFTPImageFilename(a_szModele);
            a_Options.SetFTPModeEnable(true);
            a_Options.SetFTPAdresse("127.0.0.1");
            a_Options.SetFTPPort(Port.ToString());
            a_Options.SetFTPUser("cam");
            a_Options.SetFTPPass("secret");
            a_Options.SetFTPRemoteFolder("cams");
        }

        public void Dispose()
        {
            m_Process.Kill();
        }
    }
}
