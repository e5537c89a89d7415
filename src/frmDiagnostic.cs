using System;
using System.Windows.Forms;

namespace XM500_Configurator
{
    /// <summary>
    /// Comm-traffic window. frmMain's data_timer appends the logged lines to data_text_box. The one
    /// instance is reused: closing it only hides it and tells frmMain to uncheck its menu item.
    /// </summary>
    public class frmDiagnostic : Form
    {
        public TextBox data_text_box;

        public frmDiagnostic()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.data_text_box = new TextBox();
            this.SuspendLayout();
            this.data_text_box.Name = "data_text_box";
            this.data_text_box.Dock = DockStyle.Fill;
            this.data_text_box.Multiline = true;
            this.data_text_box.ReadOnly = true;
            this.data_text_box.ScrollBars = ScrollBars.Both;
            this.data_text_box.WordWrap = false;
            this.Controls.Add(this.data_text_box);
            this.Name = "frmDiagnostic";
            this.Text = "Diagnostic Window";
            this.ClientSize = new System.Drawing.Size(500, 350);
            this.ShowInTaskbar = false;
            this.FormClosing += new FormClosingEventHandler(this.frmDiagnostic_FormClosing);
            this.ResumeLayout(false);
        }

        private void frmDiagnostic_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
                frmMain.b_diag_window_hide = true;
            }
        }
    }
}
