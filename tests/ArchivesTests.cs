/*
 * Checks GestionnaireArchives.Nettoyer against folders built under the local path. Each session is
 * a folder named by date and time that holds a zero-filled video.avi of a chosen size.
 * SessionCourante activates surveillance to learn the current session's folder name, which must
 * survive every cleanup.
 */
using System.IO;
using MonitoringCameras.Controleur;
using Xunit;

namespace MonitoringCameras.Tests
{
    public class ArchivesTests
    {
        private readonly Options m_Options;

        public ArchivesTests()
        {
            m_Options = Outils.Reinitialise();
        }

        private string Session(string a_szNom, int a_nOctets)
        {
            // The folder name carries the session's date; the file size lets a test push the total
            // past the disk limit.
            string l_szDossier = Path.Combine(m_Options.GetLocalPath(), a_szNom);
            Directory.CreateDirectory(l_szDossier);
            File.WriteAllBytes(Path.Combine(l_szDossier, "video.avi"), new byte[a_nOctets]);
            return l_szDossier;
        }

        private string SessionCourante()
        {
            GestionnaireSurveillance.Instance.SetStatutCourant(GestionnaireSurveillance.Statut.eActif);
            return Path.Combine(m_Options.GetLocalPath(), GestionnaireSurveillance.Instance.GetCurrentSubFolderName());
        }

        [Fact]
        public void AQueuedFileIsDeleted()
        {
            string l_szFichier = Path.Combine(m_Options.GetLocalPath(), "uploaded.jpg");
            File.WriteAllText(l_szFichier, "x");

            GestionnaireArchives.Instance.AjoutFichierAEffacer(l_szFichier);
            GestionnaireArchives.Instance.Nettoyer();

            Assert.False(File.Exists(l_szFichier));
        }

        [Fact]
        public void SessionsOlderThanKeepDaysGoWhileTheCurrentOneStays()
        {
            m_Options.EnableKeepDays(true);
            m_Options.SetKeepDays(10);
            // A session from 2001 is far older than the ten days kept.
            string l_szAncienne = Session("2001-01-01_10_00_00", 10);
            string l_szCourante = SessionCourante();

            GestionnaireArchives.Instance.Nettoyer();

            Assert.False(Directory.Exists(l_szAncienne));
            Assert.True(Directory.Exists(l_szCourante));
        }

        [Fact]
        public void PastTheDiskLimitTheOldestSessionsGoFirst()
        {
            m_Options.EnableMaximumDiskUsage(true);
            m_Options.SetMaximumDiskUsage(1);
            // The sessions are created out of date order, so deleting 2001 and 2002 but keeping
            // 2003 shows the order comes from the names, not the creation order. If the limit is
            // in megabytes, 1800 KB falls to 1200 KB after 2001 goes, which is still over the
            // limit, and to 600 KB after 2002 goes.
            string l_sz2003 = Session("2003-01-01_10_00_00", 600 * 1024);
            string l_sz2001 = Session("2001-01-01_10_00_00", 600 * 1024);
            string l_sz2002 = Session("2002-01-01_10_00_00", 600 * 1024);
            string l_szCourante = SessionCourante();

            GestionnaireArchives.Instance.Nettoyer();

            Assert.False(Directory.Exists(l_sz2001));
            Assert.False(Directory.Exists(l_sz2002));
            Assert.True(Directory.Exists(l_sz2003));
            Assert.True(Directory.Exists(l_szCourante));
        }
    }
}
