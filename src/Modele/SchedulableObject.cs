/*
 * Holds one schedule entry: start and end times, an occurrence kind, a week-day text and the
 * warning mode it enables. It formats itself as a table row. Both constructors store their values
 * through Set; the string constructor parses its dates first.
 */
using System;

namespace MonitoringCameras.Modele
{
    public class SchedulableObject
    {
        public SchedulableObject(DateTime a_DateTimeStart, DateTime a_DateTimeEnd, string a_szOccurence, string a_szWeekDay, Options.ModeAvertissement a_eModeAvertissement)
        {
            this.Set(a_DateTimeStart, a_DateTimeEnd, a_szOccurence, a_szWeekDay, a_eModeAvertissement);
        }

        public SchedulableObject(string a_szDateTimeStart, string a_szDateTimeEnd, string a_szOccurence, string a_szWeekDay, Options.ModeAvertissement a_eModeAvertissement)
        {
            // Parses with the exact pattern yyyy-MM-dd HH:mm:ss and the current culture; any other
            // layout, such as a value without seconds, throws FormatException.
            this.Set(DateTime.ParseExact(a_szDateTimeStart, "yyyy-MM-dd HH:mm:ss", null), DateTime.ParseExact(a_szDateTimeEnd, "yyyy-MM-dd HH:mm:ss", null), a_szOccurence, a_szWeekDay, a_eModeAvertissement);
        }

        /// <summary>
        /// Fields are separated by " | ", with a trailing separator. Daily shows "-", Once shows
        /// the start date and any other occurrence shows the week-day text, followed by the start
        /// and end times and the mode text. A daily 08:00 to 18:00 entry starts "Daily | - |
        /// 08:00:00 | 18:00:00 | ".
        /// </summary>
        public override string ToString()
        {
            string szReturn = GetOccurence() + " | ";
            if (GetOccurence() == "Daily")
            {
                szReturn += "- | ";
                szReturn += GetDateTimeStart().TimeOfDay.ToString() + " | ";
            }
            else if (GetOccurence() == "Once")
            {
                szReturn += GetDateTimeStart().Date.ToShortDateString() + " | ";
                szReturn += GetDateTimeStart().TimeOfDay.ToString() + " | ";
            }
            else
            {
                szReturn += GetWeekDay() + " | ";
                szReturn += GetDateTimeStart().TimeOfDay.ToString() + " | ";
            }
            szReturn += GetDateTimeEnd().TimeOfDay.ToString() + " | ";
            szReturn += Options.GetModeAvertissementToString(GetModeAvertissement());
            szReturn += " | ";
            return szReturn;
        }

        public DateTime GetDateTimeStart()
        {
            return m_DateTimeStart;
        }

        public DateTime GetDateTimeEnd()
        {
            return m_DateTimeEnd;
        }

        public string GetOccurence()
        {
            return m_szOccurence;
        }

        public string GetWeekDay()
        {
            return m_szWeekDay;
        }

        public Options.ModeAvertissement GetModeAvertissement()
        {
            return m_eModeAvertissement;
        }

        public void Set(DateTime a_DateTimeStart, DateTime a_DateTimeEnd, string a_szOccurence, string a_szWeekDay, Options.ModeAvertissement a_eModeAvertissement)
        {
            m_DateTimeStart = a_DateTimeStart;
            m_DateTimeEnd = a_DateTimeEnd;
            m_szOccurence = a_szOccurence;
            m_szWeekDay = a_szWeekDay;
            m_eModeAvertissement = a_eModeAvertissement;
        }

        private DateTime m_DateTimeStart;
        private DateTime m_DateTimeEnd;
        private string m_szOccurence;
        private string m_szWeekDay;
        private Options.ModeAvertissement m_eModeAvertissement;
    }
}
