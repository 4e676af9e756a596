/*
 * Tests the options form's scheduler list by clicking its add and edit buttons. Each click is
 * wrapped in Outils.AvecReponses with a handler that fills the scheduler dialog and confirms it.
 * The test then checks the entry stored in the list item's Tag and the texts of the item's
 * subitems.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MonitoringCameras.Modele;
using MonitoringCameras.Vue;
using Xunit;

namespace MonitoringCameras.Tests
{
    public class SchedulerTests
    {
        public SchedulerTests()
        {
            // xUnit builds a new instance for each test, so this reset runs before every test.
            Outils.Reinitialise();
        }

        /// <summary>
        /// Returns false for any form other than frmScheduler. Otherwise it sets the occurrence,
        /// weekday and mode, fixes the times to 08:00 and 18:30, and returns the result of clicking
        /// OK.
        /// </summary>
        private static Func<Form, bool> Planifie(string a_szOccurence, string a_szJour, string a_szMode)
        {
            return delegate (Form f)
            {
                if (f.Name != "frmScheduler")
                {
                    return false;
                }
                Outils.Controle<ComboBox>(f, "cboOccurence").SelectedItem = a_szOccurence;
                Outils.Controle<ComboBox>(f, "cboWeekDay").SelectedItem = a_szJour;
                Outils.Controle<DateTimePicker>(f, "dtpStart").Value = new DateTime(2026, 1, 6, 8, 0, 0);
                Outils.Controle<DateTimePicker>(f, "dtpEnd").Value = new DateTime(2026, 1, 6, 18, 30, 0);
                Outils.Controle<ComboBox>(f, "cboMode").SelectedItem = a_szMode;
                return Outils.Clique(f, "btnOK");
            };
        }

        [Fact]
        public void TheSchedulerDialogBuildsAndEditsTheEntryTheListShows()
        {
            frmOptions l_frm = new frmOptions();
            l_frm.Show();
            ListView l_Liste = Outils.Controle<ListView>(l_frm, "lstScheduler");

            Outils.AvecReponses(Planifie("Weekly", "Tuesday", "SMS"), () => Outils.Clique(l_frm, "btnSchedulerAdd"));

            ListViewItem l_Item = Assert.Single(l_Liste.Items.Cast<ListViewItem>());
            SchedulableObject l_Entree = (SchedulableObject)l_Item.Tag;
            // The expected text lists the five fields joined by " | ", with a trailing separator.
            Assert.Equal("Weekly | Tuesday | 08:00:00 | 18:30:00 | SMS | ", l_Entree.ToString());
            Assert.Equal(new[] { "Weekly", "Tuesday", "08:00:00", "18:30:00", "SMS" }, l_Item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));

            l_Item.Selected = true;
            Outils.AvecReponses(Planifie("Daily", "Tuesday", "Email"), () => Outils.Clique(l_frm, "btnSchedulerEdit"));

            // Editing keeps the same entry object in the single item instead of adding a new one.
            Assert.Same(l_Entree, Assert.Single(l_Liste.Items.Cast<ListViewItem>()).Tag);
            Assert.Equal("Daily", l_Entree.GetOccurence());
            // For "Daily", the weekday column shows "-" even though Tuesday is still selected.
            Assert.Equal(new[] { "Daily", "-", "08:00:00", "18:30:00", "Email" }, l_Item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
            l_frm.Dispose();
        }
    }
}
