/*
 * Runs the serial link to the XM500 for frmMain, with the job chosen by the mode string. In
 * "do_port" the dialog edits the port name, rate and framing, and OK saves them to the user
 * settings. In any other mode, showing the dialog starts a background thread. That thread opens
 * the port from those settings, queries the module, and may switch both ends to 115200. It then
 * receives or sends a configuration file, or sends an S19 application. Commands, answers and
 * configuration texts are logged through cf_comm_data, and the UI is updated only through Invoke.
 * The thread ends by invoking finish, which sets DialogResult and so closes the dialog.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using XM500_Configurator.Properties;

namespace XM500_Configurator
{
    /// <summary>
    /// Serial-link dialog. The mode given by frmMain picks the job: "do_port" edits the port,
    /// rate and framing kept in the user settings; "get_config_file", "send_config_file" and
    /// "send_s19_file" run a transfer with the module off the UI thread and close the dialog
    /// when it ends.
    /// </summary>
    public class frmGetConnection : Form
    {
        /// <summary>
        /// Only "do_port", "get_config_file" and "send_config_file" are tested for; any other value
        /// is handled as an S19 send.
        /// </summary>
        private string s_mode;

        /// <summary>
        /// This is the rate the B command asks for, and the local port switches to it only after
        /// the module's OK.
        /// </summary>
        private const int s32_turbo_baud = 115200;
        /// <summary>
        /// This limits the gap between received bytes, not a whole reply, because read_to restarts
        /// the limit after each byte.
        /// </summary>
        private const int s32_timeout_ms = 3000;
        /// <summary>
        /// The end-of-transmission character ends a configuration text in both directions.
        /// </summary>
        private const char c_eot = '\x04';

        private SerialPort port;
        /// <summary>
        /// True from Shown until finish runs. While it is set, any attempt to close the form
        /// becomes a cancel request.
        /// </summary>
        private bool b_busy = false;
        /// <summary>
        /// Set on the UI thread and polled by the worker, hence volatile. It is never cleared, so
        /// after a cancel finish reports Cancel.
        /// </summary>
        private volatile bool b_cancel = false;
        private cf_comm_data comm_data = new cf_comm_data();

        private Label portLabel;
        private Label baudLabel;
        private Label parityLabel;
        private ComboBox portComboBox;
        private ComboBox baudComboBox;
        private ComboBox parityComboBox;
        private Button okButton;
        private Button cancelButton;
        private Label statusLabel;
        private ProgressBar progressBar;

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
            else
            {
                // A transfer shows only its status, its progress and Cancel.
                foreach (Control c in new Control[] { portLabel, baudLabel, parityLabel, portComboBox, baudComboBox, parityComboBox, okButton })
                    c.Visible = false;
                this.statusLabel.Visible = true;
                this.progressBar.Visible = true;
                if (s_mode == "get_config_file")
                    this.Text = "Receive Configuration";
                else if (s_mode == "send_config_file")
                    this.Text = "Send Configuration";
                else
                    this.Text = "Send Application";
                // These handlers are attached only for transfers. In "do_port" closing is never
                // blocked and nothing starts on Shown.
                this.Shown += new EventHandler(this.frmGetConnection_Shown);
                this.FormClosing += new FormClosingEventHandler(this.frmGetConnection_FormClosing);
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
            this.statusLabel = new Label();
            this.progressBar = new ProgressBar();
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
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Location = new System.Drawing.Point(12, 15);
            this.statusLabel.Size = new System.Drawing.Size(258, 40);
            this.statusLabel.Visible = false;
            this.progressBar.Name = "progressBar";
            this.progressBar.Location = new System.Drawing.Point(12, 66);
            this.progressBar.Size = new System.Drawing.Size(258, 21);
            this.progressBar.Visible = false;
            this.Controls.Add(this.portLabel);
            this.Controls.Add(this.baudLabel);
            this.Controls.Add(this.parityLabel);
            this.Controls.Add(this.portComboBox);
            this.Controls.Add(this.baudComboBox);
            this.Controls.Add(this.parityComboBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.progressBar);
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

        /// <summary>
        /// The settings are saved before DialogResult is set, because setting DialogResult closes
        /// the modal dialog. The next transfer and the next start then read the new values.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            Settings.Default.s_Com = this.portComboBox.Text;
            Settings.Default.s32_Baud = Convert.ToInt32(this.baudComboBox.Text);
            Settings.Default.s_Parity = this.parityComboBox.Text;
            Settings.Default.Save();
            this.DialogResult = DialogResult.OK;
        }

        private void frmGetConnection_Shown(object sender, EventArgs e)
        {
            // The thread starts from Shown, so the window handle already exists when set_status
            // and set_progress Invoke on it. IsBackground lets the process exit while a read is
            // still waiting.
            b_busy = true;
            Thread worker = new Thread(new ThreadStart(this.transfer));
            worker.IsBackground = true;
            worker.Start();
        }

        // Cancel, Esc or the close box only ask the transfer to stop; it closes the dialog itself.
        private void frmGetConnection_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel's DialogResult also lands here. The dialog really closes only when finish
            // sets DialogResult after clearing b_busy.
            if (b_busy)
            {
                b_cancel = true;
                e.Cancel = true;
                set_status("Cancelling...");
            }
        }

        // Worker thread: query, turbo, then the mode's transfer.
        private void transfer()
        {
            // This stays null on success and on cancel; finish shows an error box only for a
            // non-null message.
            string s_message = null;
            string s_com = Settings.Default.s_Com;
            try
            {
                string s_framing = Settings.Default.s_Parity;
                // Framing reads as parity letter, data bits, stop bits. For example "E71" gives
                // Even, 7 data bits ('7' - '0') and one stop bit. Any letter but E or O means no
                // parity.
                Parity parity = s_framing[0] == 'E' ? Parity.Even : (s_framing[0] == 'O' ? Parity.Odd : Parity.None);
                port = new SerialPort(s_com, Settings.Default.s32_Baud, parity, s_framing[1] - '0', s_framing[2] == '2' ? StopBits.Two : StopBits.One);
                port.Handshake = Handshake.None;
                set_status("Opening " + s_com);
                port.Open();

                set_status("Asking the module on " + s_com);
                // The query answer is kept in the settings and starts every later status line;
                // finish saves it.
                Settings.Default.s_QuieryAnswer = command("?");
                if (frmMain.b_turbo_mode)
                {
                    // The module's OK is read at the old rate, so the local rate changes only
                    // after that answer.
                    expect_ok(command("B" + s32_turbo_baud));
                    port.BaudRate = s32_turbo_baud;
                }

                if (s_mode == "get_config_file")
                    receive_config();
                else if (s_mode == "send_config_file")
                    send_config();
                else
                    send_s19();
            }
            catch (TimeoutException)
            {
                // A TimeoutException comes from read_to when no byte arrives for 3 s.
                s_message = "No answer from the XM500 on " + s_com + ".";
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception ex)
            {
                // If the port never opened, the failure is reported as an open failure, e.g.
                // "Cannot open COM3: ...". Once open, the message just names the port.
                s_message = (port != null && port.IsOpen ? "" : "Cannot open ") + s_com + ": " + ex.Message;
            }
            finally
            {
                if (port != null && port.IsOpen)
                    port.Close();
            }
            // Every exception is caught, so this line is reached on each path. Invoke blocks the
            // worker until finish has run on the UI thread.
            this.Invoke(new frmMain.set_text_callback(this.finish), new object[] { s_message });
        }

        private void receive_config()
        {
            set_status(Settings.Default.s_QuieryAnswer + ": receiving the configuration");
            // The bar is set to marquee because the length is unknown until EOT arrives.
            set_progress(-1);
            send_line("R");
            // A long configuration can take well over 3 s, provided the bytes keep coming.
            string s_text = read_to(c_eot);
            save_text("RX: ", s_text);
            // Only a whole configuration is written; frmMain loads the file when it exists.
            File.WriteAllText(frmMain.myTempUpLoadFile, s_text);
        }

        private void send_config()
        {
            string s_text = File.ReadAllText(frmMain.myTempDownLoadFile);
            set_status(Settings.Default.s_QuieryAnswer + ": sending the configuration");
            expect_ok(command("W"));
            save_text("TX: ", s_text);
            // The text goes out in 256-character chunks so a cancel is seen between them. For
            // example, 600 characters go as 256, 256 and 88, with progress 42, 85 and then
            // 100*768/600 = 128, which set_progress clips to 100. An empty text skips the loop.
            for (int i = 0; i < s_text.Length; i += 256)
            {
                if (b_cancel)
                    throw new OperationCanceledException();
                port.Write(s_text.Substring(i, Math.Min(256, s_text.Length - i)));
                set_progress(100 * (i + 256) / s_text.Length);
            }
            // EOT ends the text, and the module's one-line answer must be OK.
            port.Write(c_eot.ToString());
            string s_answer = read_to('\r');
            comm_data.save_comm_data("RX: " + s_answer + "\r");
            expect_ok(s_answer);
        }

        private void send_s19()
        {
            string[] as_records = File.ReadAllLines(frmMain.myDefaultS19File);
            set_status(Settings.Default.s_QuieryAnswer + ": sending " + Path.GetFileName(frmMain.myDefaultS19File));
            expect_ok(command("A"));
            for (int i = 0; i < as_records.Length; i++)
            {
                string s_record = as_records[i].Trim();
                if (s_record == "")
                    continue;
                if (b_cancel)
                    throw new OperationCanceledException();
                string s_answer = command(s_record);
                // ERR gets its own message. The record number is i + 1, so it is the 1-based line
                // in the file, blank lines counted.
                if (s_answer == "ERR")
                    throw new InvalidDataException("The XM500 refused record " + (i + 1) + " of " + frmMain.myDefaultS19File + " (checksum).");
                expect_ok(s_answer);
                set_progress(100 * (i + 1) / as_records.Length);
                // S7, S8 and S9 end the records, so any lines after the first of them are not
                // sent.
                if (s_record.StartsWith("S7") || s_record.StartsWith("S8") || s_record.StartsWith("S9"))
                    break;
            }
        }

        private void send_line(string s_line)
        {
            port.Write(s_line + "\r");
            comm_data.save_comm_data("TX: " + s_line + "\r");
        }

        // Logs a configuration text as one entry, each line ending in CR as the log expects.
        private void save_text(string s_direction, string s_text)
        {
            // For example "a\r\nb\r\n" becomes "a\nb\n", then "a\nb", then "a\rb", and finally
            // "a\rb\r" after its prefix.
            comm_data.save_comm_data(s_direction + s_text.Replace("\r\n", "\n").TrimEnd('\n').Replace('\n', '\r') + "\r");
        }

        // Sends one line and returns the module's one-line answer.
        private string command(string s_line)
        {
            send_line(s_line);
            string s_answer = read_to('\r');
            comm_data.save_comm_data("RX: " + s_answer + "\r");
            return s_answer;
        }

        private void expect_ok(string s_answer)
        {
            // The match is exact. The exception reaches transfer's general catch, so its message
            // is prefixed by the port name.
            if (s_answer != "OK")
                throw new InvalidDataException("Unexpected answer from the XM500: " + s_answer);
        }

        // Reads up to the end character; nothing for 3 s throws TimeoutException.
        private string read_to(char c_end)
        {
            StringBuilder sb_text = new StringBuilder();
            // The limit is restarted after each byte, so it bounds only silence.
            DateTime t_limit = DateTime.Now.AddMilliseconds(s32_timeout_ms);
            while (true)
            {
                if (b_cancel)
                    throw new OperationCanceledException();
                // Polling instead of a blocking read lets a cancel be seen within about 10 ms.
                if (port.BytesToRead == 0)
                {
                    if (DateTime.Now > t_limit)
                        throw new TimeoutException();
                    Thread.Sleep(10);
                    continue;
                }
                // Each byte is cast straight to a char, so bytes 128 to 255 become U+0080 to
                // U+00FF rather than being decoded.
                char c = (char)port.ReadByte();
                // The end character is consumed but is not part of the result.
                if (c == c_end)
                    return sb_text.ToString();
                sb_text.Append(c);
                t_limit = DateTime.Now.AddMilliseconds(s32_timeout_ms);
            }
        }

        private void set_status(string s_text)
        {
            // This is called from the worker and from FormClosing on the UI thread. On the worker
            // it re-enters itself through Invoke.
            if (this.InvokeRequired)
                this.Invoke(new frmMain.set_text_callback(this.set_status), new object[] { s_text });
            else
                this.statusLabel.Text = s_text;
        }

        // -1 runs the bar without an end, for a transfer of unknown length.
        private void set_progress(int s32_percent)
        {
            // This is called only from the worker's transfer methods, so it always marshals with
            // Invoke.
            this.Invoke(new MethodInvoker(delegate
            {
                this.progressBar.Style = s32_percent < 0 ? ProgressBarStyle.Marquee : ProgressBarStyle.Blocks;
                // The value is clamped because Value throws outside 0 to 100. A value of -1 sets 0
                // while the marquee runs.
                this.progressBar.Value = Math.Max(0, Math.Min(100, s32_percent));
            }));
        }

        private void finish(string s_message)
        {
            // b_busy is cleared first so the DialogResult set below closes the form instead of
            // being turned into a cancel.
            b_busy = false;
            Settings.Default.Save();
            if (s_message != null)
                MessageBox.Show(this, s_message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            this.DialogResult = (s_message == null && !b_cancel) ? DialogResult.OK : DialogResult.Cancel;
        }
    }
}
