/*
 * Dialog that collects a start and end time, an occurrence, a weekday and a warning mode. On OK it
 * either builds a new SchedulableObject or updates the one it was given. The parameterless
 * constructor fills the lists and sets defaults, and the editing constructor runs it first and
 * then overwrites the controls from the given object. Callers read the result through
 * GetSchedulableObject.
 */
using System;
using ComponentFactory.Krypton.Toolkit;
using MonitoringCameras.Modele;

namespace MonitoringCameras.Vue
{
    /// <summary>
    /// Creates a schedule entry, or edits the one it is given.
    /// </summary>
    public partial class frmScheduler : KryptonForm
    {
        /// <summary>
        /// Null for a new entry until OK is clicked; when editing, it is the caller's object, and
        /// OK changes it in place.
        /// </summary>
        private SchedulableObject m_SchedulableObject;

        public frmScheduler()
        {
            InitializeComponent();
            // The weekday items are DayOfWeek names such as "Monday", so a stored weekday is only
            // reselected if it uses the same text.
            foreach (DayOfWeek l_Day in Enum.GetValues(typeof(DayOfWeek)))
            {
                cboWeekDay.Items.Add(l_Day.ToString());
            }
            foreach (Options.ModeAvertissement l_Mode in Enum.GetValues(typeof(Options.ModeAvertissement)))
            {
                cboMode.Items.Add(Options.GetModeAvertissementToString(l_Mode));
            }
            // Selecting index 0 ("Once") raises SelectedIndexChanged, which disables the weekday
            // list from the start.
            cboOccurence.SelectedIndex = 0;
            cboWeekDay.SelectedItem = DateTime.Now.DayOfWeek.ToString();
            cboMode.SelectedItem = Options.GetModeAvertissementToString(Options.ModeAvertissement.eLocal);
            DateTime l_Now = DateTime.Now;
            // Subtracting the ticks past the last whole second drops fractions; for example,
            // 10:15:30.750 becomes 10:15:30, which matches the pickers' seconds-only format.
            l_Now = l_Now.AddTicks(-(l_Now.Ticks % TimeSpan.TicksPerSecond));
            dtpStart.Value = l_Now;
            dtpEnd.Value = l_Now.AddHours(1);
        }

        public frmScheduler(SchedulableObject a_SchedulableObject)
            : this()
        {
            m_SchedulableObject = a_SchedulableObject;
            cboOccurence.SelectedItem = a_SchedulableObject.GetOccurence();
            // An unknown or null weekday leaves today's weekday selected from the base
            // constructor.
            if (a_SchedulableObject.GetWeekDay() != null && cboWeekDay.Items.Contains(a_SchedulableObject.GetWeekDay()))
            {
                cboWeekDay.SelectedItem = a_SchedulableObject.GetWeekDay();
            }
            dtpStart.Value = a_SchedulableObject.GetDateTimeStart();
            dtpEnd.Value = a_SchedulableObject.GetDateTimeEnd();
            cboMode.SelectedItem = Options.GetModeAvertissementToString(a_SchedulableObject.GetModeAvertissement());
        }

        public SchedulableObject GetSchedulableObject()
        {
            return m_SchedulableObject;
        }

        private void cboOccurence_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only "Weekly" enables the weekday list, but btnOK_Click still reads and stores its
            // value for the other occurrences.
            cboWeekDay.Enabled = (string)cboOccurence.SelectedItem == "Weekly";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DateTime l_Start = dtpStart.Value;
            DateTime l_End = dtpEnd.Value;
            string l_szOccurence = (string)cboOccurence.SelectedItem;
            string l_szWeekDay = (string)cboWeekDay.SelectedItem;
            Options.ModeAvertissement l_eMode = Options.GetModeAvertissementFromString((string)cboMode.SelectedItem);

            if (m_SchedulableObject == null)
            {
                m_SchedulableObject = new SchedulableObject(l_Start, l_End, l_szOccurence, l_szWeekDay, l_eMode);
            }
            else
            {
                m_SchedulableObject.Set(l_Start, l_End, l_szOccurence, l_szWeekDay, l_eMode);
            }
            // Setting DialogResult closes the modal dialog with OK; Cancel leaves
            // m_SchedulableObject untouched.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
    }
}
