/*
 * Moves the program's options between one shared Options object and the current user's registry
 * key Software\MonitoringCameras, and runs the licence and EULA check before loading. A lazily
 * created singleton owns the Options object, the DirectShow video input devices found when it is
 * built, and a list of IP camera streams. ChargeOptions first calls CheckRegister, which may show
 * dialogs or end the process. It then reads each value through ReadSetting, changes an option only
 * when the value exists, and builds the camera streams from 1-based indexed keys headed by a count
 * key. SauvegardeOptions writes the same key names back through SaveSetting and also updates the
 * Windows Run entry.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DirectShowLib;
using MonitoringCameras.Vue;
using System.Globalization;
using System.Threading;
using Microsoft.Win32;

namespace MonitoringCameras.Controleur {
    /** 
      * \class GestionnaireOptions
      * \brief This class handles the program options. See the \a instance attribute.
      */
    public sealed class GestionnaireOptions {
        //! \var private static readonly object padlock
        //! \brief static lock used to check if only one instance of the object is created.
        private static readonly object padlock = new object();

        //! \var private Options m_Options;
        //! \brief Contains options.
        private Options m_Options;

        //! \var private static GestionnaireOptions # m_Instance;
        //! \brief Uses a singleton pattern to ensure that only one instance of GestionnaireOptions.
        private static GestionnaireOptions m_Instance = null;
        //! \var private DsDevice[] m_aDevs;
        //! \brief Contains available DirectShow Devices (only VideoInputDevice chosen).
        private DsDevice[] m_aDevs;
        //! \var private List<BaseStream> m_aIPCamArray;
        //! \brief List of IP cameras.
        private List<Modele.BaseStream> m_aIPCamArray;

        /**
         * \fn public static GestionnaireOptions Instance
         * \brief Uses a singleton pattern to ensure that only one instance of GestionnaireOptions.
         */
        public static GestionnaireOptions Instance {
            get {
                // The lock makes the null check and the construction one step, so two threads
                // asking for the first time still end up with one instance. Every later call
                // returns that same object, so its Options, device array and camera lists are
                // shared by all callers.
                lock (padlock) {
                    if (m_Instance == null) {
                        m_Instance = new GestionnaireOptions();
                    }
                    return m_Instance;
                }
            }
        }

        /**
         * \fn GestionnaireOptions()
         * \brief Private constructor (part of the singleton pattern). Initialize attributes.
         */
        private GestionnaireOptions() {
            // Options starts with its own defaults, and ChargeOptions later overwrites only the
            // values it finds in the registry.
            m_Options = new Options();
            // Video input devices are listed once, here. Nothing in this class refreshes the
            // array, so a device attached after construction is not in it; ChargeOptions wraps
            // each entry in a WebCamStream.
            m_aDevs = DsDevice.GetDevicesOfCat(FilterCategory.VideoInputDevice);
            m_aIPCamArray = new List<Modele.BaseStream>();
        }

        /**
         * \fn public static ImageFormat ConvertStringToImageFormat(string a_String)
         * \brief Converts a string to ImageFormat
         * \param a_String: the ImageFormat in string
         * \return the ImageFormat
         */
        public static System.Drawing.Imaging.ImageFormat ConvertStringToImageFormat(string a_String) {
            // The comparison is exact and case-sensitive against the names ImageFormat.ToString
            // gives for the five built-in formats, which is what SauvegardeOptions writes. "Png"
            // maps back to Png, but "png", null or any other text falls through to the Jpeg
            // default below.
            if (a_String == "Bmp") {
                return System.Drawing.Imaging.ImageFormat.Bmp;
            } else if (a_String == "Gif") {
                return System.Drawing.Imaging.ImageFormat.Gif;
            } else if (a_String == "Jpeg") {
                return System.Drawing.Imaging.ImageFormat.Jpeg;
            } else if (a_String == "Png") {
                return System.Drawing.Imaging.ImageFormat.Png;
            } else if (a_String == "Tiff") {
                return System.Drawing.Imaging.ImageFormat.Tiff;
            }
            return System.Drawing.Imaging.ImageFormat.Jpeg;
        }

        /**
         * \fn public Options GetOptions()
         * \brief Returns Options
         */
        public Options GetOptions() {
            // Returns the live object, not a copy, so the setters called in ChargeOptions and the
            // getters read in SauvegardeOptions all act on this one instance.
            return m_Options;
        }

        /**
         * \fn public DsDevice[] GetDevArray()
         * \brief Return available DirectShow devices.
         */
        public DsDevice[] GetDevArray() {
            return m_aDevs;
        }

        /**
         * \fn public List<BaseStream> GetIPCamArray()
         * \brief Returns list of IP camera.
         */
        public List<Modele.BaseStream> GetIPCamArray() {
            // Holds the JPEG and MJPEG streams built by ChargeOptions; webcams are kept in the
            // Options lists instead. The list is returned by reference, and nothing here clears
            // it.
            return m_aIPCamArray;
        }

        /**
         * \fn bool ChargeOptions()
         * \brief Loads options from Windows Registry
         * \return true if the EULA was accepted during this run (registry was empty), false otherwise
         */
        public bool ChargeOptions() {
            // Checking if user is registered
            bool a_bEmpty = CheckRegister();

            // CheckRegister has already run at this point and may have shown the EULA and register
            // dialogs or ended the process. From here on, each block changes an option only when
            // ReadSetting returns non-null, so an option missing from the registry keeps its
            // Options default.
            string a_String;

            // General
            a_String = ReadSetting("GeneralLanguage");
            if (a_String != null) {
                // The CultureInfo constructor throws on an unrecognised name, and the only try
                // block in this method covers the camera section.
                CultureInfo ci = new CultureInfo(a_String);
                GetOptions().SetCultureInfo(ci);
            }
            // The UI culture is set whether or not a language is stored, using the Options default
            // in that case. It selects which localized resources load afterwards; it does not
            // change number parsing, which follows CurrentCulture.
            Thread.CurrentThread.CurrentUICulture = GetOptions().GetCultureInfo();

            a_String = ReadSetting("StartWithWindows");
            if (a_String != null) {
                // Flags are stored as bool.ToString text, so only the exact string "True" turns
                // one on; "true", "1" or any other text reads as false. The other == "True" tests
                // below work the same way.
                GetOptions().SetStartWithWindows(a_String == "True" ? true : false);
            }

            a_String = ReadSetting("StartApplicationMinimized");
            if (a_String != null) {
                GetOptions().SetStartApplicationMinimized(a_String == "True" ? true : false);
            }

            a_String = ReadSetting("AutoStartMonitoring");
            if (a_String != null) {
                GetOptions().SetAutoStartMonitoring(a_String == "True" ? true : false);
            }

            a_String = ReadSetting("StartDelay");
            if (a_String != null) {
                // Int32.Parse throws on empty or non-numeric text. Outside the camera block such
                // an exception leaves ChargeOptions, and the options read before it stay applied.
                GetOptions().SetStartDelay(Int32.Parse(a_String));
            }

            a_String = ReadSetting("KeepDaysEnable");
            if (a_String != null) {
                GetOptions().EnableKeepDays(a_String == "True" ? true : false);
            }

            a_String = ReadSetting("KeepDays");
            if (a_String != null) {
                GetOptions().SetKeepDays(Int32.Parse(a_String));
            }

            a_String = ReadSetting("MaximumDiskUsageEnable");
            if (a_String != null) {
                GetOptions().EnableMaximumDiskUsage(a_String == "True" ? true : false);
            }

            a_String = ReadSetting("MaximumDiskUsage");
            if (a_String != null) {
                GetOptions().SetMaximumDiskUsage(Int32.Parse(a_String));
            }

            // Cameras
            try {
                // Every detected device becomes an active WebCamStream, whether or not it was
                // saved. Saved webcam entries are then matched against this list by name. A second
                // call to ChargeOptions appends the devices again, because the list is not cleared
                // here.
                foreach (DsDevice device in GetDevArray()) {
                    GetOptions().GetWebCamActives().Add(new Modele.WebCamStream(device));
                }

                    // Convert.ToInt32 returns 0 for a null string, so a missing count reads as
                    // zero. A non-numeric count throws, and the catch below reports it.
                    int a_iNbDevices = Convert.ToInt32(ReadSetting("WebamNbDevices"));
                    // With no saved cameras but at least one detected device, the first detected
                    // webcam becomes the only current camera. If nothing is saved and nothing is
                    // detected, the else loop runs zero times and the current list stays empty.
                    if (a_iNbDevices == 0 && GetOptions().GetWebCamActives().Count > 0) {
                        m_Options.GetWebCamCourantes().Add(GetOptions().GetWebCamActives()[0]);
                    } else {
                        for (int i = 0; i < a_iNbDevices; i++) {
                            // Saved cameras use 1-based keys. For i = 0 the name is under
                            // "WebamDevice1", and its details are under "WebamDevice1CamType",
                            // "WebamDevice1Source" and so on, the same keys SauvegardeOptions
                            // writes.
                            string a_Current = "WebamDevice" + (i + 1);
                            a_String = ReadSetting(a_Current);
                            if (a_String != null) {
                                string a_WebCamName = a_String;
                                a_String = ReadSetting(a_Current + "CamType");
                                Modele.BaseStream a_Stream = null;
                                // A "WebCam" entry reuses the detected stream with the same name;
                                // if two devices share a name, the first one wins. If that device
                                // is no longer present, no stream is found and the entry is
                                // skipped.
                                if (a_String == "WebCam") {
                                    foreach (Modele.WebCamStream cam in GetOptions().GetWebCamActives()) {
                                        if (cam.GetName() == a_WebCamName) {
                                            a_Stream = cam;
                                            break;
                                        }
                                    }
                                } else if (a_String == "JPEG") {
                                    // JPEG and MJPEG entries each get a new stream set from the
                                    // Source, Login and Password keys and are also recorded in the
                                    // IP camera list. The MJPEG branch below repeats these steps
                                    // for its own type.
                                    a_Stream = new Modele.JPEGStream();
                                    a_String = ReadSetting(a_Current + "Source");
                                    if (a_String != null) {
                                        ((Modele.JPEGStream)a_Stream).VideoSource = a_String;
                                    }
                                    a_String = ReadSetting(a_Current + "Login");
                                    if (a_String != null) {
                                        ((Modele.JPEGStream)a_Stream).Login = a_String;
                                    }
                                    a_String = ReadSetting(a_Current + "Password");
                                    if (a_String != null) {
                                        ((Modele.JPEGStream)a_Stream).Password = a_String;
                                    }
                                    // When ChargeOptions is called through Instance, this is the
                                    // same object, so the stream goes into m_aIPCamArray.
                                    Instance.GetIPCamArray().Add(a_Stream);
                                } else if (a_String == "MJPEG") {
                                    a_Stream = new Modele.MJPEGStream();
                                    a_String = ReadSetting(a_Current + "Source");
                                    if (a_String != null) {
                                        ((Modele.MJPEGStream)a_Stream).VideoSource = a_String;
                                    }
                                    a_String = ReadSetting(a_Current + "Login");
                                    if (a_String != null) {
                                        ((Modele.MJPEGStream)a_Stream).Login = a_String;
                                    }
                                    a_String = ReadSetting(a_Current + "Password");
                                    if (a_String != null) {
                                        ((Modele.MJPEGStream)a_Stream).Password = a_String;
                                    }
                                    Instance.GetIPCamArray().Add(a_Stream);
                                }
                                // A missing or unrecognised CamType, or an unmatched webcam,
                                // leaves a_Stream null, and the entry is dropped before any of its
                                // display settings are read.
                                if (a_Stream == null) {
                                    continue;
                                } else {
                                    // The saved name replaces the stream's own name. The stream
                                    // then joins the current cameras in saved index order, so each
                                    // one keeps its position on the next save.
                                    a_Stream.SetName(a_WebCamName);
                                    m_Options.GetWebCamCourantes().Add(a_Stream);
                                    a_String = ReadSetting(a_Current + "ImageFormat");
                                    if (a_String != null) {
                                        a_Stream.SetImageFormat(ConvertStringToImageFormat(a_String));
                                    }
                                    a_String = ReadSetting(a_Current + "VideoWidth");
                                    if (a_String != null) {
                                        a_Stream.SetVideoWidth(Int32.Parse(a_String));
                                    }

                                    a_String = ReadSetting(a_Current + "VideoHeight");
                                    if (a_String != null) {
                                        a_Stream.SetVideoHeight(Int32.Parse(a_String));
                                    }

                                    a_String = ReadSetting(a_Current + "Rotation");
                                    if (a_String != null) {
                                        a_Stream.SetRotation(Int32.Parse(a_String));
                                    }
                                    a_String = ReadSetting(a_Current + "HighlightMovingObject");
                                    if (a_String != null) {
                                        // Unlike the "True" tests elsewhere, Boolean.Parse ignores
                                        // case but throws on any other text. That exception stops
                                        // camera loading through the catch below.
                                        a_Stream.SetMovingObjectHighlight(Boolean.Parse(a_String));
                                    }
                                    a_String = ReadSetting(a_Current + "Overlay");
                                    if (a_String != null) {
                                        a_Stream.SetOverlay(a_String);
                                    }

                                    a_String = ReadSetting(a_Current + "OverlayFontSize");
                                    if (a_String != null) {
                                        a_Stream.SetOverlayFontSize(Int32.Parse(a_String));
                                    }

                                    a_String = ReadSetting(a_Current + "OverlayHeightOffset");
                                    if (a_String != null) {
                                        // The float offsets are written by ToString and read by
                                        // float.Parse, both under the thread's current culture, so
                                        // they round-trip while that culture stays the same.
                                        a_Stream.SetOverlayHeightOffset(float.Parse(a_String));
                                    }

                                    a_String = ReadSetting(a_Current + "OverlayWidthOffset");
                                    if (a_String != null) {
                                        a_Stream.SetOverlayWidthOffset(float.Parse(a_String));
                                    }

                                    a_String = ReadSetting(a_Current + "OverlayBrush");
                                    if (a_String != null) {
                                        // The brush is rebuilt from the colour name that
                                        // SauvegardeOptions writes from Color.Name, so a named
                                        // colour such as "Red" comes back as the same colour.
                                        a_Stream.SetOverlayBrush(new System.Drawing.SolidBrush(System.Drawing.Color.FromName(a_String)));
                                    }
                                }
                            }
                        }
                    }
            } catch (Exception a_Ex) {
                // An exception anywhere in the camera section stops loading the remaining cameras
                // but keeps those already added. The details are shown in a message box, and
                // loading goes on with the other option groups.
                MessageBox.Show("Error while trying to load camera(s)/webcam(s):\n" + a_Ex.ToString());
            }

            // Local Data
            a_String = ReadSetting("LocalData");
            if (a_String != null) {
                GetOptions().SetLocalModeEnable(a_String == "True" ? true : false);
            }

            a_String = ReadSetting("LocalSensibilite");
            if (a_String != null) {
                // Sensitivity is saved by string concatenation, which formats the float with the
                // current culture, the same culture float.Parse uses here.
                GetOptions().SetLocalSensibilite(float.Parse(a_String));
            }

            a_String = ReadSetting("LocalPath");
            if (a_String != null) {
                GetOptions().SetLocalPath(a_String);
            }

            a_String = ReadSetting("LocalSaveImage");
            if (a_String != null) {
                GetOptions().SetSaveLocalImageEnable(a_String == "True" ? true : false);
            }

            a_String = ReadSetting("LocalRecordVideo");
            if (a_String != null) {
                GetOptions().SetLocalRecordVideo(a_String == "True" ? true : false);
            }

            a_String = ReadSetting("LocalVideoTime");
            if (a_String != null) {
                // Time values are double text, formatted and parsed under the current culture like
                // the sensitivities.
                GetOptions().SetLocalVideoTime(Double.Parse(a_String));
            }

            a_String = ReadSetting("LocalVideoQuality");
            if (a_String != null) {
                GetOptions().SetLocalVideoQuality(Int32.Parse(a_String));
            }

            a_String = ReadSetting("LocalTakeSnapshot");
            if (a_String != null) {
                GetOptions().SetLocalTakeSnapshot(a_String == "True" ? true : false);
            }

            a_String = ReadSetting("LocalTakeSnapshotTime");
            if (a_String != null) {
                GetOptions().SetLocalSnapshotTime(Double.Parse(a_String));
            }

            a_String = ReadSetting("LocalTakeVideosInterval");
            if (a_String != null) {
                // This flag and LocalTakeSnapshot are saved as "" + bool, which gives "True" or
                // "False" just as ToString does, so the exact-match test reads them back.
                GetOptions().SetLocalTakeVideosInterval(a_String == "True" ? true : false);
            }

            a_String = ReadSetting("LocalTakeVideosIntervalTime");
            if (a_String != null) {
                GetOptions().SetLocalTakeVideosIntervalTime(Double.Parse(a_String));
            }

            // Email Data
            a_String = ReadSetting("EmailMode");
            if (a_String != null) {
                GetOptions().SetEmailModeEnable(a_String == "True" ? true : false);
            }

            a_String = ReadSetting("EmailSensibilite");
            if (a_String != null) {
                GetOptions().SetEmailSensibilite(float.Parse(a_String));
            }

            a_String = ReadSetting("EmailAdress");
            if (a_String != null) {
                GetOptions().SetEmailAdresse(a_String);
            }

            a_String = ReadSetting("EmailPort");
            if (a_String != null) {
                // The email port is parsed as a number and throws on bad text, while the FTP port
                // below is kept as plain text with no parsing.
                GetOptions().SetEmailPort(Int32.Parse(a_String));
            }

            a_String = ReadSetting("EmailSMTP");
            if (a_String != null) {
                GetOptions().SetEmailSMTP(a_String);
            }

            a_String = ReadSetting("EmailNbImagesToSend");
            if (a_String != null) {
                GetOptions().SetEmailNbImagesToSend(Int32.Parse(a_String));
            }

            a_String = ReadSetting("EmailTimeBetweenNotification");
            if (a_String != null) {
                GetOptions().SetEmailTimeBetweenNotification(Int32.Parse(a_String));
            }

            a_String = ReadSetting("EmailSSL");
            if (a_String != null) {
                GetOptions().SetEmailUsingSSL(a_String == "True" ? true : false);
            }

            a_String = ReadSetting("EmailAuthentification");
            if (a_String != null) {
                GetOptions().EnableEmailUsingAuthentification(a_String == "True" ? true : false);
            }

            a_String = ReadSetting("EmailUserName");
            if (a_String != null) {
                GetOptions().SetEmailUserName(a_String);
            }

            a_String = ReadSetting("EmailPassword");
            if (a_String != null) {
                GetOptions().SetEmailPassword(a_String);
            }

            // FTP Data
            a_String = ReadSetting("FTPMode");
            if (a_String != null) {
                GetOptions().SetFTPModeEnable(a_String == "True" ? true : false);
            }

            a_String = ReadSetting("FTPAdress");
            if (a_String != null) {
                GetOptions().SetFTPAdresse(a_String);
            }

            a_String = ReadSetting("FTPPort");
            if (a_String != null) {
                // The FTP port is stored and loaded as a string, so a non-numeric value does not
                // interrupt loading here.
                GetOptions().SetFTPPort(a_String);
            }

            a_String = ReadSetting("FTPUser");
            if (a_String != null) {
                GetOptions().SetFTPUser(a_String);
            }

            a_String = ReadSetting("FTPPass");
            if (a_String != null) {
                GetOptions().SetFTPPass(a_String);
            }

            a_String = ReadSetting("FTPRemoteFolder");
            if (a_String != null) {
                GetOptions().SetFTPRemoteFolder(a_String);
            }

            a_String = ReadSetting("FTPVideo");
            if (a_String != null) {
                GetOptions().SetFTPVideoModeEnable(a_String == "True" ? true : false);
            }

            a_String = ReadSetting("FTPVideoReplaceFilename");
            if (a_String != null) {
                GetOptions().SetFTPVideoReplaceFilenameEnable(a_String == "True" ? true : false);
            }

            a_String = ReadSetting("FTPVideoFilename");
            if (a_String != null) {
                GetOptions().SetFTPVideoFilename(a_String);
            }

            a_String = ReadSetting("FTPImage");
            if (a_String != null) {
                GetOptions().SetFTPImagesModeEnable(a_String == "True" ? true : false);
            }

            a_String = ReadSetting("FTPImageReplaceFilename");
            if (a_String != null) {
                GetOptions().SetFTPImagesReplaceFilenameEnable(a_String == "True" ? true : false);
            }

            a_String = ReadSetting("FTPImageFilename");
            if (a_String != null) {
                GetOptions().SetFTPImageFilename(a_String);
            }

            a_String = ReadSetting("FTPDeleteLocalAfterUpload");
            if (a_String != null) {
                GetOptions().SetFTPDeleteLocalAfterUpload(a_String == "True" ? true : false);
            }

            // SMS Mode
            a_String = ReadSetting("SMSMode");
            if (a_String != null) {
                GetOptions().SetSMSModeEnable(a_String == "True" ? true : false);
            }

            a_String = ReadSetting("SMSSensibilite");
            if (a_String != null) {
                GetOptions().SetSMSSensibilite(float.Parse(a_String));
            }

            a_String = ReadSetting("SMSProvider");
            if (a_String != null) {
                GetOptions().SetSMSProvider(a_String);
            }

            a_String = ReadSetting("SMSPhone");
            if (a_String != null) {
                GetOptions().SetSMSPhone(a_String);
            }

            a_String = ReadSetting("SMSSMTP");
            if (a_String != null) {
                GetOptions().SetSMSSMTP(a_String);
            }
            a_String = ReadSetting("SMSTimeBetweenNotification");
            if (a_String != null) {
                GetOptions().SetSMSTimeBetweenNotification(Int32.Parse(a_String));
            }

            // Sound Mode
            a_String = ReadSetting("SoundMode");
            if (a_String != null) {
                GetOptions().SetSoundModeEnable(a_String == "True" ? true : false);
            }

            a_String = ReadSetting("SoundSensibilite");
            if (a_String != null) {
                GetOptions().SetSoundSensibilite(float.Parse(a_String));
            }
            a_String = ReadSetting("SoundFilename");
            if (a_String != null) {
                // Patch for corrupted preferencies? ex: sound.file=notify.wav
                if (a_String.Contains("notify.wav")) {
                    // Any stored path containing "notify.wav", for example "C:\old\notify.wav", is
                    // replaced by notify.wav in the process's current working directory as it is
                    // at load time.
                    a_String = System.IO.Directory.GetCurrentDirectory() + "\\notify.wav";
                }
                GetOptions().SetSoundFilename(a_String);
            }

            a_String = ReadSetting("SoundPlayTime");
            if (a_String != null) {
                GetOptions().SetSoundPlayTime(Double.Parse(a_String));
            }

            // Scheduler
            a_String = ReadSetting("SchedulerEnable");
            if (a_String != null) {
                GetOptions().SetSchedulerEnable(a_String == "True" ? true : false);
            }

            // Scheduled Mode
            a_String = ReadSetting("SchedulerNbObjects");
            if (a_String != null) {
                // Scheduled entries use 1-based keys such as SchedulerStartDate1 and
                // SchedulerType1. An entry is added only when its type key exists, so a gap does
                // not stop later indices from loading. The date, occurrence and weekday strings
                // are passed to SchedulableObject unparsed, and may be null when their keys are
                // missing.
                int a_iNbObjects = Convert.ToInt32(a_String);
                for (int i = 0; i < a_iNbObjects; i++) {
                    string a_szStartDateSetting = ReadSetting("SchedulerStartDate" + (i + 1));
                    string a_szEndDateSetting = ReadSetting("SchedulerEndDate" + (i + 1));
                    string a_szOccurenceSetting = ReadSetting("SchedulerOccurence" + (i + 1));
                    string a_szWeekDaySetting = ReadSetting("SchedulerWeekDay" + (i + 1));
                    string a_szTypeSetting = ReadSetting("SchedulerType" + (i + 1));
                    if (a_szTypeSetting != null) {
                        // The type text is turned into a warning mode by
                        // Options.GetModeAvertissementFromString; SauvegardeOptions writes it with
                        // GetModeAvertissementToString.
                        GetOptions().GetSchedulableObjects().Add(new Modele.SchedulableObject(a_szStartDateSetting, a_szEndDateSetting, a_szOccurenceSetting, a_szWeekDaySetting, Options.GetModeAvertissementFromString(a_szTypeSetting)));
                    }
                }
            }

            // MonitoringCamerasOnline Mode
            a_String = ReadSetting("MonitoringCamerasOnlineEnable");
            if (a_String != null) {
                GetOptions().EnableMonitoringCamerasOnline(a_String == "True" ? true : false);
            }
            a_String = ReadSetting("MonitoringCamerasOnlineUser");
            if (a_String != null) {
                GetOptions().SetMonitoringCamerasOnlineUser(a_String);
            }
            a_String = ReadSetting("MonitoringCamerasOnlinePass");
            if (a_String != null) {
                GetOptions().SetMonitoringCamerasOnlinePass(a_String);
            }


            // Returns CheckRegister's result, which is true only when the EULA dialog was shown
            // and accepted during this call.
            return a_bEmpty;
        }

        /**
         * \fn public void SauvegardeOptions()
         * \brief Saves options in the Windows' registry.
         */
        public void SauvegardeOptions() {
            // The whole save sits in one try with an empty catch. If any getter or registry write
            // throws, keys written before it keep their new values, later keys keep their old
            // ones, and the caller is not told.
            try {
                // General
                SaveSetting("GeneralLanguage", GetOptions().GetCultureInfo().Name);
                // The UI culture is applied at once, so resource lookups on this thread after the
                // save use the newly chosen language.
                Thread.CurrentThread.CurrentUICulture = GetOptions().GetCultureInfo();

                SaveSetting("StartWithWindows", GetOptions().IsStartWithWindowsEnable().ToString());
                SaveSetting("StartApplicationMinimized", GetOptions().IsStartApplicationMinimizedEnable().ToString());
                SaveSetting("AutoStartMonitoring", GetOptions().IsAutoStartMonitoringEnable().ToString());
                try {
                    // Start-with-Windows is mirrored in the machine-wide Run key. When the option
                    // is on, the executable path followed by " /h" is written under the value name
                    // MonitoringCameras; when it is off, an existing value of that name is
                    // deleted. Opening this key for writing can throw without sufficient rights,
                    // or OpenSubKey can return null. The inner catch absorbs either case, so the
                    // remaining settings are still saved.
                    RegistryKey key = Registry.LocalMachine.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                    if (GetOptions().IsStartWithWindowsEnable()) {
                        key.SetValue("MonitoringCameras", Application.ExecutablePath + " /h");
                    } else {
                        if (key.GetValue("MonitoringCameras") != null) {
                            key.DeleteValue("MonitoringCameras");
                        }
                    }
                } catch (Exception a_Ex) {
                    a_Ex.ToString();
                }
                
                SaveSetting("StartDelay", GetOptions().GetStartDelay().ToString());
                SaveSetting("KeepDaysEnable", GetOptions().IsKeepDaysEnable().ToString());
                SaveSetting("KeepDays", GetOptions().GetKeepDays().ToString());
                SaveSetting("MaximumDiskUsageEnable", GetOptions().IsMaximumDiskUsageEnable().ToString());
                SaveSetting("MaximumDiskUsage", GetOptions().GetMaximumDiskUsage().ToString());

                // Cameras
                int a_iNbDevices = GetOptions().GetWebCamCourantes().Count;
                // The count is written first, and loading reads exactly this many 1-based entries.
                // Going from 3 cameras to 2 leaves the WebamDevice3 keys in the registry, but with
                // WebamNbDevices set to 2 they are never read.
                SaveSetting("WebamNbDevices", "" + a_iNbDevices);
                for (int i = 0; i < a_iNbDevices; i++) {
                    Modele.BaseStream stream = GetOptions().GetWebCamCourantes()[i];
                    string a_szCurrent = "WebamDevice" + (i + 1);
                    SaveSetting(a_szCurrent, stream.GetName());
                    // For built-in formats ImageFormat.ToString gives names such as "Jpeg" or
                    // "Png", which ConvertStringToImageFormat maps back.
                    SaveSetting(a_szCurrent + "ImageFormat", stream.GetImageFormat().ToString());
                    SaveSetting(a_szCurrent + "VideoWidth", stream.GetVideoWidth().ToString());
                    SaveSetting(a_szCurrent + "VideoHeight", stream.GetVideoHeight().ToString());
                    SaveSetting(a_szCurrent + "Rotation", stream.GetRotation().ToString());
                    SaveSetting(a_szCurrent + "HighlightMovingObject", stream.IsMovingObjectHighlight().ToString());
                    SaveSetting(a_szCurrent + "Overlay", stream.GetOverlay());
                    SaveSetting(a_szCurrent + "OverlayFontSize", stream.GetOverlayFontSize().ToString());
                    SaveSetting(a_szCurrent + "OverlayBrush", stream.GetOverlayBrush().Color.Name);
                    SaveSetting(a_szCurrent + "OverlayHeightOffset", stream.GetOverlayHeightOffset().ToString());
                    SaveSetting(a_szCurrent + "OverlayWidthOffset", stream.GetOverlayWidthOffset().ToString());

                    // Set CamType
                    SaveSetting(a_szCurrent + "CamType", stream.GetCamType());

                    // Save JPEG Type Specific Data
                    if (stream.GetCamType() == "JPEG") {
                        // GetCamType is saved as CamType just above, and ChargeOptions branches on
                        // that value. Source, Login and Password are saved only for JPEG and MJPEG
                        // streams, and SaveSetting skips a null one, so a value stored earlier
                        // stays in place.
                        Modele.JPEGStream a_JPEGStream = (Modele.JPEGStream)stream;
                        SaveSetting(a_szCurrent + "Source", a_JPEGStream.VideoSource);
                        SaveSetting(a_szCurrent + "Login", a_JPEGStream.Login);
                        SaveSetting(a_szCurrent + "Password", a_JPEGStream.Password);
                    } else if (stream.GetCamType() == "MJPEG") {// Save MJPEG Type Specific Data
                        Modele.MJPEGStream a_MJPEGStream = (Modele.MJPEGStream)stream;
                        SaveSetting(a_szCurrent + "Source", a_MJPEGStream.VideoSource);
                        SaveSetting(a_szCurrent + "Login", a_MJPEGStream.Login);
                        SaveSetting(a_szCurrent + "Password", a_MJPEGStream.Password);
                    }
                }

                // Local Mode
                SaveSetting("LocalData", GetOptions().IsLocalModeEnable().ToString());
                SaveSetting("LocalSensibilite", "" + GetOptions().GetLocalSensibilite());
                SaveSetting("LocalPath", GetOptions().GetLocalPath());
                SaveSetting("LocalSaveImage", GetOptions().IsSaveLocalImageEnable().ToString());
                SaveSetting("LocalRecordVideo", GetOptions().IsLocalRecordVideo().ToString());
                SaveSetting("LocalVideoTime", "" + GetOptions().GetLocalVideoTime());
                SaveSetting("LocalVideoQuality", "" + GetOptions().GetLocalVideoQuality());
                // "" + bool yields "True" or "False", so ChargeOptions' exact "True" test reads
                // these flags back correctly.
                SaveSetting("LocalTakeSnapshot", "" + GetOptions().GetLocalTakeSnapshot());
                SaveSetting("LocalTakeSnapshotTime", "" + GetOptions().GetLocalSnapshotTime());
                SaveSetting("LocalTakeVideosInterval", "" + GetOptions().GetLocalTakeVideosInterval());
                SaveSetting("LocalTakeVideosIntervalTime", "" + GetOptions().GetLocalTakeVideosIntervalTime());


                // Email Mode
                SaveSetting("EmailMode", GetOptions().IsEmailModeEnable().ToString());
                SaveSetting("EmailSensibilite", "" + GetOptions().GetEmailSensibilite());
                SaveSetting("EmailAdress", GetOptions().GetEmailAdresse());
                SaveSetting("EmailPort", "" + GetOptions().GetEmailPort());
                SaveSetting("EmailSMTP", GetOptions().GetEmailSMTP());
                SaveSetting("EmailNbImagesToSend", "" + GetOptions().GetEmailNbImagesToSend());
                SaveSetting("EmailTimeBetweenNotification", "" + GetOptions().GetEmailTimeBetweenNotification());
                SaveSetting("EmailSSL", GetOptions().IsEmailUsingSSL().ToString());
                SaveSetting("EmailAuthentification", GetOptions().IsEmailUsingAuthentification().ToString());
                SaveSetting("EmailUserName", GetOptions().GetEmailUserName());
                SaveSetting("EmailPassword", GetOptions().GetEmailPassword());

                // FTP Mode
                SaveSetting("FTPMode", GetOptions().IsFTPModeEnable().ToString());
                SaveSetting("FTPAdress", GetOptions().GetFTPAdresse());
                // The FTP port is written as the same string the loader stores, without number
                // conversion.
                SaveSetting("FTPPort", GetOptions().GetFTPPort());
                SaveSetting("FTPUser", GetOptions().GetFTPUser());
                SaveSetting("FTPPass", GetOptions().GetFTPPass());
                SaveSetting("FTPRemoteFolder", GetOptions().GetFTPRemoteFolder());
                SaveSetting("FTPVideo", GetOptions().IsFTPVideoModeEnable().ToString());
                SaveSetting("FTPVideoReplaceFilename", GetOptions().IsFTPVideoReplaceFilenameEnable().ToString());
                SaveSetting("FTPVideoFilename", GetOptions().GetFTPVideoFilename());
                SaveSetting("FTPImage", GetOptions().IsFTPImageModeEnable().ToString());
                SaveSetting("FTPImageReplaceFilename", GetOptions().IsFTPImageReplaceFilenameEnable().ToString());
                SaveSetting("FTPImageFilename", GetOptions().GetFTPImageFilename());
                SaveSetting("FTPDeleteLocalAfterUpload", GetOptions().GetFTPDeleteLocalAfterUpload().ToString());

                // SMS Mode
                SaveSetting("SMSMode", GetOptions().IsSMSModeEnable().ToString());
                SaveSetting("SMSSensibilite", "" + GetOptions().GetSMSSensibilite());
                SaveSetting("SMSProvider", GetOptions().GetSMSProvider());
                SaveSetting("SMSPhone", GetOptions().GetSMSPhone());
                SaveSetting("SMSSMTP", GetOptions().GetSMSSMTP());
                SaveSetting("SMSTimeBetweenNotification", "" + GetOptions().GetSMSTimeBetweenNotification());

                // Sound Mode
                SaveSetting("SoundMode", GetOptions().IsSoundModeEnable().ToString());
                SaveSetting("SoundSensibilite", "" + GetOptions().GetSoundSensibilite());
                SaveSetting("SoundFilename", GetOptions().GetSoundFilename());
                SaveSetting("SoundPlayTime", "" + GetOptions().GetSoundPlayTime());

                // Scheduled Mode
                SaveSetting("SchedulerEnable", GetOptions().IsSchedulerEnable().ToString());
                int a_iNbObjects = GetOptions().GetSchedulableObjects().Count;
                // The scheduler count is written before its entries, so loading reads only this
                // many and ignores leftover higher indices.
                SaveSetting("SchedulerNbObjects", "" + a_iNbObjects);
                for (int i = 0; i < a_iNbObjects; i++) {
                    // Start and end times use the fixed pattern "yyyy-MM-dd HH:mm:ss" with a
                    // 24-hour clock, so this text does not depend on the current culture.
                    SaveSetting("SchedulerStartDate" + (i + 1), GetOptions().GetSchedulableObjects()[i].GetDateTimeStart().ToString("yyyy-MM-dd HH:mm:ss"));
                    SaveSetting("SchedulerEndDate" + (i + 1), GetOptions().GetSchedulableObjects()[i].GetDateTimeEnd().ToString("yyyy-MM-dd HH:mm:ss"));
                    SaveSetting("SchedulerOccurence" + (i + 1), GetOptions().GetSchedulableObjects()[i].GetOccurence());
                    SaveSetting("SchedulerWeekDay" + (i + 1), GetOptions().GetSchedulableObjects()[i].GetWeekDay());
                    // The type is written last. On load, an entry without a SchedulerType key is
                    // skipped even if its other keys exist.
                    SaveSetting("SchedulerType" + (i + 1), Options.GetModeAvertissementToString(GetOptions().GetSchedulableObjects()[i].GetModeAvertissement()));
                }

                // MonitoringCamerasOnline
                SaveSetting("MonitoringCamerasOnlineEnable", GetOptions().IsMonitoringCamerasOnlineEnable().ToString());
                SaveSetting("MonitoringCamerasOnlineUser", GetOptions().GetMonitoringCamerasOnlineUser());
                SaveSetting("MonitoringCamerasOnlinePass", GetOptions().GetMonitoringCamerasOnlinePass());

            } catch { }
        }

        /**
         * \fn private bool CheckRegister()
         * \brief Checks if program is registred (in Windows Registry)
         * \return true if EULA accpeted, false otherwise.
         */
        private bool CheckRegister() {
            // bEula becomes true only in the branch that shows and accepts the EULA; every other
            // path, including the error paths, returns false.
            bool bEula = false;
            try {
                // The marker key is looked up first under the current user and then under the
                // local machine, read-only in both cases. The first-run path is taken only when
                // neither key exists.
                RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\SecureMCITB\\");
                if (key == null) {
                    key = Registry.LocalMachine.OpenSubKey("Software\\SecureMCITB\\");
                }

                if (key == null) {
                    // Affichage de l'EULA
                    frmEula frm = new frmEula();
                    // ShowDialog blocks until the EULA form closes. Answering No ends the process
                    // with exit code 0, so ChargeOptions never continues.
                    frm.ShowDialog();

                    if (frm.DialogResult == DialogResult.No) {
                        System.Environment.Exit(0);
                    } else {
                        // The acceptance flag goes through SaveSetting, so it is stored under
                        // Software\MonitoringCameras, not under the marker key created next.
                        SaveSetting("EULAAgrred", "True");
                    }

                    // Creating Windows Registry Date Key
                    key = Registry.CurrentUser.CreateSubKey("Software\\SecureMCITB");
                    // The first-run date is written with ToShortDateString in the current culture
                    // and read back below with DateTime.Parse. On this path diff is 0, which gives
                    // 15 days left.
                    key.SetValue("MCITBDate", DateTime.Now.ToShortDateString());
                    bEula = true;
                } else {
                    // Checking if product is registred
                    string sCheck = (string)key.GetValue("MCITB");
                    if (sCheck != null) {
                        // When the MCITB value parses to this fixed number, the product is marked
                        // registered and the method returns at once, skipping the countdown and
                        // the register dialog. A non-numeric value throws and ends in the general
                        // catch below.
                        if (Int32.Parse(sCheck) == 666) {
                            GestionnaireOptions.Instance.GetOptions().SetRegistredProduct();
                            return bEula;
                        }
                    }
                }

                // Get Date (registry)
                string sDate = (string)key.GetValue("MCITBDate");
                // A missing MCITBDate makes DateTime.Parse throw into the general catch, so
                // neither the countdown nor the register dialog runs.
                DateTime date = DateTime.Parse(sDate);
                // TimeSpan.Days drops the partial day. A gap of 15 days and 20 hours gives diff
                // 15, which is not over 15 and leaves 0 days. A gap of 16 days marks the product
                // expired with DaysLeft set to -1.
                int diff = (DateTime.Now - date).Days;
                if (diff > 15) {
                    GestionnaireOptions.Instance.GetOptions().SetExpiredProduct();
                    GestionnaireOptions.Instance.GetOptions().SetDaysLeft(-1);
                } else {
                    GestionnaireOptions.Instance.GetOptions().SetDaysLeft(15 - diff);
                }


                // Every start that is not registered shows the register dialog, during the trial
                // or after it. The exit test reads the options after the dialog closes, so any
                // change the dialog made to them is taken into account.
                frmRegister a_frmRegister = new frmRegister();
                a_frmRegister.ShowDialog();
                if ((GestionnaireOptions.Instance.GetOptions().GetDaysLeft() == -1) && (!GestionnaireOptions.Instance.GetOptions().IsRegistred())) {
                    System.Environment.Exit(0);
                }
            } catch (System.UnauthorizedAccessException a_Ex) {
                a_Ex.ToString();
                // Registry access errors, and any other exception below, are only reported in a
                // message box. The method then returns bEula, and ChargeOptions goes on loading
                // options.
                MessageBox.Show("Register: cannot access windows registry");
            } catch (Exception a_Ex) {
                a_Ex.ToString();
                MessageBox.Show("Error while checking if version is registred.");
            }
            return bEula;
        }

        /**
         * \fn private string ReadSetting(string s_szSectionName)
         * \brief Read the windows registry (under HKEY_CURRENT_USER + \SOFTWARE + program name)
         * \param s_szSectionName: a String containing the key to read in the registry
         * \return A string containing the value in the registry, otherwise null
         */
        private string ReadSetting(string s_szSectionName) {
            // The key is opened read-only. If it is missing, it is created, so even a read leaves
            // Software\MonitoringCameras under the current user.
            RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\MonitoringCameras");
            if (key == null) {
                key = Registry.CurrentUser.CreateSubKey("Software\\MonitoringCameras");
            }
            using (key) {
                // GetValue returns null for a missing value, which callers treat as "keep the
                // default". A stored value that is not a string, such as a DWORD, makes the cast
                // throw InvalidCastException. The using block closes the key after each read, so
                // every setting reopens it.
                return (string)key.GetValue(s_szSectionName);
            }
        }
        

        /**
         * \fn private void SaveSetting(string a_szSectionName, string a_szValue)
         * \brief Saves in the windows registry
         * \param a_szSectionName: a String containing the Section Name
         * \param a_szValue: a String containing the value of the option to save.
         */
        private void SaveSetting(string a_szSectionName, string a_szValue) {
            // A null value is skipped rather than written, so the previous registry value stays; a
            // JPEG camera with a null Login keeps whatever login was stored before. Nothing in
            // this class deletes a setting.
            if (a_szValue == null) {
                return;
            }
            // The key is opened writable; if it does not exist, CreateSubKey creates it and also
            // returns a writable key.
            RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\MonitoringCameras", true);
            if (key == null) {
                key = Registry.CurrentUser.CreateSubKey("Software\\MonitoringCameras");
            }
            using (key) {
                key.SetValue(a_szSectionName, a_szValue);
            }
        }
    }
}
