/*
 * Drives frmappointmentdialog against a freshly created test database. It checks that picking an
 * activity sets Billable and that leaving a time box fills in the duration in hours.
 */
namespace SyraTo.Tests
{
    using Xunit;

    public class AppointmentDialogTests
    {
        [Fact]
        public void ChoosingAnActivitySetsBillableFromIt()
        {
            // Consulting is seeded billable (1) and Travel not (0), so each selection flips the
            // check box.
            TestDatabase.Create("INSERT INTO Activity VALUES ('Consulting', 1); INSERT INTO Activity VALUES ('Travel', 0);");
            using (frmappointmentdialog dlg = new frmappointmentdialog())
            {
                dlg.Show();
                dlg.cmbActivity.SelectedIndex = dlg.cmbActivity.FindStringExact("Travel");
                Assert.False(dlg.chkbillable.Checked);
                dlg.cmbActivity.SelectedIndex = dlg.cmbActivity.FindStringExact("Consulting");
                Assert.True(dlg.chkbillable.Checked);
                // No row selected: the handler's failure is swallowed and Billable is cleared.
                dlg.cmbActivity.SelectedIndex = -1;
                Assert.False(dlg.chkbillable.Checked);
            }
        }

        [Fact]
        public void LeavingATimeFillsTheDuration()
        {
            TestDatabase.Create("");
            using (frmappointmentdialog dlg = new frmappointmentdialog())
            {
                dlg.Show();
                Assert.Equal("1.5", Leave(dlg, dlg.cboEndTime, "9:00 AM", "10:30 AM"));
                // An empty start time gives a duration of 0 rather than an error.
                Assert.Equal("0", Leave(dlg, dlg.cboStartTime, "", "10:30 AM"));
                // 20 minutes is 0.333 hours, shown rounded to two decimals as 0.33.
                Assert.Equal("0.33", Leave(dlg, dlg.cboStartTime, "9:00 AM", "9:20 AM"));
                // An end before the start gives 0, not a negative duration.
                Assert.Equal("0", Leave(dlg, dlg.cboEndTime, "9:00 AM", "8:00 AM"));
            }
        }

        /// <summary>Types both times, moves the focus into one time box and out of it; gives the duration shown.</summary>
        private static string Leave(frmappointmentdialog dlg, System.Windows.Forms.Control ctlTime, string sStart, string sEnd)
        {
            dlg.cboStartTime.Text = sStart;
            dlg.cboEndTime.Text = sEnd;
            // Entering and then leaving the box raises its Leave and LostFocus handlers;
            // chkbillable only serves as somewhere to move the focus.
            dlg.ActiveControl = ctlTime;
            dlg.ActiveControl = dlg.chkbillable;
            return dlg.txtduration.Text;
        }
    }
}
