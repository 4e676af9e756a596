/*
 * Polls the schedule on a background thread and switches monitoring on or off to match it. Every
 * 30 seconds, if the scheduler option is enabled, each schedulable object from the options is
 * checked against the current time by its occurrence type. Matching objects are added to the
 * surveillance manager's scheduled list and the rest are removed from it. A non-empty list starts
 * monitoring that is inactive, and an empty list stops monitoring the scheduler started. The main
 * form's Start and Stop run on its UI thread, and Start must be called once to begin polling.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using MonitoringCameras.Modele;
using MonitoringCameras.Vue;

namespace MonitoringCameras.Controleur
{
    class GestionnaireCedule
    {
        private Thread m_Thread = null;
        private frmMain m_fMain = null;

        public GestionnaireCedule(frmMain a_fMain)
        {
            m_Thread = new Thread(new ThreadStart(ScheduleThreadTask));
            m_Thread.Priority = ThreadPriority.Normal;
            // A background thread does not keep the process alive, so the endless loop in
            // ScheduleThreadTask ends when the application exits.
            m_Thread.IsBackground = true;
            m_Thread.Name = "GestionnaireCedule";

            m_fMain = a_fMain;
        }

        public void Start()
        {
            m_Thread.Start();
        }

        private void ScheduleThreadTask()
        {
            while (true)
            {
                // While the scheduler is disabled, the scheduled list is left as it is and
                // monitoring is neither started nor stopped here.
                if (GestionnaireOptions.Instance.GetOptions().IsSchedulerEnable())
                {
                    foreach (SchedulableObject l_Schedulable in GestionnaireOptions.Instance.GetOptions().GetSchedulableObjects())
                    {
                        // Occurrence names are matched exactly; an object with any other value is
                        // neither added nor removed.
                        if (l_Schedulable.GetOccurence() == "Once")
                        {
                            // Full date and time are compared with strict bounds, so the window is
                            // closed at exactly its start or end instant.
                            if (DateTime.Now > l_Schedulable.GetDateTimeStart() && DateTime.Now < l_Schedulable.GetDateTimeEnd())
                            {
                                // The Contains check keeps an object from being added again on
                                // each pass while its window stays open.
                                if (!GestionnaireSurveillance.Instance.GetSchedulableObjects().Contains(l_Schedulable))
                                    GestionnaireSurveillance.Instance.GetSchedulableObjects().Add(l_Schedulable);
                            }
                            else
                            {
                                GestionnaireSurveillance.Instance.GetSchedulableObjects().Remove(l_Schedulable);
                            }
                        }
                        else if (l_Schedulable.GetOccurence() == "Daily")
                        {
                            // Only the time of day is compared; a window whose start is later than
                            // its end crosses midnight and is open after its start or before its end.
                            TimeSpan l_Start = l_Schedulable.GetDateTimeStart().TimeOfDay, l_End = l_Schedulable.GetDateTimeEnd().TimeOfDay;
                            // Example: start 22:00 and end 06:00 is open at 23:30 and at 05:00 but
                            // not at 12:00; equal start and end times take the second branch and
                            // are open at every moment except that exact time.
                            if (l_Start < l_End ? DateTime.Now.TimeOfDay > l_Start && DateTime.Now.TimeOfDay < l_End : DateTime.Now.TimeOfDay > l_Start || DateTime.Now.TimeOfDay < l_End)
                            {
                                if (!GestionnaireSurveillance.Instance.GetSchedulableObjects().Contains(l_Schedulable))
                                    GestionnaireSurveillance.Instance.GetSchedulableObjects().Add(l_Schedulable);
                            }
                            else
                            {
                                GestionnaireSurveillance.Instance.GetSchedulableObjects().Remove(l_Schedulable);
                            }
                        }
                        else if (l_Schedulable.GetOccurence() == "Weekly")
                        {
                            // DayOfWeek.ToString() gives the English enum name, such as "Monday",
                            // regardless of culture. A window crossing midnight ends on the next day.
                            TimeSpan l_Start = l_Schedulable.GetDateTimeStart().TimeOfDay, l_End = l_Schedulable.GetDateTimeEnd().TimeOfDay;
                            bool l_bToday = l_Schedulable.GetWeekDay() == DateTime.Now.DayOfWeek.ToString(), l_bYesterday = l_Schedulable.GetWeekDay() == DateTime.Now.AddDays(-1).DayOfWeek.ToString();
                            // Example: Weekly on Friday from 22:00 to 02:00 is open Friday at
                            // 23:00 and Saturday at 01:00 through the yesterday test, but not
                            // Friday at 01:00.
                            if (l_Start < l_End ? l_bToday && DateTime.Now.TimeOfDay > l_Start && DateTime.Now.TimeOfDay < l_End : (l_bToday && DateTime.Now.TimeOfDay > l_Start) || (l_bYesterday && DateTime.Now.TimeOfDay < l_End))
                            {
                                if (!GestionnaireSurveillance.Instance.GetSchedulableObjects().Contains(l_Schedulable))
                                    GestionnaireSurveillance.Instance.GetSchedulableObjects().Add(l_Schedulable);
                            }
                            else
                            {
                                GestionnaireSurveillance.Instance.GetSchedulableObjects().Remove(l_Schedulable);
                            }
                        }
                    }

                    // The stop branch below requires the flag set here, so the scheduler stops
                    // only a session marked as scheduled.
                    if (GestionnaireSurveillance.Instance.GetStatutCourant() == GestionnaireSurveillance.Statut.eInactif && GestionnaireSurveillance.Instance.GetSchedulableObjects().Count > 0)
                    {
                        GestionnaireSurveillance.Instance.SetHaveBeenScheduled(true);
                        // BeginInvoke queues Start on the form's UI thread and returns at once;
                        // this thread does not wait for monitoring to start.
                        m_fMain.BeginInvoke(new frmMain.StartDelegate(m_fMain.Start));
                    }
                    else if (GestionnaireSurveillance.Instance.GetHaveBeenScheduled() && GestionnaireSurveillance.Instance.GetStatutCourant() == GestionnaireSurveillance.Statut.eActif && GestionnaireSurveillance.Instance.GetSchedulableObjects().Count <= 0)
                    {
                        GestionnaireSurveillance.Instance.SetHaveBeenScheduled(false);
                        m_fMain.BeginInvoke(new frmMain.StopDelegate(m_fMain.Stop));
                    }
                }
                // Window edges are therefore acted on up to 30 seconds late.
                Thread.Sleep(30000);
            }
        }
    }
}
