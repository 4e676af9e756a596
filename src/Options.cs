/*
 * Holds every setting as a private field with a getter and a setter, plus the camera and schedule
 * lists, and turns the alert mode into its stored text and back. The constructor creates the lists
 * and clears the licence state before ResetOptionsToDefault fills in the settings. That method
 * empties the schedule list, so the lists must exist first. Nothing here checks a range or saves a
 * value: a setter stores what it is given, and the next reader sees it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using MonitoringCameras.Modele;

namespace MonitoringCameras
{
    /// <summary>
    /// Every option of the program, with its default. GestionnaireOptions loads and saves them in
    /// the registry; the licence state is set by GestionnaireOptions.CheckRegister.
    /// </summary>
    public class Options
    {
        /// <summary>
        /// Each mode has its own enable flag and sensitivity below; this enum only names the mode
        /// as text.
        /// </summary>
        public enum ModeAvertissement
        {
            eEmail,
            eLocal,
            eSMS,
            eSound
        };

        /// <summary>
        /// eLocal, and any value outside the enum, give "Local".
        /// </summary>
        public static string GetModeAvertissementToString(ModeAvertissement a_eMode)
        {
            switch (a_eMode)
            {
                case ModeAvertissement.eEmail:
                    return "Email";
                case ModeAvertissement.eSMS:
                    return "SMS";
                case ModeAvertissement.eSound:
                    return "Sound";
                default:
                    return "Local";
            }
        }

        /// <summary>
        /// The match is exact and case-sensitive: "email", null or any unknown text gives eLocal,
        /// so a round trip through GetModeAvertissementToString only works for the four exact
        /// words.
        /// </summary>
        public static ModeAvertissement GetModeAvertissementFromString(string a_szMode)
        {
            if (a_szMode == "Email")
                return ModeAvertissement.eEmail;
            else if (a_szMode == "SMS")
                return ModeAvertissement.eSMS;
            else if (a_szMode == "Sound")
                return ModeAvertissement.eSound;
            return ModeAvertissement.eLocal;
        }

        /// <summary>
        /// The getters below hand out these lists themselves, not copies, so a caller's changes are
        /// seen by every other holder of this object.
        /// </summary>
        private List<WebCamStream> m_aWebCamActives;
        private List<BaseStream> m_aWebCamCourantes;
        private List<SchedulableObject> m_aSchedulableObjects;

        /// <summary>
        /// Licence state is set only by the constructor and the Set methods below;
        /// ResetOptionsToDefault leaves it alone.
        /// </summary>
        private bool m_bRegistred;
        private bool m_bExpired;
        private int m_nDaysLeft;
        private CultureInfo m_CultureInfo;
        private bool m_bStartWithWindows;
        private bool m_bStartApplicationMinimized;
        private bool m_bAutoStartMonitoring;
        private int m_nStartDelay;
        /// <summary>
        /// Whole days: GestionnaireArchives.Nettoyer subtracts this many days from now to find the
        /// oldest session it keeps.
        /// </summary>
        private bool m_bKeepDays;
        private int m_nKeepDays;
        private bool m_bMaximumDiskUsage;
        /// <summary>
        /// Megabytes: Nettoyer turns it into bytes as a long before comparing it with the sum of
        /// the session folder sizes.
        /// </summary>
        private int m_nMaximumDiskUsage;
        private bool m_bLocalMode;
        private float m_fLocalSensibilite;
        /// <summary>
        /// Root folder that holds the session folders, each named after its start time; Nettoyer
        /// scans only its direct subfolders.
        /// </summary>
        private string m_szLocalPath;
        private bool m_bSaveLocalImage;
        private bool m_bLocalRecordVideo;
        private double m_dLocalVideoTime;
        private int m_nLocalVideoQuality;
        private bool m_bLocalTakeSnapshot;
        private double m_dLocalSnapshotTime;
        private bool m_bLocalTakeVideosInterval;
        private double m_dLocalTakeVideosIntervalTime;
        private bool m_bEmailMode;
        private float m_fEmailSensibilite;
        private string m_szEmailAdresse;
        private int m_nEmailPort;
        private string m_szEmailSMTP;
        private int m_nEmailNbImagesToSend;
        private int m_nEmailTimeBetweenNotification;
        private bool m_bEmailSSL;
        private bool m_bEmailAuthentification;
        private string m_szEmailUserName;
        private string m_szEmailPassword;
        private bool m_bFTPMode;
        private string m_szFTPAdresse;
        /// <summary>
        /// Stored as text, unlike the e-mail port, and not checked here.
        /// </summary>
        private string m_szFTPPort;
        private string m_szFTPUser;
        private string m_szFTPPass;
        private string m_szFTPRemoteFolder;
        private bool m_bFTPVideo;
        private bool m_bFTPVideoReplaceFilename;
        private string m_szFTPVideoFilename;
        private bool m_bFTPImage;
        private bool m_bFTPImageReplaceFilename;
        private string m_szFTPImageFilename;
        private bool m_bFTPDeleteLocalAfterUpload;
        private bool m_bSMSMode;
        private float m_fSMSSensibilite;
        private string m_szSMSProvider;
        private string m_szSMSPhone;
        private string m_szSMSSMTP;
        private int m_nSMSTimeBetweenNotification;
        private bool m_bSoundMode;
        private float m_fSoundSensibilite;
        private string m_szSoundFilename;
        private double m_dSoundPlayTime;
        private bool m_bScheduler;
        private bool m_bMonitoringCamerasOnline;
        private string m_szMonitoringCamerasOnlineUser;
        private string m_szMonitoringCamerasOnlinePass;

        public Options()
        {
            m_aWebCamActives = new List<WebCamStream>();
            m_aWebCamCourantes = new List<BaseStream>();
            m_aSchedulableObjects = new List<SchedulableObject>();
            // Cleared here and not in ResetOptionsToDefault, so a reset of the settings keeps the
            // licence state.
            m_bRegistred = false;
            m_bExpired = false;
            m_nDaysLeft = 0;
            // Must come after the three lists are created, since it clears the schedule list.
            ResetOptionsToDefault();
        }

        /// <summary>
        /// Restores every option to its default and empties the schedule; the cameras and the
        /// licence state are left as they are.
        /// </summary>
        public void ResetOptionsToDefault()
        {
            // The active and current camera lists are not touched by a reset.
            m_aSchedulableObjects.Clear();
            // A neutral English culture; SetCultureInfo can replace it with any culture.
            m_CultureInfo = new CultureInfo("en");
            m_bStartWithWindows = false;
            m_bStartApplicationMinimized = false;
            m_bAutoStartMonitoring = false;
            m_nStartDelay = 10;
            m_bKeepDays = false;
            // Only used once EnableKeepDays(true) is set; the age limit is off by default.
            m_nKeepDays = 365;
            m_bMaximumDiskUsage = false;
            // 2048 MB, also off by default; Nettoyer can hold this many bytes only because it
            // widens the value to long.
            m_nMaximumDiskUsage = 2048;
            m_bLocalMode = true;
            m_fLocalSensibilite = 0.10f;
            // Under the user's Documents folder, so the path depends on the account that runs the
            // program.
            m_szLocalPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "MonitoringCameras");
            m_bSaveLocalImage = true;
            m_bLocalRecordVideo = false;
            m_dLocalVideoTime = 10;
            m_nLocalVideoQuality = 7500;
            m_bLocalTakeSnapshot = false;
            m_dLocalSnapshotTime = 60;
            m_bLocalTakeVideosInterval = false;
            m_dLocalTakeVideosIntervalTime = 300;
            m_bEmailMode = false;
            m_fEmailSensibilite = 0.10f;
            m_szEmailAdresse = "";
            m_nEmailPort = 25;
            m_szEmailSMTP = "";
            m_nEmailNbImagesToSend = 5;
            m_nEmailTimeBetweenNotification = 300;
            m_bEmailSSL = false;
            m_bEmailAuthentification = false;
            m_szEmailUserName = "";
            m_szEmailPassword = "";
            m_bFTPMode = false;
            m_szFTPAdresse = "";
            m_szFTPPort = "21";
            m_szFTPUser = "";
            m_szFTPPass = "";
            m_szFTPRemoteFolder = "";
            m_bFTPVideo = false;
            m_bFTPVideoReplaceFilename = false;
            // The %CAM%, %DATE% and %TIME% tokens are kept as typed; nothing in this class
            // replaces them.
            m_szFTPVideoFilename = "video%CAM%_%DATE%_%TIME%.avi";
            m_bFTPImage = false;
            m_bFTPImageReplaceFilename = false;
            m_szFTPImageFilename = "image%CAM%_%DATE%_%TIME%.jpg";
            // Off by default, so files uploaded by FTP stay in the local folder unless this is
            // set.
            m_bFTPDeleteLocalAfterUpload = false;
            m_bSMSMode = false;
            m_fSMSSensibilite = 0.10f;
            m_szSMSProvider = "";
            m_szSMSPhone = "";
            m_szSMSSMTP = "";
            m_nSMSTimeBetweenNotification = 300;
            m_bSoundMode = false;
            m_fSoundSensibilite = 0.10f;
            // Resolved against the program's base directory, not the working directory, so it does
            // not change with where the program is started from.
            m_szSoundFilename = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "notify.wav");
            m_dSoundPlayTime = 10;
            m_bScheduler = false;
            m_bMonitoringCamerasOnline = false;
            m_szMonitoringCamerasOnlineUser = "";
            m_szMonitoringCamerasOnlinePass = "";
        }

        /// <summary>
        /// The same list object on every call; adding to it changes these options directly.
        /// </summary>
        public List<WebCamStream> GetWebCamActives()
        {
            return m_aWebCamActives;
        }

        public List<BaseStream> GetWebCamCourantes()
        {
            return m_aWebCamCourantes;
        }

        /// <summary>
        /// Emptied by ResetOptionsToDefault, so a held reference sees the schedule cleared too.
        /// </summary>
        public List<SchedulableObject> GetSchedulableObjects()
        {
            return m_aSchedulableObjects;
        }

        /// <summary>
        /// There is no way in this class to turn the flag back to false once set, except by
        /// building a new Options.
        /// </summary>
        public void SetRegistredProduct()
        {
            m_bRegistred = true;
        }

        public bool IsRegistred()
        {
            return m_bRegistred;
        }

        /// <summary>
        /// Like the registration flag, it can only be set, never cleared, here.
        /// </summary>
        public void SetExpiredProduct()
        {
            m_bExpired = true;
        }

        /// <summary>
        /// Stored as given: 0 by default, and negative values are not rejected.
        /// </summary>
        public void SetDaysLeft(int a_nVal)
        {
            m_nDaysLeft = a_nVal;
        }

        public int GetDaysLeft()
        {
            return m_nDaysLeft;
        }

        public CultureInfo GetCultureInfo()
        {
            return m_CultureInfo;
        }
        public void SetCultureInfo(CultureInfo a_Val)
        {
            m_CultureInfo = a_Val;
        }

        public bool IsStartWithWindowsEnable()
        {
            return m_bStartWithWindows;
        }
        public void SetStartWithWindows(bool a_Val)
        {
            m_bStartWithWindows = a_Val;
        }

        public bool IsStartApplicationMinimizedEnable()
        {
            return m_bStartApplicationMinimized;
        }
        public void SetStartApplicationMinimized(bool a_Val)
        {
            m_bStartApplicationMinimized = a_Val;
        }

        public bool IsAutoStartMonitoringEnable()
        {
            return m_bAutoStartMonitoring;
        }
        public void SetAutoStartMonitoring(bool a_Val)
        {
            m_bAutoStartMonitoring = a_Val;
        }

        public int GetStartDelay()
        {
            return m_nStartDelay;
        }
        public void SetStartDelay(int a_Val)
        {
            m_nStartDelay = a_Val;
        }

        /// <summary>
        /// Nettoyer reads GetKeepDays only when this returns true.
        /// </summary>
        public bool IsKeepDaysEnable()
        {
            return m_bKeepDays;
        }
        public void EnableKeepDays(bool a_Val)
        {
            m_bKeepDays = a_Val;
        }

        /// <summary>
        /// 0 or a negative value makes Nettoyer delete every finished session on its next pass.
        /// </summary>
        public int GetKeepDays()
        {
            return m_nKeepDays;
        }
        public void SetKeepDays(int a_Val)
        {
            m_nKeepDays = a_Val;
        }

        /// <summary>
        /// Nettoyer reads GetMaximumDiskUsage only when this returns true.
        /// </summary>
        public bool IsMaximumDiskUsageEnable()
        {
            return m_bMaximumDiskUsage;
        }
        public void EnableMaximumDiskUsage(bool a_Val)
        {
            m_bMaximumDiskUsage = a_Val;
        }

        /// <summary>
        /// 0 makes Nettoyer delete finished sessions until the sum is 0 bytes; empty session
        /// folders then stay.
        /// </summary>
        public int GetMaximumDiskUsage()
        {
            return m_nMaximumDiskUsage;
        }
        public void SetMaximumDiskUsage(int a_Val)
        {
            m_nMaximumDiskUsage = a_Val;
        }

        public bool IsLocalModeEnable()
        {
            return m_bLocalMode;
        }
        public void SetLocalModeEnable(bool a_Val)
        {
            m_bLocalMode = a_Val;
        }

        public float GetLocalSensibilite()
        {
            return m_fLocalSensibilite;
        }
        public void SetLocalSensibilite(float a_Val)
        {
            m_fLocalSensibilite = a_Val;
        }

        /// <summary>
        /// A change takes effect at the next cleaning pass, and the old folder is then no longer
        /// cleaned.
        /// </summary>
        public string GetLocalPath()
        {
            return m_szLocalPath;
        }
        /// <summary>
        /// No check that the folder exists; Nettoyer skips cleaning while it is missing.
        /// </summary>
        public void SetLocalPath(string a_Val)
        {
            m_szLocalPath = a_Val;
        }

        public bool IsSaveLocalImageEnable()
        {
            return m_bSaveLocalImage;
        }
        public void SetSaveLocalImageEnable(bool a_Val)
        {
            m_bSaveLocalImage = a_Val;
        }

        public bool IsLocalRecordVideo()
        {
            return m_bLocalRecordVideo;
        }
        public void SetLocalRecordVideo(bool a_Val)
        {
            m_bLocalRecordVideo = a_Val;
        }

        public double GetLocalVideoTime()
        {
            return m_dLocalVideoTime;
        }
        public void SetLocalVideoTime(double a_Val)
        {
            m_dLocalVideoTime = a_Val;
        }

        public int GetLocalVideoQuality()
        {
            return m_nLocalVideoQuality;
        }
        public void SetLocalVideoQuality(int a_Val)
        {
            m_nLocalVideoQuality = a_Val;
        }

        public bool GetLocalTakeSnapshot()
        {
            return m_bLocalTakeSnapshot;
        }
        public void SetLocalTakeSnapshot(bool a_Val)
        {
            m_bLocalTakeSnapshot = a_Val;
        }

        public double GetLocalSnapshotTime()
        {
            return m_dLocalSnapshotTime;
        }
        public void SetLocalSnapshotTime(double a_Val)
        {
            m_dLocalSnapshotTime = a_Val;
        }

        public bool GetLocalTakeVideosInterval()
        {
            return m_bLocalTakeVideosInterval;
        }
        public void SetLocalTakeVideosInterval(bool a_Val)
        {
            m_bLocalTakeVideosInterval = a_Val;
        }

        public double GetLocalTakeVideosIntervalTime()
        {
            return m_dLocalTakeVideosIntervalTime;
        }
        public void SetLocalTakeVideosIntervalTime(double a_Val)
        {
            m_dLocalTakeVideosIntervalTime = a_Val;
        }

        public bool IsEmailModeEnable()
        {
            return m_bEmailMode;
        }
        public void SetEmailModeEnable(bool a_Val)
        {
            m_bEmailMode = a_Val;
        }

        public float GetEmailSensibilite()
        {
            return m_fEmailSensibilite;
        }
        public void SetEmailSensibilite(float a_Val)
        {
            m_fEmailSensibilite = a_Val;
        }

        public string GetEmailAdresse()
        {
            return m_szEmailAdresse;
        }
        public void SetEmailAdresse(string a_Val)
        {
            m_szEmailAdresse = a_Val;
        }

        public int GetEmailPort()
        {
            return m_nEmailPort;
        }
        public void SetEmailPort(int a_Val)
        {
            m_nEmailPort = a_Val;
        }

        public string GetEmailSMTP()
        {
            return m_szEmailSMTP;
        }
        public void SetEmailSMTP(string a_Val)
        {
            m_szEmailSMTP = a_Val;
        }

        public int GetEmailNbImagesToSend()
        {
            return m_nEmailNbImagesToSend;
        }
        public void SetEmailNbImagesToSend(int a_Val)
        {
            m_nEmailNbImagesToSend = a_Val;
        }

        public int GetEmailTimeBetweenNotification()
        {
            return m_nEmailTimeBetweenNotification;
        }
        public void SetEmailTimeBetweenNotification(int a_Val)
        {
            m_nEmailTimeBetweenNotification = a_Val;
        }

        public bool IsEmailUsingSSL()
        {
            return m_bEmailSSL;
        }
        public void SetEmailUsingSSL(bool a_Val)
        {
            m_bEmailSSL = a_Val;
        }

        public bool IsEmailUsingAuthentification()
        {
            return m_bEmailAuthentification;
        }
        public void EnableEmailUsingAuthentification(bool a_Val)
        {
            m_bEmailAuthentification = a_Val;
        }

        public string GetEmailUserName()
        {
            return m_szEmailUserName;
        }
        public void SetEmailUserName(string a_Val)
        {
            m_szEmailUserName = a_Val;
        }

        public string GetEmailPassword()
        {
            return m_szEmailPassword;
        }
        public void SetEmailPassword(string a_Val)
        {
            m_szEmailPassword = a_Val;
        }

        public bool IsFTPModeEnable()
        {
            return m_bFTPMode;
        }
        public void SetFTPModeEnable(bool a_Val)
        {
            m_bFTPMode = a_Val;
        }

        public string GetFTPAdresse()
        {
            return m_szFTPAdresse;
        }
        public void SetFTPAdresse(string a_Val)
        {
            m_szFTPAdresse = a_Val;
        }

        /// <summary>
        /// Returned as text; a caller has to convert it to a number.
        /// </summary>
        public string GetFTPPort()
        {
            return m_szFTPPort;
        }
        public void SetFTPPort(string a_Val)
        {
            m_szFTPPort = a_Val;
        }

        public string GetFTPUser()
        {
            return m_szFTPUser;
        }
        public void SetFTPUser(string a_Val)
        {
            m_szFTPUser = a_Val;
        }

        public string GetFTPPass()
        {
            return m_szFTPPass;
        }
        public void SetFTPPass(string a_Val)
        {
            m_szFTPPass = a_Val;
        }

        public string GetFTPRemoteFolder()
        {
            return m_szFTPRemoteFolder;
        }
        public void SetFTPRemoteFolder(string a_Val)
        {
            m_szFTPRemoteFolder = a_Val;
        }

        public bool IsFTPVideoModeEnable()
        {
            return m_bFTPVideo;
        }
        public void SetFTPVideoModeEnable(bool a_Val)
        {
            m_bFTPVideo = a_Val;
        }

        public bool IsFTPVideoReplaceFilenameEnable()
        {
            return m_bFTPVideoReplaceFilename;
        }
        public void SetFTPVideoReplaceFilenameEnable(bool a_Val)
        {
            m_bFTPVideoReplaceFilename = a_Val;
        }

        public string GetFTPVideoFilename()
        {
            return m_szFTPVideoFilename;
        }
        public void SetFTPVideoFilename(string a_Val)
        {
            m_szFTPVideoFilename = a_Val;
        }

        public bool IsFTPImageModeEnable()
        {
            return m_bFTPImage;
        }
        public void SetFTPImagesModeEnable(bool a_Val)
        {
            m_bFTPImage = a_Val;
        }

        public bool IsFTPImageReplaceFilenameEnable()
        {
            return m_bFTPImageReplaceFilename;
        }
        public void SetFTPImagesReplaceFilenameEnable(bool a_Val)
        {
            m_bFTPImageReplaceFilename = a_Val;
        }

        public string GetFTPImageFilename()
        {
            return m_szFTPImageFilename;
        }
        public void SetFTPImageFilename(string a_Val)
        {
            m_szFTPImageFilename = a_Val;
        }

        /// <summary>
        /// Named Get, not Is like the other flags, but it returns the same kind of on/off value.
        /// </summary>
        public bool GetFTPDeleteLocalAfterUpload()
        {
            return m_bFTPDeleteLocalAfterUpload;
        }
        public void SetFTPDeleteLocalAfterUpload(bool a_Val)
        {
            m_bFTPDeleteLocalAfterUpload = a_Val;
        }

        public bool IsSMSModeEnable()
        {
            return m_bSMSMode;
        }
        public void SetSMSModeEnable(bool a_Val)
        {
            m_bSMSMode = a_Val;
        }

        public float GetSMSSensibilite()
        {
            return m_fSMSSensibilite;
        }
        public void SetSMSSensibilite(float a_Val)
        {
            m_fSMSSensibilite = a_Val;
        }

        public string GetSMSProvider()
        {
            return m_szSMSProvider;
        }
        public void SetSMSProvider(string a_Val)
        {
            m_szSMSProvider = a_Val;
        }

        public string GetSMSPhone()
        {
            return m_szSMSPhone;
        }
        public void SetSMSPhone(string a_Val)
        {
            m_szSMSPhone = a_Val;
        }

        public string GetSMSSMTP()
        {
            return m_szSMSSMTP;
        }
        public void SetSMSSMTP(string a_Val)
        {
            m_szSMSSMTP = a_Val;
        }

        public int GetSMSTimeBetweenNotification()
        {
            return m_nSMSTimeBetweenNotification;
        }
        public void SetSMSTimeBetweenNotification(int a_Val)
        {
            m_nSMSTimeBetweenNotification = a_Val;
        }

        public bool IsSoundModeEnable()
        {
            return m_bSoundMode;
        }
        public void SetSoundModeEnable(bool a_Val)
        {
            m_bSoundMode = a_Val;
        }

        public float GetSoundSensibilite()
        {
            return m_fSoundSensibilite;
        }
        public void SetSoundSensibilite(float a_Val)
        {
            m_fSoundSensibilite = a_Val;
        }

        public string GetSoundFilename()
        {
            return m_szSoundFilename;
        }
        public void SetSoundFilename(string a_Val)
        {
            m_szSoundFilename = a_Val;
        }

        public double GetSoundPlayTime()
        {
            return m_dSoundPlayTime;
        }
        public void SetSoundPlayTime(double a_Val)
        {
            m_dSoundPlayTime = a_Val;
        }

        /// <summary>
        /// Only stores the flag; the schedule list itself is kept even while it is false.
        /// </summary>
        public bool IsSchedulerEnable()
        {
            return m_bScheduler;
        }
        public void SetSchedulerEnable(bool a_Val)
        {
            m_bScheduler = a_Val;
        }

        public bool IsMonitoringCamerasOnlineEnable()
        {
            return m_bMonitoringCamerasOnline;
        }
        public void EnableMonitoringCamerasOnline(bool a_Val)
        {
            m_bMonitoringCamerasOnline = a_Val;
        }

        public string GetMonitoringCamerasOnlineUser()
        {
            return m_szMonitoringCamerasOnlineUser;
        }
        public void SetMonitoringCamerasOnlineUser(string a_Val)
        {
            m_szMonitoringCamerasOnlineUser = a_Val;
        }

        public string GetMonitoringCamerasOnlinePass()
        {
            return m_szMonitoringCamerasOnlinePass;
        }
        /// <summary>
        /// Stored as plain text in this object, as the FTP and e-mail passwords are.
        /// </summary>
        public void SetMonitoringCamerasOnlinePass(string a_Val)
        {
            m_szMonitoringCamerasOnlinePass = a_Val;
        }
    }
}
