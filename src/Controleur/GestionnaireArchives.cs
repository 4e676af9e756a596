/*
 * Runs a cleaning pass every 30 seconds on one background thread, and keeps the queue that other
 * threads fill with files to delete. Instance builds the single object under a lock. Start must be
 * called before passes run on their own, although Nettoyer can also be called directly. The queue
 * is the only state shared across threads, and both methods that touch it lock the list itself.
 * Each pass reads the options afresh, lists the finished session folders with GetSessions, deletes
 * by age, then deletes the oldest folders until the size of what remains fits the limit.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;

namespace MonitoringCameras.Controleur
{
    /// <summary>
    /// Singleton that cleans the local folder on its own thread: it deletes the files queued
    /// after their upload, the session folders older than KeepDays days and, oldest first, the
    /// session folders past MaximumDiskUsage MB. The running session's folder is never deleted.
    /// </summary>
    public sealed class GestionnaireArchives
    {
        /// <summary>
        /// Folder names must match this pattern exactly, parsed with the invariant culture; any
        /// other folder under the local path is never counted or deleted.
        /// </summary>
        private const string SESSION_FORMAT = "yyyy-MM-dd_HH_mm_ss";

        /// <summary>
        /// Created on first use of Instance and kept for the life of the process.
        /// </summary>
        private static GestionnaireArchives m_Instance = null;
        private static readonly object padlock = new object();

        /// <summary>
        /// Filled by AjoutFichierAEffacer on other threads and emptied by Nettoyer; the list object
        /// itself serves as the lock for both.
        /// </summary>
        private List<string> m_aFichiersAEffacer;
        /// <summary>
        /// Stays null until Start and is never cleared, so only the first Start creates a thread.
        /// </summary>
        private Thread m_Thread = null;

        public static GestionnaireArchives Instance
        {
            get
            {
                // The lock makes sure that two threads asking for the first time still get the
                // same object.
                lock (padlock)
                {
                    if (m_Instance == null)
                    {
                        m_Instance = new GestionnaireArchives();
                    }
                    return m_Instance;
                }
            }
        }

        private GestionnaireArchives()
        {
            m_aFichiersAEffacer = new List<string>();
        }

        public void Start()
        {
            // A second call leaves the running thread alone.
            if (m_Thread != null)
            {
                return;
            }
            m_Thread = new Thread(new ThreadStart(ArchivesThreadTask));
            // A background thread does not keep the process alive once the foreground threads end.
            m_Thread.IsBackground = true;
            m_Thread.Name = "GestionnaireArchives";
            m_Thread.Start();
        }

        /// <summary>
        /// Queues a file for deletion at the next pass; called from the FTP callbacks' threads.
        /// </summary>
        public void AjoutFichierAEffacer(string a_szFichier)
        {
            lock (m_aFichiersAEffacer)
            {
                m_aFichiersAEffacer.Add(a_szFichier);
            }
        }

        /// <summary>
        /// The loop never ends. An exception from one pass is logged, and the next pass still comes
        /// 30 seconds later.
        /// </summary>
        private void ArchivesThreadTask()
        {
            while (true)
            {
                try
                {
                    Nettoyer();
                }
                catch (Exception a_Ex)
                {
                    Console.WriteLine("Archives: " + a_Ex.Message);
                }
                // The 30000 ms are counted from the end of a pass, so a slow pass pushes the next
                // one back.
                Thread.Sleep(30000);
            }
        }

        /// <summary>
        /// One pass: queued files, then the KeepDays and MaximumDiskUsage limits when enabled.
        /// </summary>
        public void Nettoyer()
        {
            // The lock is held while the files are deleted, so AjoutFichierAEffacer callers wait
            // until this step is done.
            lock (m_aFichiersAEffacer)
            {
                // A file still in use stays queued for the next pass.
                m_aFichiersAEffacer.RemoveAll(delegate(string a_szFichier)
                {
                    try
                    {
                        File.Delete(a_szFichier);
                        return true;
                    }
                    catch (IOException)
                    {
                        return false;
                    }
                    catch (UnauthorizedAccessException)
                    {
                        return false;
                    }
                });
            }

            // Options are read on every pass, so a change to a limit or to the local path applies
            // at the next pass.
            Options l_Options = GestionnaireOptions.Instance.GetOptions();
            List<KeyValuePair<DateTime, string>> l_aSessions = GetSessions(l_Options.GetLocalPath());

            if (l_Options.IsKeepDaysEnable())
            {
                // With KeepDays 365 the limit is 365 days before now. With 0 or a negative value
                // the limit is now or later, so every finished session goes.
                DateTime l_Limit = DateTime.Now.AddDays(-l_Options.GetKeepDays());
                l_aSessions.RemoveAll(delegate(KeyValuePair<DateTime, string> a_Session)
                {
                    // The && means Efface runs only on old folders. A folder leaves the list only
                    // when it was deleted, so the size pass below still counts one that failed.
                    return a_Session.Key < l_Limit && Efface(a_Session.Value);
                });
            }

            if (l_Options.IsMaximumDiskUsageEnable())
            {
                // The cast to long comes before the multiplication. The default 2048 gives 2048 ×
                // 1048576 = 2147483648 bytes, one more than int can hold.
                long l_lMaximum = (long)l_Options.GetMaximumDiskUsage() * 1024 * 1024;
                // Only the listed sessions are summed, so the running session and unparsed folders
                // do not count toward the limit.
                long l_lTotal = 0;
                foreach (KeyValuePair<DateTime, string> l_Session in l_aSessions)
                {
                    l_lTotal += GetTaille(l_Session.Value);
                }
                // The list is sorted oldest first, so the oldest folder goes first. With a 100 MB
                // limit and folders of 80, 50 and 30 MB (160 MB), only the first is deleted,
                // leaving 80 MB.
                foreach (KeyValuePair<DateTime, string> l_Session in l_aSessions)
                {
                    if (l_lTotal <= l_lMaximum)
                    {
                        break;
                    }
                    // The size is taken before the deletion and subtracted only on success. A
                    // folder that could not be deleted keeps counting, and the next newer one is
                    // tried instead.
                    long l_lTaille = GetTaille(l_Session.Value);
                    if (Efface(l_Session.Value))
                    {
                        l_lTotal -= l_lTaille;
                    }
                }
            }
        }

        /// <summary>
        /// The session folders under the local path, oldest first, without the running one. A
        /// session folder is named after its start time, as GestionnaireSurveillance names it.
        /// </summary>
        private static List<KeyValuePair<DateTime, string>> GetSessions(string a_szLocalPath)
        {
            List<KeyValuePair<DateTime, string>> l_aSessions = new List<KeyValuePair<DateTime, string>>();
            // A missing local path gives an empty list, so both limits do nothing.
            if (!Directory.Exists(a_szLocalPath))
            {
                return l_aSessions;
            }
            // The running session's folder name is compared with each name below and left out of
            // the list.
            string l_szCourant = GestionnaireSurveillance.Instance.GetCurrentSubFolderName();
            foreach (string l_szDossier in Directory.GetDirectories(a_szLocalPath))
            {
                string l_szNom = Path.GetFileName(l_szDossier);
                DateTime l_Date;
                if (l_szNom != l_szCourant && DateTime.TryParseExact(l_szNom, SESSION_FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out l_Date))
                {
                    l_aSessions.Add(new KeyValuePair<DateTime, string>(l_Date, l_szDossier));
                }
            }
            // Ascending by parsed start time; the size pass depends on this oldest-first order.
            l_aSessions.Sort(delegate(KeyValuePair<DateTime, string> a, KeyValuePair<DateTime, string> b) { return a.Key.CompareTo(b.Key); });
            return l_aSessions;
        }

        private static long GetTaille(string a_szDossier)
        {
            long l_lTaille = 0;
            // Counts the files of every subfolder as well; the folders themselves add nothing.
            foreach (string l_szFichier in Directory.GetFiles(a_szDossier, "*", SearchOption.AllDirectories))
            {
                l_lTaille += new FileInfo(l_szFichier).Length;
            }
            return l_lTaille;
        }

        /// <summary>
        /// Returns false after logging any failure. A recursive delete may already have removed
        /// part of the folder when it fails.
        /// </summary>
        private static bool Efface(string a_szDossier)
        {
            try
            {
                Directory.Delete(a_szDossier, true);
                return true;
            }
            catch (Exception a_Ex)
            {
                Console.WriteLine("Archives: " + a_Ex.Message);
                return false;
            }
        }
    }
}
