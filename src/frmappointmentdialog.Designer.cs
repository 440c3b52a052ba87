namespace SyraTo
{
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class frmappointmentdialog
    {
        public frmappointmentdialog()
        {
            this.InitializeComponent();
        }

        internal virtual UltraCombo cmbActivity { get; set; }
        internal virtual ComboBox cboStartTime { get; set; }
        internal virtual ComboBox cboEndTime { get; set; }
        internal virtual TextBox txtduration { get; set; }
        internal virtual Label lblActivity { get; set; }
        internal virtual Label lblStartTime { get; set; }
        internal virtual Label lblEndTime { get; set; }
        internal virtual Label lblDuration { get; set; }

        private void InitializeComponent()
        {
            this.lblActivity = new Label();
            this.cmbActivity = new UltraCombo();
            this.chkbillable = new UltraCheckEditor();
            this.lblStartTime = new Label();
            this.cboStartTime = new ComboBox();
            this.lblEndTime = new Label();
            this.cboEndTime = new ComboBox();
            this.lblDuration = new Label();
            this.txtduration = new TextBox();
            this.lblActivity.Text = "Activity:";
            this.lblActivity.SetBounds(12, 15, 80, 20);
            this.cmbActivity.SetBounds(100, 12, 150, 21);
            this.cmbActivity.ValueChanged += new EventHandler(this.cmbActivity_ValueChanged);
            this.chkbillable.Text = "Billable";
            this.chkbillable.SetBounds(260, 12, 80, 21);
            this.lblStartTime.Text = "Start Time:";
            this.lblStartTime.SetBounds(12, 45, 80, 20);
            this.cboStartTime.SetBounds(100, 42, 100, 21);
            this.cboStartTime.Leave += new EventHandler(this.cboStartTime_Leave);
            this.cboStartTime.LostFocus += new EventHandler(this.cboStartTime_LostFocus);
            this.lblEndTime.Text = "End Time:";
            this.lblEndTime.SetBounds(12, 75, 80, 20);
            this.cboEndTime.SetBounds(100, 72, 100, 21);
            this.cboEndTime.Leave += new EventHandler(this.cboEndTime_Leave);
            this.cboEndTime.LostFocus += new EventHandler(this.cboEndTime_LostFocus);
            this.lblDuration.Text = "Duration:";
            this.lblDuration.SetBounds(12, 105, 80, 20);
            this.txtduration.SetBounds(100, 102, 60, 21);
            this.Controls.AddRange(new Control[] { this.lblActivity, this.cmbActivity, this.chkbillable, this.lblStartTime, this.cboStartTime, this.lblEndTime, this.cboEndTime, this.lblDuration, this.txtduration });
            this.ClientSize = new Size(350, 140);
            this.Text = "Appointment";
            this.Load += new EventHandler(this.frmappointmentdialog_Load);
        }
    }
}
