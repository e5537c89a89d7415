using System;
using System.Reflection;
using System.Windows.Forms;

namespace XM500_Configurator
{
    /// <summary>
    /// Modal About box: product name, version and copyright read from the assembly's attributes.
    /// </summary>
    public class frmAboutBox : Form
    {
        /// <summary>
        /// The three labels are filled from assembly attributes by the constructor, so the designer
        /// leaves their text empty.
        /// </summary>
        private Label productLabel;
        private Label versionLabel;
        private Label copyrightLabel;
        private Button okButton;

        public frmAboutBox()
        {
            InitializeComponent();
            Assembly assembly = Assembly.GetExecutingAssembly();
            // The assembly must carry AssemblyProductAttribute; without it the lookup gives null
            // and reading Product throws.
            string product = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute))).Product;
            this.Text = "About " + product;
            this.productLabel.Text = product;
            this.versionLabel.Text = "Version " + assembly.GetName().Version.ToString();
            this.copyrightLabel.Text = ((AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyCopyrightAttribute))).Copyright;
        }

        private void InitializeComponent()
        {
            this.productLabel = new Label();
            this.versionLabel = new Label();
            this.copyrightLabel = new Label();
            this.okButton = new Button();
            this.SuspendLayout();
            this.productLabel.Name = "productLabel";
            this.productLabel.Location = new System.Drawing.Point(12, 12);
            this.productLabel.Size = new System.Drawing.Size(300, 20);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.Location = new System.Drawing.Point(12, 38);
            this.versionLabel.Size = new System.Drawing.Size(300, 20);
            this.copyrightLabel.Name = "copyrightLabel";
            this.copyrightLabel.Location = new System.Drawing.Point(12, 64);
            this.copyrightLabel.Size = new System.Drawing.Size(300, 20);
            this.okButton.Name = "okButton";
            this.okButton.Text = "OK";
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(237, 96);
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.Controls.Add(this.productLabel);
            this.Controls.Add(this.versionLabel);
            this.Controls.Add(this.copyrightLabel);
            this.Controls.Add(this.okButton);
            this.AcceptButton = this.okButton;
            this.CancelButton = this.okButton;
            this.Name = "frmAboutBox";
            this.ClientSize = new System.Drawing.Size(324, 131);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
