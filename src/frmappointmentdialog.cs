namespace SyraTo
{
    using BQUserManagment90;
    using ADODB;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinExplorerBar;
    using Infragistics.Win.UltraWinGrid;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.Windows.Forms;

    public partial class frmappointmentdialog : Form
    {
        /// <summary>
        /// Checkbox reflecting whether the chosen activity is billable; set from the activity grid
        /// row, not only by the user.
        /// </summary>
        internal virtual UltraCheckEditor chkbillable { get; set; }

        // Methods
        private void frmappointmentdialog_Load(object sender, EventArgs e)
        {
            this.cmbActivity.DisplayMember = "ActivityID";
            this.cmbActivity.DataSource = GlobalModule.GetDataTable("SELECT ActivityID, ActivityBillable FROM Activity");
        }

        /// <summary>
        /// Hours from the start time to the end time, rounded to 2 places; 0 with bValid false where a
        /// time is missing or, when bCheck is set, the end is before the start.
        /// </summary>
        private double fp_duration_calc(bool bCheck, ref bool bValid)
        {
            if (!Information.IsDate(this.cboStartTime.Text) || !Information.IsDate(this.cboEndTime.Text))
            {
                bValid = false;
                return 0;
            }
            DateTime dtStart = Conversions.ToDate(this.cboStartTime.Text);
            DateTime dtEnd = Conversions.ToDate(this.cboEndTime.Text);
            if (bCheck && (DateTime.Compare(dtEnd, dtStart) < 0))
            {
                bValid = false;
                return 0;
            }
            return Math.Round(dtEnd.Subtract(dtStart).TotalHours, 2);
        }

        private void cmbActivity_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Any failure here (no selected row, missing cell, value not convertible) is
                // swallowed and clears the checkbox.
                this.chkbillable.Checked = Conversions.ToBoolean(this.cmbActivity.SelectedRow.Cells["ActivityBillable"].Value);
            }
            catch (Exception ex)
            {
                // Sets and then clears the Visual Basic error state so Err does not keep this
                // exception.
                ProjectData.SetProjectError(ex);
                this.chkbillable.Checked = false;
                ProjectData.ClearProjectError();
            }
        }

        private void cboStartTime_Leave(object sender, EventArgs e)
        {
            bool bValid = true;
            // bValid, passed by reference, starts true on each call; any change made to it is
            // discarded.
            this.txtduration.Text = Conversions.ToString(this.fp_duration_calc(true, ref bValid));
        }

        private void cboEndTime_Leave(object sender, EventArgs e)
        {
            bool bValid = true;
            this.txtduration.Text = Conversions.ToString(this.fp_duration_calc(true, ref bValid));
        }

        /// <summary>
        /// Leave and LostFocus both fire on one focus change, so the duration is recalculated
        /// twice.
        /// </summary>
        private void cboEndTime_LostFocus(object sender, EventArgs e)
        {
            bool bValid = true;
            this.txtduration.Text = Conversions.ToString(this.fp_duration_calc(true, ref bValid));
        }

        private void cboStartTime_LostFocus(object sender, EventArgs e)
        {
            bool bValid = true;
            this.txtduration.Text = Conversions.ToString(this.fp_duration_calc(true, ref bValid));
        }
    }
}
