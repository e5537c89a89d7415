using System;
using System.IO.Ports;
using System.Windows.Forms;
using XM500_Configurator.Properties;

namespace XM500_Configurator
{
    /// <summary>
    /// Serial-link dialog. The mode given by frmMain picks the job: "do_port" edits the port,
    /// rate and framing kept in the user settings.
    /// </summary>
    public class frmGetConnection : Form
    {
        private string s_mode;

        private Label portLabel;
        private Label baudLabel;
        private Label parityLabel;
        private ComboBox portComboBox;
        private ComboBox baudComboBox;
        private ComboBox parityComboBox;
        private Button okButton;
        private Button cancelButton;

        public frmGetConnection(string mode)
        {
            s_mode = mode;
            InitializeComponent();
            if (s_mode == "do_port")
            {
                this.Text = "Port Settings";
                // Any typed name is taken, e.g. a device path that GetPortNames doesn't list.
                this.portComboBox.Items.AddRange(SerialPort.GetPortNames());
                this.portComboBox.Text = Settings.Default.s_Com;
                this.baudComboBox.Text = Settings.Default.s32_Baud.ToString();
                this.parityComboBox.Text = Settings.Default.s_Parity;
            }
        }

        private void InitializeComponent()
        {
            this.portLabel = new Label();
            this.baudLabel = new Label();
            this.parityLabel = new Label();
            this.portComboBox = new ComboBox();
            this.baudComboBox = new ComboBox();
            this.parityComboBox = new ComboBox();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();
            this.portLabel.Name = "portLabel";
            this.portLabel.Text = "Port";
            this.portLabel.Location = new System.Drawing.Point(12, 15);
            this.portLabel.AutoSize = true;
            this.baudLabel.Name = "baudLabel";
            this.baudLabel.Text = "Baud Rate";
            this.baudLabel.Location = new System.Drawing.Point(12, 42);
            this.baudLabel.AutoSize = true;
            this.parityLabel.Name = "parityLabel";
            this.parityLabel.Text = "Parity/Data/Stop";
            this.parityLabel.Location = new System.Drawing.Point(12, 69);
            this.parityLabel.AutoSize = true;
            this.portComboBox.Name = "portComboBox";
            this.portComboBox.Location = new System.Drawing.Point(120, 12);
            this.portComboBox.Size = new System.Drawing.Size(150, 21);
            this.baudComboBox.Name = "baudComboBox";
            this.baudComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.baudComboBox.Items.AddRange(new object[] { "9600", "19200", "38400", "57600", "115200" });
            this.baudComboBox.Location = new System.Drawing.Point(120, 39);
            this.baudComboBox.Size = new System.Drawing.Size(150, 21);
            this.parityComboBox.Name = "parityComboBox";
            this.parityComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.parityComboBox.Items.AddRange(new object[] { "N81", "E81", "O81", "N82", "E71", "O71" });
            this.parityComboBox.Location = new System.Drawing.Point(120, 66);
            this.parityComboBox.Size = new System.Drawing.Size(150, 21);
            this.okButton.Name = "okButton";
            this.okButton.Text = "OK";
            this.okButton.Location = new System.Drawing.Point(114, 100);
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.Click += new EventHandler(this.okButton_Click);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Text = "Cancel";
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(195, 100);
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.Controls.Add(this.portLabel);
            this.Controls.Add(this.baudLabel);
            this.Controls.Add(this.parityLabel);
            this.Controls.Add(this.portComboBox);
            this.Controls.Add(this.baudComboBox);
            this.Controls.Add(this.parityComboBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.Name = "frmGetConnection";
            this.ClientSize = new System.Drawing.Size(284, 135);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            Settings.Default.s_Com = this.portComboBox.Text;
            Settings.Default.s32_Baud = Convert.ToInt32(this.baudComboBox.Text);
            Settings.Default.s_Parity = this.parityComboBox.Text;
            Settings.Default.Save();
            this.DialogResult = DialogResult.OK;
        }
    }
}
