namespace SyraTo
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class frmMain : Form
    {
        public frmMain()
        {
            this.InitializeComponent();
        }

        internal virtual MenuStrip MenuStrip1 { get; set; }
        internal virtual ToolStripMenuItem mnuFile { get; set; }
        internal virtual ToolStripMenuItem mnuNewAppointment { get; set; }
        internal virtual ToolStripMenuItem mnuImportEmployees { get; set; }
        internal virtual ToolStripMenuItem mnuImportVendors { get; set; }
        internal virtual ToolStripMenuItem mnuImportClients { get; set; }

        private void InitializeComponent()
        {
            this.MenuStrip1 = new MenuStrip();
            this.mnuFile = new ToolStripMenuItem("&File");
            this.mnuNewAppointment = new ToolStripMenuItem("New Appointment...", null, new EventHandler(this.mnuNewAppointment_Click));
            this.mnuImportEmployees = new ToolStripMenuItem("Import Employees from Outlook", null, new EventHandler(this.mnuImportEmployees_Click));
            this.mnuImportVendors = new ToolStripMenuItem("Import Vendors from Outlook", null, new EventHandler(this.mnuImportVendors_Click));
            this.mnuImportClients = new ToolStripMenuItem("Import Clients from Outlook", null, new EventHandler(this.mnuImportClients_Click));
            this.mnuFile.DropDownItems.AddRange(new ToolStripItem[] { this.mnuNewAppointment, this.mnuImportEmployees, this.mnuImportVendors, this.mnuImportClients });
            this.MenuStrip1.Items.Add(this.mnuFile);
            this.Controls.Add(this.MenuStrip1);
            this.MainMenuStrip = this.MenuStrip1;
            this.ClientSize = new Size(640, 400);
            this.Text = "SyraTo";
        }
    }
}
