/*
 * Runs the monitoring session through one shared instance. Activation creates a session folder
 * named after the start time and a log in it. After a start delay, each notification from a
 * BaseStream subject runs checks that save images, record videos, email images, send a short SMS
 * mail and play an alarm sound. When the schedule list holds entries, their warning modes choose
 * the checks; otherwise the enabled options do. CheckStop runs first each time to end videos and
 * the sound when their durations pass. Saved files can go out through an asynchronous FTP chain
 * that passes an FtpState from the request-stream step to the response step.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using MonitoringCameras.Modele;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Mail;
using MonitoringCameras.Properties;
using System.Net.Sockets;
using MonitoringCameras.Controleur;
using System.IO;
using System.Net;

namespace MonitoringCameras.Controleur
{
    public sealed class GestionnaireSurveillance : IObserver
    {
        /// <summary>
        /// Carries one upload through the asynchronous chain: UploadFile fills Request and
        /// FileName, the two callbacks read them, record the outcome in OperationException or
        /// StatusDescription, and set OperationComplete.
        /// </summary>
        public class FtpState
        {
            /// <summary>
            /// Starts unsignaled and is set when the upload ends, whether it succeeded or failed,
            /// so a holder of the state can wait for the end.
            /// </summary>
            private ManualResetEvent wait;
            private FtpWebRequest request;
            private string fileName;
            /// <summary>
            /// Stays null while the chain is healthy; the finally block in EndGetStreamCallback
            /// tests it to decide whether to go on to the response step.
            /// </summary>
            private Exception operationException = null;
            private string status;

            public FtpState()
            {
                wait = new ManualResetEvent(false);
            }

            public ManualResetEvent OperationComplete
            {
                get { return wait; }
            }

            public FtpWebRequest Request
            {
                get { return request; }
                set { request = value; }
            }

            public string FileName
            {
                get { return fileName; }
                set { fileName = value; }
            }

            public Exception OperationException
            {
                get { return operationException; }
                set { operationException = value; }
            }

            public string StatusDescription
            {
                get { return status; }
                set { status = value; }
            }
        }

        /// <summary>
        /// Lets Log hand itself to Control.BeginInvoke when it is called from a thread other than
        /// the list box's.
        /// </summary>
        public delegate void LogDelegate(string a_szLog);

        /// <summary>
        /// Each alert timestamp starts at DateTime.MinValue, so the first minimum-gap test against
        /// it passes at once.
        /// </summary>
        private DateTime m_StartTime;
        private DateTime m_LastEmailTime;
        private DateTime m_LastFTPTime;
        private DateTime m_LastSMSTime;
        private DateTime m_LastSoundTime;
        /// <summary>
        /// False until Notify sees the start delay elapse; while false, Notify returns before any
        /// check.
        /// </summary>
        private bool m_bMonitoringStarted;
        /// <summary>
        /// True while the looping alarm plays; it keeps CheckSon from restarting the alarm and
        /// makes CheckStop time it out.
        /// </summary>
        private bool m_bNeedToStopSound;
        /// <summary>
        /// Counts down the CheckEmail calls left before the email goes out; -1 means no email is
        /// pending.
        /// </summary>
        private int nSendEmail;

        /// <summary>
        /// Only stored and returned here; ResetValues clears it.
        /// </summary>
        private bool m_bHaveBeenScheduled;

        private Statut m_eStatut;

        public enum Statut
        {
            eInactif = 0,
            eActif = 1
        };

        /// <summary>
        /// Instance de la classe
        /// </summary>
        private static GestionnaireSurveillance m_Instance = null;

        /// <summary>
        /// Object de verrouillage du mono thread
        /// </summary>
        private static readonly object padlock = new object();

        /// <summary>
        /// Schedule entries whose warning modes pick the checks Notify runs; ResetValues swaps in
        /// an empty list, so deactivation drops every entry.
        /// </summary>
        private List<SchedulableObject> m_aSchedulableObjects;

        /// <summary>
        /// Instance unique de la classe
        /// </summary>
        public static GestionnaireSurveillance Instance
        {
            // Builds the instance on first access; the lock keeps two threads from both seeing
            // null and each creating an instance.
            get
            {
                // To make it mono thread, need to create an object for lock that we can never change
                // then use the lock here
                lock (padlock)
                {
                    if (m_Instance == null)
                    {
                        m_Instance = new GestionnaireSurveillance();
                    }
                    return m_Instance;
                }
            }
        }

        public bool GetHaveBeenScheduled()
        {
            return this.m_bHaveBeenScheduled;
        }

        public void SetHaveBeenScheduled(bool a_bHaveBeenScheduled)
        {
            this.m_bHaveBeenScheduled = a_bHaveBeenScheduled;
        }

        /// <summary>
        /// Returns the live list rather than a copy, so callers add or remove entries directly.
        /// </summary>
        public List<SchedulableObject> GetSchedulableObjects()
        {
            return this.m_aSchedulableObjects;
        }

        /// <summary>
        /// Start a Async Upload to FTP
        /// </summary>
        private void UploadFile(string a_szFileName, string a_szSourceFile)
        {
            try
            {
                // A '#' in a URI starts the fragment, so without this replacement the rest of the
                // name after it would be cut from the FTP path.
                string filename = a_szFileName.Replace("#", "-");

                // Create an FTP Request
                FtpWebRequest request = (FtpWebRequest)FtpWebRequest.Create(new Uri("ftp://" + GestionnaireOptions.Instance.GetOptions().GetFTPAdresse() + ":" + GestionnaireOptions.Instance.GetOptions().GetFTPPort() + "/" + GestionnaireOptions.Instance.GetOptions().GetFTPRemoteFolder() + "/" + filename));
                request.Credentials = new NetworkCredential(GestionnaireOptions.Instance.GetOptions().GetFTPUser(), GestionnaireOptions.Instance.GetOptions().GetFTPPass());
                // Keeping the connection open in a named group limited to one connection lets
                // later uploads reuse it and queue behind each other instead of opening new
                // connections.
                request.KeepAlive = true;
                request.ConnectionGroupName = "MonitoringCameras";
                request.ServicePoint.ConnectionLimit = 1;
                request.Method = WebRequestMethods.Ftp.UploadFile;
                request.UseBinary = true;
                // The server is given the exact size up front; if the source file is missing,
                // FileInfo.Length throws and the catch below logs it.
                request.ContentLength = new FileInfo(a_szSourceFile).Length;

                FtpState state = new FtpState();
                state.Request = request;
                state.FileName = a_szSourceFile;

                // Only starts the chain; the file is copied later in EndGetStreamCallback on a
                // thread-pool thread, so this method returns before any data is sent.
                request.BeginGetRequestStream(new AsyncCallback(EndGetStreamCallback), state);
            }
            catch (System.Exception Ex)
            {
                Log("FTP error: " + Ex.Message);
            }
        }

        /// <summary>
        /// Copies the whole file into the request stream; the finally block then starts the
        /// response step only when nothing has failed.
        /// </summary>
        private static void EndGetStreamCallback(IAsyncResult ar)
        {
            FtpState state = (FtpState)ar.AsyncState;

            Stream requestStream = null;
            FileStream fs = null;

            // End the asynchronous call to get the request stream.
            try
            {
                requestStream = state.Request.EndGetRequestStream(ar);
                // Copy the file contents to the request stream.
                const int bufferLength = 2048;
                byte[] buffer = new byte[bufferLength];
                int bytesRead = 0;
                int totalBytesRead = 0;
                fs = System.IO.File.OpenRead(state.FileName);
                // Reads up to 2048 bytes at a time until Read returns 0: a 5000-byte file takes
                // reads of 2048, 2048, 904 and a final 0, and the last zero-length Write adds
                // nothing.
                do
                {
                    bytesRead = fs.Read(buffer, 0, buffer.Length);
                    requestStream.Write(buffer, 0, bytesRead);
                    totalBytesRead += bytesRead;
                } while (bytesRead != 0);
                fs.Close();
                requestStream.Close();
            }
            catch (Exception e)
            {
                // The finally block still runs after this return; it asks for no response once the
                // stream step has failed. Abort closes the request stream and the connection.
                Instance.Log("FTP error: " + e.ToString());
                if (fs != null)
                {
                    fs.Close();
                }
                state.Request.Abort();

                // Recording the exception before the return makes the finally block skip
                // BeginGetResponse.
                state.OperationException = e;
                state.OperationComplete.Set();
                return;
            }
            finally
            {
                // Start the asynchronous operation to get the response
                if (state.OperationException == null)
                {
                    state.Request.BeginGetResponse(new AsyncCallback(EndGetResponseCallback), state);
                }
            }
        }

        /// <summary>
        /// End of the asynchronous FTP response
        /// </summary>
        private static void EndGetResponseCallback(IAsyncResult ar)
        {
            FtpState state = (FtpState)ar.AsyncState;
            FtpWebResponse response = null;

            try
            {
                // EndGetResponse throws when the transfer fails; control then goes to the catch,
                // and the delete step below is not reached.
                response = (FtpWebResponse)state.Request.EndGetResponse(ar);
                response.Close();
                state.StatusDescription = response.StatusDescription;
                // Signal the main application thread that 
                // the operation is complete.
                state.OperationComplete.Set();
                // Log posts itself to the UI thread through BeginInvoke, so it can be called from
                // this thread-pool callback.
                Instance.Log("FTP: " + state.FileName + " has been sent.");

                // The source path is handed to GestionnaireArchives only after a confirmed upload
                // and only when the delete-after-upload option is on.
                if (GestionnaireOptions.Instance.GetOptions().GetFTPDeleteLocalAfterUpload())
                {
                    GestionnaireArchives.Instance.AjoutFichierAEffacer(state.FileName);
                }
            }
            catch (Exception e)
            {
                Instance.Log("FTP error: " + e.ToString());
                state.OperationException = e;
                state.OperationComplete.Set();
            }
        }

        /// <summary>
        /// Reports on the console how the SendAsync started in CheckEmail ended; the user state is
        /// the token given to SendAsync.
        /// </summary>
        private static void SendCompletedCallback(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            string token = (string)e.UserState;

            if (e.Cancelled)
            {
                Console.WriteLine("[{0}] Send canceled.", token);
            }
            if (e.Error != null)
            {
                Console.WriteLine("[{0}] {1}", token, e.Error.ToString());
            }
            else
            {
                Console.WriteLine("Message sent.");
            }
        }

        private DateTime m_LocalCaptureTime;
        private DateTime m_LocalLastSnapshotTime;
        private DateTime m_LocalLastVideoIntervalTime;

        private DateTime m_LastFTPSendTime;

        /// <summary>
        /// Private, so that only Instance can build the object; ResetValues here already reads the
        /// options and stops capture on every current webcam.
        /// </summary>
        private GestionnaireSurveillance()
        {
            ResetValues();
            m_eStatut = Statut.eInactif;
        }

        /// <summary>
        /// Returns the session to idle: every timestamp goes to MinValue, the email countdown turns
        /// off, the flags clear, the schedule empties and every current webcam stops its video
        /// capture. The session subfolder name is left as it is.
        /// </summary>
        private void ResetValues()
        {
            m_StartTime = DateTime.MinValue;
            m_LastEmailTime = DateTime.MinValue;
            m_LastFTPTime = DateTime.MinValue;
            m_LastSMSTime = DateTime.MinValue;
            m_LastSoundTime = DateTime.MinValue;
            m_LastFTPSendTime = DateTime.MinValue;
            m_bNeedToStopSound = false;
            m_bMonitoringStarted = false;
            m_bHaveBeenScheduled = false;
            m_aSchedulableObjects = new List<SchedulableObject>();

            m_LocalCaptureTime = DateTime.MinValue;
            m_LocalLastSnapshotTime = DateTime.MinValue;
            m_LocalLastVideoIntervalTime = DateTime.MinValue;
            nSendEmail = -1;

            List<BaseStream> aWebCams = GestionnaireOptions.Instance.GetOptions().GetWebCamCourantes();
            foreach (BaseStream oWebCam in aWebCams)
            {
                oWebCam.StopVideoCapture();
            }
        }

        public Statut GetStatutCourant()
        {
            return m_eStatut;
        }

        public void SetStatutCourant(Statut a_eStatut)
        {
            m_eStatut = a_eStatut;
            // Activation order matters: the subfolder name and the folder must exist before the
            // first Log call, which writes log.txt into that folder.
            if (m_eStatut == Statut.eActif)
            {
                GetLogList().Items.Clear();
                m_StartTime = System.DateTime.Now;
                // Backdating by one interval makes the first periodic snapshot due at once: with a
                // 10 s interval and activation at 12:00:00, the last time becomes 11:59:50, so 10
                // s have already passed when checks begin.
                m_LocalLastSnapshotTime = m_StartTime.AddSeconds(-1 * GestionnaireOptions.Instance.GetOptions().GetLocalSnapshotTime());
                m_LocalLastVideoIntervalTime = m_StartTime.AddSeconds(-1 * GestionnaireOptions.Instance.GetOptions().GetLocalTakeVideosIntervalTime());
                // A start time of 14:03:09 gives a folder name ending in _14_03_09, so each
                // activation gets its own folder unless two start within the same second.
                m_szCurrentSubFolderName = (m_StartTime.ToString("yyyy-MM-dd_HH_mm_ss"));
                m_bMonitoringStarted = false;

                Directory.CreateDirectory(GetCurrentPath());

                Log("Activating");

                Log("Monitoring will start in " + GestionnaireOptions.Instance.GetOptions().GetStartDelay() + "s");
            }
            else if (m_eStatut == Statut.eInactif)
            {
                // Logged first, so the line lands in this session's log.
                Log("Desactivating");

                // Have to stop alarm here
                GestionnaireSon.Instance.StopPlay();

                // The subfolder name is not reset, so later log lines keep going to the last
                // session's folder.
                ResetValues();
            }
        }


        private string m_szCurrentSubFolderName;

        public string GetCurrentPath()
        {
            // Joined with a backslash, so the path uses Windows separators; before the first
            // activation the subfolder name is null and the path ends at the separator.
            return GestionnaireOptions.Instance.GetOptions().GetLocalPath() + "\\" + m_szCurrentSubFolderName;
        }

        public string GetCurrentSubFolderName()
        {
            return m_szCurrentSubFolderName;
        }

        public ListBox GetLogList()
        {
            return m_LogList;
        }

        public void SetLogList(ListBox a_LogList)
        {
            m_LogList = a_LogList;
        }

        private ListBox m_LogList;

        /// <summary>
        /// SetLogList must have been called first, because both branches go through GetLogList.
        /// </summary>
        public void Log(string a_szLog)
        {
            // Need to make BeginInvoke / NTT here : http://msdn.microsoft.com/en-us/library/ms171728.aspx
            // even if not executed immediatly
            if (GetLogList().InvokeRequired)
            {
                // Re-posts this same call to the UI thread and returns at once; the line is
                // written later, on that thread.
                GetLogList().BeginInvoke(new LogDelegate(Log), a_szLog);
            }
            else
            {
                // Each line is the current time in default format, then " : ", then the message;
                // it goes to the file and then to the top of the list, so the newest entry shows
                // first.
                string szInfoTmp = (System.DateTime.Now.ToString() + " : " + a_szLog);
                FileStream file;
                // Creates the file on first use; otherwise opens it in append mode so that earlier
                // lines are kept.
                if (!File.Exists(GetCurrentPath() + "\\log.txt"))
                {
                    file = File.Create(GetCurrentPath() + "\\log.txt");
                }
                else
                {
                    file = File.Open(GetCurrentPath() + "\\log.txt", FileMode.Append, FileAccess.Write);
                }
                StreamWriter sw = new StreamWriter(file);
                sw.WriteLine(szInfoTmp);
                sw.Close();

                GetLogList().Items.Insert(0, szInfoTmp);
            }
        }

        private void UpdateLogList(string a_szLog)
        {

        }

        /// <summary>
        /// Runs the checks only after the start delay has passed since activation, and only for
        /// BaseStream subjects.
        /// </summary>
        public void Notify(Subject a_Subject)
        {
            // 1 - Check if we are starting monitoring
            if (!m_bMonitoringStarted)
            {
                // With a 5 s delay and activation at 12:00:00, notifications up to 12:00:05 return
                // here; the first one after that logs the start and goes on.
                double dSeconds = (System.DateTime.Now - m_StartTime).TotalSeconds;
                double dStartDelay = GestionnaireOptions.Instance.GetOptions().GetStartDelay();
                if (dSeconds > dStartDelay)
                {
                    Log("Monitoring started!");
                    m_bMonitoringStarted = true;
                }
                else
                {
                    return;
                }
            }

            if (a_Subject is BaseStream)
            {
                BaseStream oBaseStreamTmp = a_Subject as BaseStream;

                // 1 - Check for stop before anything else
                CheckStop(oBaseStreamTmp);


                // When schedule entries exist, they replace the enabled-mode options: each entry
                // runs the check for its mode. Two entries with the same mode run that check twice
                // per notification, which for email moves the countdown two steps.
                if (GetSchedulableObjects().Count > 0)
                {
                    foreach (SchedulableObject oSchedulableObject in GetSchedulableObjects())
                    {
                        switch (oSchedulableObject.GetModeAvertissement())
                        {
                            case Options.ModeAvertissement.eEmail:
                                {
                                    CheckEmail(oBaseStreamTmp);
                                    break;
                                }

                            case Options.ModeAvertissement.eLocal:
                                {
                                    CheckLocal(oBaseStreamTmp);
                                    break;
                                }
                            case Options.ModeAvertissement.eSMS:
                                {
                                    CheckSMS(oBaseStreamTmp);
                                    break;
                                }

                            case Options.ModeAvertissement.eSound:
                                {
                                    CheckSon(oBaseStreamTmp);
                                    break;
                                }

                            default:
                                {
                                    break;
                                }
                        }
                    }
                }
                else
                {
                    // 2 - Check we have to take local snapshot
                    if (GestionnaireOptions.Instance.GetOptions().IsLocalModeEnable())
                    {
                        CheckLocal(oBaseStreamTmp);
                    }

                    // 3 - Check we have to email snapshot
                    if (GestionnaireOptions.Instance.GetOptions().IsEmailModeEnable())
                    {
                        CheckEmail(oBaseStreamTmp);
                    }

                    // 4 - Check we have to send SMS
                    if (GestionnaireOptions.Instance.GetOptions().IsSMSModeEnable())
                    {
                        CheckSMS(oBaseStreamTmp);
                    }

                    // 5 - Check we have to sound alarm
                    if (GestionnaireOptions.Instance.GetOptions().IsSoundModeEnable())
                    {
                        CheckSon(oBaseStreamTmp);
                    }

                    // 6 - Check we have to send images
                    if (GestionnaireOptions.Instance.GetOptions().IsMonitoringCamerasOnlineEnable())
                    {
                        CheckMonitoringCamerasOnline(oBaseStreamTmp);
                    }
                }
            }
        }

        /// <summary>
        /// Runs before the alert checks, so a finished video or alarm is stopped on every
        /// notification.
        /// </summary>
        public void CheckStop(BaseStream a_rBaseStream)
        {
            // Check we have to stop recording video capture
            if (a_rBaseStream.IsVideoCaptureStarted())
            {
                DateTime now = System.DateTime.Now;

                // m_LocalCaptureTime is one field shared by every stream, set whenever any stream
                // starts recording.
                double NbSecondsTmp = (now - m_LocalCaptureTime).TotalSeconds;
                if (NbSecondsTmp > GestionnaireOptions.Instance.GetOptions().GetLocalVideoTime())
                {
                    a_rBaseStream.StopRecording();
                    a_rBaseStream.StopVideoCapture();

                    {
                        if (GestionnaireOptions.Instance.GetOptions().IsFTPModeEnable() && GestionnaireOptions.Instance.GetOptions().IsFTPVideoModeEnable())
                        {
                            string szFilename = a_rBaseStream.GetFileNameOnlyVideo();

                            // The template's %CAM%, %TIME% and %DATE% are replaced; the parts are
                            // not zero-padded, so 14:03:09 gives 14h3m9s.
                            if (GestionnaireOptions.Instance.GetOptions().IsFTPVideoReplaceFilenameEnable())
                            {
                                szFilename = GestionnaireOptions.Instance.GetOptions().GetFTPVideoFilename();
                                szFilename = szFilename.Replace("%CAM%", "" + a_rBaseStream.GetWebCamID());
                                szFilename = szFilename.Replace("%TIME%", "" + now.Hour + "h" + now.Minute + "m" + now.Second + "s");
                                szFilename = szFilename.Replace("%DATE%", "" + now.Year + "-" + now.Month + "-" + now.Day);
                            }

                            // Unlike image uploads, video uploads are not held back by the 500 ms
                            // gap, but they do reset its timestamp.
                            UploadFile(szFilename, a_rBaseStream.GetCurrentVideoName());
                            m_LastFTPSendTime = System.DateTime.Now;
                        }
                    }
                }
            }

            // Check if we have to stop alarm because time is elapsed
            if (m_bNeedToStopSound)
            {
                // The play time counts from the moment CheckSon started the alarm.
                double NbSecondsTmp = (System.DateTime.Now - m_LastSoundTime).TotalSeconds;
                if (NbSecondsTmp > GestionnaireOptions.Instance.GetOptions().GetSoundPlayTime())
                {
                    GestionnaireSon.Instance.StopPlay();
                    Log("Sound alarm have been de-activated");
                    m_bNeedToStopSound = false;
                }
            }
        }

        /// <summary>
        /// Makes two separate decisions from the same time: a snapshot and a video. Each is due
        /// either on its own interval or on motion above the local sensitivity when that kind of
        /// save is enabled.
        /// </summary>
        public void CheckLocal(BaseStream a_rBaseStream)
        {
            DateTime now = System.DateTime.Now;

            {
                double nbSeconds = (now - m_LocalLastSnapshotTime).TotalSeconds;
                if ((GestionnaireOptions.Instance.GetOptions().GetLocalTakeSnapshot() && nbSeconds >= GestionnaireOptions.Instance.GetOptions().GetLocalSnapshotTime()) ||
                    (a_rBaseStream.MotionLevel > GestionnaireOptions.Instance.GetOptions().GetLocalSensibilite() && GestionnaireOptions.Instance.GetOptions().IsSaveLocalImageEnable()))
                {
                    this.SaveImage(now, a_rBaseStream);
                    // Also updated after a motion-triggered save, so any save restarts the
                    // periodic interval.
                    m_LocalLastSnapshotTime = now;
                }
            }

            {
                double nbSeconds = (now - m_LocalLastVideoIntervalTime).TotalSeconds;
                if ((GestionnaireOptions.Instance.GetOptions().GetLocalTakeVideosInterval() && nbSeconds >= GestionnaireOptions.Instance.GetOptions().GetLocalTakeVideosIntervalTime()) ||
                    (a_rBaseStream.MotionLevel > GestionnaireOptions.Instance.GetOptions().GetLocalSensibilite() && GestionnaireOptions.Instance.GetOptions().IsLocalRecordVideo()))
                {
                    this.SaveVideo(now, a_rBaseStream);
                    // Updated even when SaveVideo started nothing because a capture was already
                    // running.
                    m_LocalLastVideoIntervalTime = now;
                }
            }
        }

        /// <summary>
        /// Writes the latest frame into the session folder; when image FTP is on, also uploads it
        /// unless another upload started less than 500 ms ago.
        /// </summary>
        private void SaveImage(DateTime now, BaseStream a_rBaseStream)
        {
            // The name parts are not padded: a camera named Cam1 saving at 9:05:07.042 gives a
            // name starting Cam1_ and ending _9h5m7s_42.
            string filename = "" + a_rBaseStream.GetName() + "_" + now.Year + "-" + now.Month + "-" + now.Day + "_" + now.Hour + "h" + now.Minute + "m" + now.Second + "s_" + now.Millisecond;
            string path = Path.Combine(GestionnaireOptions.Instance.GetOptions().GetLocalPath(), m_szCurrentSubFolderName, filename);
            string filenameFull = "" + filename + "." + a_rBaseStream.GetImageFormat();

            Log("LOCAL(" + a_rBaseStream.GetName() + "): Saving image:" + filenameFull);

            // Save it
            a_rBaseStream.GetDerniereImage().Save(path + "." + a_rBaseStream.GetImageFormat(), a_rBaseStream.GetImageFormat());

            if (GestionnaireOptions.Instance.GetOptions().IsFTPModeEnable() && GestionnaireOptions.Instance.GetOptions().IsFTPImageModeEnable())
            {
                // Throttles uploads: an image saved within 500 ms of the last upload stays local
                // only.
                if ((now - m_LastFTPSendTime).TotalMilliseconds > 500)
                {
                    string szFilename = filenameFull;

                    if (GestionnaireOptions.Instance.GetOptions().IsFTPImageReplaceFilenameEnable())
                    {
                        szFilename = GestionnaireOptions.Instance.GetOptions().GetFTPImageFilename();
                        szFilename = szFilename.Replace("%CAM%", "" + a_rBaseStream.GetWebCamID());
                        szFilename = szFilename.Replace("%TIME%", "" + now.Hour + "h" + now.Minute + "m" + now.Second + "s");
                        szFilename = szFilename.Replace("%DATE%", "" + now.Year + "-" + now.Month + "-" + now.Day);
                    }

                    UploadFile(szFilename, path + "." + a_rBaseStream.GetImageFormat());
                    m_LastFTPSendTime = System.DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Starts a recording only when the stream has a webcam control and is not already
        /// capturing; CheckStop ends it after the configured video time.
        /// </summary>
        private void SaveVideo(DateTime now, BaseStream a_rBaseStream)
        {
            string filename = "" + a_rBaseStream.GetName() + "_" + now.Year + "-" + now.Month + "-" + now.Day + "_" + now.Hour + "h" + now.Minute + "m" + now.Second + "s_" + now.Millisecond;
            string path = GestionnaireOptions.Instance.GetOptions().GetLocalPath() + "\\" + m_szCurrentSubFolderName + "\\" + filename;

            if ((a_rBaseStream.GetWebCamUC() != null) && (!a_rBaseStream.IsVideoCaptureStarted()))
            {
                string filenameFull = path + ".avi";
                Log("LOCAL(" + a_rBaseStream.GetName() + "): Starting video record :" + filenameFull);

                a_rBaseStream.StartRecordFile(filenameFull, filename + ".avi");
                // Start time for the duration test in CheckStop.
                m_LocalCaptureTime = now;
                a_rBaseStream.StartVideoCapture();
            }
        }

        public void CheckEmail(BaseStream a_rBaseStream)
        {
            DateTime now = System.DateTime.Now;

            if (a_rBaseStream.MotionLevel > GestionnaireOptions.Instance.GetOptions().GetEmailSensibilite())
            {
                double nbSeconds = (now - m_LastEmailTime).TotalSeconds;
                if ((nbSeconds > GestionnaireOptions.Instance.GetOptions().GetEmailTimeBetweenNotification()))
                {
                    // Arms a countdown instead of sending at once: the switch below reads 5 now
                    // and one less on each later call, so the mail leaves on the call that reads
                    // 0, five calls after this one, with the images the stream holds at that
                    // point.
                    nSendEmail = 5;
                    m_LastEmailTime = now;
                }
            }

            if (nSendEmail >= 0)
            {
                // Post-decrement: the case sees the old value. After case 0 the counter sits at
                // -1, which turns this block off until the next trigger.
                switch (nSendEmail--)
                {
                    case 0:
                        {
                            string to = GestionnaireOptions.Instance.GetOptions().GetEmailAdresse();
                            string from = "notification@alerts.example";
                            string subject = "Monitoring Cameras";
                            string smtp = GestionnaireOptions.Instance.GetOptions().GetEmailSMTP();
                            string messagestr = "";
                            try
                            {
                                MailMessage message = new MailMessage(from, to, subject, messagestr);
                                int nIndex = 1;
                                // Each image is encoded into its own memory stream and attached as
                                // motion1, motion2 and so on, with the image format as the
                                // extension; the position is rewound so the attachment reads from
                                // the start.
                                foreach (Bitmap img in a_rBaseStream.GetImages())
                                {
                                    System.IO.MemoryStream stm = new System.IO.MemoryStream();
                                    img.Save(stm, a_rBaseStream.GetImageFormat());
                                    stm.Position = 0;
                                    Attachment att = new Attachment(stm, "motion" + (nIndex++) + "." + a_rBaseStream.GetImageFormat());
                                    message.Attachments.Add(att);
                                }

                                // send message
                                SmtpClient client = new SmtpClient(smtp, GestionnaireOptions.Instance.GetOptions().GetEmailPort());

                                client.EnableSsl = GestionnaireOptions.Instance.GetOptions().IsEmailUsingSSL();

                                if (GestionnaireOptions.Instance.GetOptions().IsEmailUsingAuthentification())
                                {
                                    client.Credentials = new System.Net.NetworkCredential(GestionnaireOptions.Instance.GetOptions().GetEmailUserName(), GestionnaireOptions.Instance.GetOptions().GetEmailPassword());
                                }
                                else
                                {
                                    // Without an authentication option, the client uses default
                                    // credentials, except under Mono.
                                    client.UseDefaultCredentials = Type.GetType("Mono.Runtime") == null; // Mono's SmtpClient has no default credentials
                                }

                                client.SendCompleted += new SendCompletedEventHandler(SendCompletedCallback);
                                // Once sent, the message releases its attachments and their streams.
                                client.SendCompleted += delegate { message.Dispose(); client.Dispose(); };
                                string userState = "test message1";
                                // SendAsync returns before delivery, so the log line below only
                                // records that sending began; failures show up in
                                // SendCompletedCallback.
                                client.SendAsync(message, userState);
                                Log("Email have been send to " + to);
                            }
                            catch (System.FormatException formatex)
                            {
                                Log("Email:FormatException:" + formatex.Message);
                            }
                            catch (System.Net.Mail.SmtpException mailex)
                            {
                                Log("Email:SmtpException:" + mailex.Message);
                            }
                            catch (Exception ex)
                            {
                                Log("Email:" + ex.Message);
                            }

                            break;
                        }
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Sends a plain text mail, synchronously, when motion passes the SMS sensitivity and the
        /// minimum gap has elapsed.
        /// </summary>
        public void CheckSMS(BaseStream a_rBaseStream)
        {
            DateTime now = System.DateTime.Now;

            if (a_rBaseStream.MotionLevel > GestionnaireOptions.Instance.GetOptions().GetSMSSensibilite())
            {
                double nbSeconds = (now - m_LastSMSTime).TotalSeconds;
                if ((nbSeconds > GestionnaireOptions.Instance.GetOptions().GetSMSTimeBetweenNotification()))
                {
                    // The phone number and the provider domain form the address: number N with
                    // provider P gives N@P.
                    string to = GestionnaireOptions.Instance.GetOptions().GetSMSPhone() + "@" + GestionnaireOptions.Instance.GetOptions().GetSMSProvider();
                    string from = "notification@alerts.example";
                    string subject = "Motion Detected";
                    string smtp = GestionnaireOptions.Instance.GetOptions().GetSMSSMTP();
                    string message = "Motion Detected";
                    try
                    {
                        MailMessage mail = new MailMessage(from, to, subject, message);
                        SmtpClient client = new SmtpClient(smtp);
                        client.UseDefaultCredentials = Type.GetType("Mono.Runtime") == null; // Mono's SmtpClient has no default credentials
                        // Send blocks the notifying thread until the server answers or fails.
                        client.Send(mail);
                        Log("SMS have been send to " + GestionnaireOptions.Instance.GetOptions().GetSMSPhone());
                    }
                    catch (System.FormatException formatex)
                    {
                        Log("SMS:FormatException:" + formatex.Message);
                    }
                    catch (System.Net.Mail.SmtpException mailex)
                    {
                        Log("SMS:SmtpException:" + mailex.Message);
                    }
                    catch (Exception ex)
                    {
                        Log("SMS:" + ex.Message);
                    }
                    // Set after the try, so a failed send also waits the full gap before the next
                    // attempt.
                    m_LastSMSTime = now;
                }
            }
        }

        /// <summary>
        /// Starts the alarm looping asynchronously on motion above the sound sensitivity; the flag
        /// keeps it from restarting until CheckStop stops it after the play time.
        /// </summary>
        public void CheckSon(BaseStream a_rBaseStream)
        {
            DateTime now = System.DateTime.Now;

            if (a_rBaseStream.MotionLevel > GestionnaireOptions.Instance.GetOptions().GetSoundSensibilite() && !m_bNeedToStopSound)
            {
                // Start sound here
                GestionnaireSon.Instance.Play(GestionnaireOptions.Instance.GetOptions().GetSoundFilename(), GestionnaireSon.SND_FILENAME | GestionnaireSon.SND_ASYNC | GestionnaireSon.SND_LOOP);
                m_bNeedToStopSound = true;

                Log("Sound alarm have been activated");
                m_LastSoundTime = now;
            }
        }


        public void CheckMonitoringCamerasOnline(BaseStream a_rBaseStream)
        {

        }

    }
}
