/*
 * The main form's startup, menu, tab and timer handlers. Construction prepares per-user working
 * copies of the default configuration and the S19 application file, then fills the form from the
 * configuration held in myCfg. File commands replace or reread myCfg, record the working file in
 * xml_disk_file and call SetFormDefaults. SetFormControls walks a page's control tree, loads each
 * control from myCfg and marks controls whose record is absent. Most commands, and any change of
 * tab on the four tab controls, are refused while tb_range_err is set. A timer drains the shared
 * communication ring buffer into the diagnostic window, and LastFmiButton with LastFocused decide
 * whether the FMI reference tip is shown or hidden.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Drawing;
using System.IO;
// XML class library references end
namespace XM500_Configurator
{
    // Partial class frmMain derives from class System.Windows.Forms.Form
    public partial class frmMain : Form
    {
        // strings
        private string controlNotFoundString = "";
        private string an6LastHwText = "";
        private string an7LastHwText = "";

        /// <summary>
        /// A relative file name, so it resolves against the process current directory at startup.
        /// Form1_CreateOrSetAppData copies that file into the per-user folder and points
        /// myDefaultXmlFile at the copy.
        /// </summary>
        private string default_file = "XM500_default_E.xml";

        /// <summary>
        /// Path of the configuration file the user loaded or saved. An empty string means there is
        /// none: direct Save stays disabled and save_file suggests Default.xml.
        /// </summary>
        private string xml_disk_file = "";

        // array of labels to either show or not
        private Label[] set_pt_1_label = new Label[8];
        // array of textboxes to either show or not
        private mTextBox[] set_pt_1x_tbox = new mTextBox[8];
        private mTextBox[] set_pt_1y_tbox = new mTextBox[8];
        // array of labels to either show or not
        private Label[] set_pt_2_label = new Label[8];
        // array of textboxes to either show or not
        private mTextBox[] set_pt_2x_tbox = new mTextBox[8];
        private mTextBox[] set_pt_2y_tbox = new mTextBox[8];

        /// <summary>
        /// Countdown in data timer ticks. data_timer_Tick decrements it, refreshes the engine data
        /// label each time it reaches zero and restarts it at 5, so the label updates on every
        /// fifth tick.
        /// </summary>
        private ushort u16_eng_data_time = 5;
        /// <summary>
        /// The order matters. The per-user folder and working file paths are set before the
        /// designer controls are built and before readDefaultCfg runs. SetFormDefaults comes last,
        /// after the custom controls and the control callback are in place. The thread then pauses
        /// for 400 ms before calling startup_sound, whose body is empty.
        /// </summary>
        public frmMain()
        {
            b_eng_mode = Properties.Settings.Default.b_eng_mode;
            myEnum = new frmEnum();

            Form1_CreateOrSetAppData();
            InitializeComponent();
            initCustomControls();
            setControlCallback(this);
            readDefaultCfg();            //reads the file contents into memory

            SetFormDefaults();
            System.Threading.Thread.Sleep(400);
            startup_sound();

        }
        private void startup_sound()
        {
        }
        /// <summary>
        /// frm_diagnostic is created here, not in the constructor, so it is null until the form
        /// loads; the diagnostic menu handler and data_timer_Tick both use it. boldFont, made here,
        /// is disposed in Form1_FormClosing when the close goes ahead.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            frm_diagnostic = new frmDiagnostic();

            toolTip1.ToolTipTitle = "Invalid Input";
            // Set any Text field errors to be Bold Red
            boldFont = new Font(this.Font, FontStyle.Bold);
        }

        /// <summary>
        /// Resolves the per-user application data folder, the documents folder and the startup
        /// directory, and creates the tool's folder under application data if needed. It then
        /// builds the temporary upload and download paths and the working default XML and S19 paths
        /// inside that folder. The two copy blocks refresh those working copies from files of the
        /// same names in the current directory.
        /// </summary>
        private void Form1_CreateOrSetAppData()
        {
            //Set the application data folder for the current user
            ApplicationDataDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            // Set the folder for working files to the user's documents folder
            WorkingDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            // Set the true working directory to the current directory
            ApplicationDirectory = Directory.GetCurrentDirectory();

            // Set the application folder for the current user
            myAppDir = ApplicationDataDirectory + "\\XM500 Config Tool 2.5";

            if (!Directory.Exists(myAppDir))
            {
                Directory.CreateDirectory(myAppDir);
            }

            // Set the path to the working folder

            myTempUpLoadFile = Path.Combine(myAppDir, sz_upload_data_file);
            myTempDownLoadFile = Path.Combine(myAppDir, sz_download_data_file);

            myDefaultXmlFile = Path.Combine(myAppDir, default_file);
            myDefaultS19File = Path.Combine(myAppDir, sz_download_s19_file);

            // Copy the XML Configuration data file to the localy configured directory if it has been updated
            FileInfo source_def_f_info = new FileInfo(default_file);
            // The source comes from the current directory and the target from the per-user folder.
            // Nothing is copied when the source is absent, so an existing working copy is kept as
            // it is.
            FileInfo target_def_f_info = new FileInfo(myDefaultXmlFile);
            if (source_def_f_info.Exists)
            {
                if (target_def_f_info.Exists)
                {
                    // Any difference counts, not only a newer source. For example, a source of
                    // 2048 bytes against a target of 2040 bytes replaces the target, and so do
                    // equal lengths with different write times.
                    if ((source_def_f_info.LastWriteTime != target_def_f_info.LastWriteTime)
                        || (source_def_f_info.Length != target_def_f_info.Length))
                    {
                        // Resetting the attributes clears a read-only flag, which would otherwise
                        // make the delete below throw.
                        File.SetAttributes(myDefaultXmlFile, FileAttributes.Normal);
                        target_def_f_info.Delete();
                        File.Copy(default_file, myDefaultXmlFile);
                    }
                }
                else        //target doesn't exist
                {
                    File.Copy(default_file, myDefaultXmlFile);
                }
            }

            // Copy S19 Application file to the localy configured application directory if it has been updated
            FileInfo source_s19_f_info = new FileInfo(sz_download_s19_file);
            FileInfo target_s19_f_info = new FileInfo(myDefaultS19File);
            // The same refresh rule as for the XML file: copy when the target is absent, replace
            // it when its write time or length differs, and leave it alone when no source exists.
            if (source_s19_f_info.Exists)
            {
                if (target_s19_f_info.Exists)
                {
                    if ((source_s19_f_info.LastWriteTime != target_s19_f_info.LastWriteTime)
                        || (source_s19_f_info.Length != target_s19_f_info.Length))
                    {
                        File.SetAttributes(myDefaultS19File, FileAttributes.Normal);
                        target_s19_f_info.Delete();
                        File.Copy(sz_download_s19_file, myDefaultS19File); // Now perform the copy.
                    }
                }
                else        //target doesn't exist
                {
                    File.Copy(sz_download_s19_file, myDefaultS19File);
                }
            }

        }
 
        /// <summary>
        /// When exit_application says not to quit, the user asked to save. The close is cancelled
        /// and the Save As dialog opens, and the form stays open whether or not a file is written.
        /// Otherwise the bold font is released before the form goes away.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            bool quit_ok;

            quit_ok = exit_application();
            if (!quit_ok)               // not OK to quit
            {
                e.Cancel = true;
                save_file();
            }
            else
                boldFont.Dispose();
        }
        /// <summary>
        /// Returns false only when the configuration has changed and the user answers Yes to
        /// saving; every other path starts the exit and returns true. Application.Exit and Close
        /// raise FormClosing again, so exit_in_progress is set before them. That makes the nested
        /// call return true at once without asking a second time.
        /// </summary>
        private bool exit_application()
        {
            bool quit_ok = true;

            if (!exit_in_progress)
            {
                if (myCfg.data_changed())
                {
                    if (MessageBox.Show("Do you want to save changes to this configuration?", "Exit Application",
                        MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // Yes means save first. A false quit_ok tells the caller to keep the form
                        // open and show the save dialog, and the exit is not started.
                        quit_ok = false;
                        exit_in_progress = false;
                    }
                    else
                    {
                        exit_in_progress = true;
                        Application.Exit();
                        Close();
                    }
                }
                else
                {
                    exit_in_progress = true;
                    Application.Exit();
                    Close();
                }
            }
            return (quit_ok);
        }
        /// <summary>
        /// Closing validates only the focused control, as Windows Forms does. Mono's close would
        /// validate every control, disabled ones included, and store their placeholder texts.
        /// </summary>
        public override bool ValidateChildren()
        {
            return this.Validate(true);
        }
        /// <summary>
        /// Ends the application once the main form has closed.
        /// </summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
            Close();
        }
        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
        }

        // Before a file menu is expanded, validate any tbox fields - this works
        private void menuStrip1_MenuActivate(object sender, EventArgs e)
        {
            //Update the Legends for Digital inputs to match the SPN selections
            initCustSenderControls();

            // validate_tbox returns false when a text box holds an out-of-range value. The same
            // check runs again in FileToolStripMenuItem_Click when the File item itself is
            // clicked.
            bool ok = validate_tbox();

            if (!ok)
            {
                // The strip is disabled for the Focus call and re-enabled straight after, so focus
                // goes back to the last edited text box while the menu stays usable. Without a
                // LastTbControl the strip is only toggled.
                menuStrip1.Enabled = false;
                if (LastTbControl != null)
                    LastTbControl.Focus();
                menuStrip1.Enabled = true;
            }
        }

        // Top level File Menu Item was selected - check for errors and hide menu if there are range errors
        private void FileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // validate_tbox is false when a text box value is out of range. The dropdown that just
            // opened is closed (a sent Escape reaches the focused box, not the menu, under Mono), so
            // no file command can run until the value is corrected.
            bool ok = validate_tbox();
            if (!ok)        // Range error - so hide menubar, raise tbox field
                FileToolStripMenuItem.HideDropDown();

        }

        // Top level File Menu Item get's events from a series of menu selections, 
        // Load, Receive, Send, Exit

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Makes the same decision as closing the window, but nothing is cancelled here. If the
            // user chose to save, the Save As dialog opens and the application keeps running
            // afterwards.
            bool quit_ok;

            quit_ok = exit_application();
            if (!quit_ok)
                save_file();
        }

        /// <summary>
        /// Only changes the S19 path held in myDefaultS19File; the file is not read here. Cancel,
        /// or any exception thrown by the dialog, leaves the path unchanged.
        /// </summary>
        private void openAppToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tb_range_err)
                return;

            // The dialog is created for each call and disposed in finally. The empty catch means a
            // dialog failure leaves the command with no effect.
            OpenFileDialog openFileDialog = new OpenFileDialog();

            try
            {
                // Configure open file dialog box
                openFileDialog.Filter = "S19 Files|*.s19|All Files|*.*"; // Filter files by extension
                openFileDialog.Title = "Select a S19 File";
                // Process open file dialog box results
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Open document
                    if (openFileDialog.FileNames.Length > 0)
                        myDefaultS19File = openFileDialog.FileName;
                }
            }
            catch
            {
            }
            finally
            {
                openFileDialog.Dispose();
            }
        }
        /// <summary>
        /// Points back at the per-user copy that Form1_CreateOrSetAppData refreshes at startup.
        /// </summary>
        private void setAppToDefaultToolStripMenuItem_Click(object sender, EventArgs e)
        {
            myDefaultS19File = Path.Combine(myAppDir, sz_download_s19_file);
        }

        /// <summary>
        /// A range error blocks loading, as it does for New, Receive, Send and the other guarded
        /// commands. After a file is chosen, LoadFileFromDisk builds a fresh parser from it and
        /// SetFormDefaults reports whether the form could be filled. Only then is the name kept and
        /// direct Save enabled.
        /// </summary>
        private void loadToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (tb_range_err)
                return;

            OpenFileDialog openFileDialog = new OpenFileDialog();

            try
            {
                // Configure open file dialog box
                openFileDialog.Filter = "XML Files|*.xml|All Files|*.*"; // Filter files by extension
                openFileDialog.Title = "Select a Config File";
                // Process open file dialog box results
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Open document
                    if (openFileDialog.FileNames.Length > 0)
                    {
                        xml_disk_file = openFileDialog.FileName;
                        LoadFileFromDisk(xml_disk_file);
                        bool valid_xml = SetFormDefaults();
                        if (valid_xml)
                        {
                            // LastIndexOf gives -1 when there is no backslash, so adding 1 takes
                            // the whole string. For C:\cfg\a.xml the last backslash is at index 6,
                            // the name starts at index 7, and the title shows a.xml.
                            int index_last_sep = xml_disk_file.LastIndexOf('\\') + 1;
                            string name_only = xml_disk_file.Substring(index_last_sep);
                            this.Text = "  XM500 Config Tool - " + name_only;
                            // Enable saving to filename specified
                            saveConfigToolStripMenuItem.Enabled = true;
                        }
                        else
                        {
                            // On a mismatch the defaults are shown as after New: the rejected file
                            // name is forgotten and direct Save is disabled.
                            xml_disk_file = "";
                            // The default file is read into the parser that LoadFileFromDisk just
                            // created. The anIn DigIn check boxes are cleared before the legends
                            // are rebuilt, and SetFormDefaults then runs a second time on the
                            // restored defaults.
                            saveConfigToolStripMenuItem.Enabled = false;
                            myCfg.read(myDefaultXmlFile);

                            // clear anIn digs on disk for SPN selection
                            initAnAsDigCheckBoxes();
                            initCustSenderControls();
                            this.Text = "  XM500 Config Tool  ";
                            SetFormDefaults();
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                openFileDialog.Dispose();
            }
        }

        /// <summary>
        /// Replaces myCfg with a new XmlParser and reads the file into it, so the earlier
        /// configuration is dropped even when the read fails. If the temporary upload file fails to
        /// read, the same parser rereads the working default XML and a transfer error is shown. For
        /// any other file only an XML error is shown, and myCfg stays the parser whose read
        /// returned false; loadToolStripMenuItem1_Click then checks the result of SetFormDefaults.
        /// </summary>
        private void LoadFileFromDisk(string filename)
        {
            //Dispose existing config, create new const, read disk file into new const buffer
            if (myCfg != null)
            {
                myCfg = null;
            }

            myCfg = new XmlParser();
            bool ret_val = myCfg.read(filename);       //reads the file contents into memory

            if (!ret_val)
            {
                // Compared as exact strings, so only the path built in Form1_CreateOrSetAppData
                // takes the fallback.
                if (filename == myTempUpLoadFile)
                {
                    ret_val = myCfg.read(myDefaultXmlFile);    //reads the file contents into memory
                    MessageBox.Show("Transfer failed - Reloading default configuration",
                        "Transfer Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    MessageBox.Show("Can't open XML Document", "XML Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }
        /// <summary>
        /// The save offer appears only when a file name is known and myCfg reports changes; with no
        /// name, nothing is offered. A failed save shows an error, but the reset still goes ahead.
        /// New then ends with the working default XML reread into the current parser, the file name
        /// forgotten and direct Save disabled.
        /// </summary>
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tb_range_err)
                return;

            // New configuration - check if current configuration should be saved
            if (xml_disk_file != "")              // Not the first new - always reload defaults
            {
                if (myCfg.data_changed())
                {
                    if (MessageBox.Show("Do you want to save the current configuration first?", "New Application",
                        MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        bool ret_val = myCfg.save(xml_disk_file);
                        if (!ret_val)
                        {
                            MessageBox.Show("File save not successful", "File Save Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }
            }

            xml_disk_file = "";
            saveConfigToolStripMenuItem.Enabled = false;

            myCfg.read(myDefaultXmlFile);       //reads the file contents into memory

            // clear anIn digs on disk for SPN selection
            initAnAsDigCheckBoxes();

            initCustSenderControls();

            this.Text = "  XM500 Config Tool  ";

            SetFormDefaults();
        }

        /// <summary>
        /// save_file leaves xml_disk_file unchanged on Cancel. After a cancelled Save As, the Save
        /// item is therefore still enabled whenever a name was already known.
        /// </summary>
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!tb_range_err)
            {
                save_file();
                // Enable direct File Saves
                if (xml_disk_file != "")
                    saveConfigToolStripMenuItem.Enabled = true;
            }
        }

        /// <summary>
        /// Shows the dialog preset to the current file name, or to Default.xml when there is none.
        /// The actual write happens in saveFileDialog1_FileOk, before the dialog closes. A
        /// confirmed name becomes xml_disk_file, and the title is rebuilt from xml_disk_file even
        /// after Cancel.
        /// </summary>
        private void save_file()
        {
            saveFileDialog1.Title = "File Save";
            if (xml_disk_file == "")
            { saveFileDialog1.FileName = "Default.xml"; }
            else
                saveFileDialog1.FileName = xml_disk_file;

            saveFileDialog1.Filter = "XML Files|*.xml|All Files|*.*";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.OverwritePrompt = true; // Prompt to overwrite existing files
            if (saveFileDialog1.ShowDialog() != DialogResult.Cancel)
                xml_disk_file = saveFileDialog1.FileName;

            // With no file name yet and Cancel pressed, LastIndexOf returns -1, the substring
            // starts at 0 of an empty string, and the title ends in a dash with no name.
            int index_last_sep = xml_disk_file.LastIndexOf('\\') + 1;
            string name_only = xml_disk_file.Substring(index_last_sep);
            this.Text = "  XM500 Config Tool - " + name_only;
        }
        /// <summary>
        /// The dialog closes with OK only after a successful write, so save_file adopts only a name
        /// that was actually saved.
        /// </summary>
        private void saveFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = !myCfg.save(saveFileDialog1.FileName);       //writes to a file; on failure the dialog stays open
        }
        /// <summary>
        /// Writes straight to xml_disk_file without a dialog. With no name it does nothing, and a
        /// failed write only shows an error.
        /// </summary>
        private void saveConfigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!tb_range_err)
            {
                if (xml_disk_file != "")
                {
                    bool ret_val = myCfg.save(xml_disk_file);
                    if (!ret_val)
                    {
                        MessageBox.Show("File save not successful", "File Save Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
        }
        /// <summary>
        /// After the connection form closes, the form is reloaded only if the temporary upload file
        /// exists. LoadFileFromDisk falls back to the working default XML when that file cannot be
        /// read.
        /// </summary>
        private void receiveConfigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tb_range_err)
                return;
            
            // First Receive to temporary file
            frmGetConnection PortForm = new frmGetConnection("get_config_file");
            try
            {
                // ShowDialog blocks until the connection form closes, so the file check below sees
                // whatever the transfer left behind.
                PortForm.ShowDialog();
            }
            catch
            {
            }
            finally
            {
                PortForm.Dispose();
            };
            // file transfer success - now replace current config with default values
            if (File.Exists(myTempUpLoadFile))
            {
                LoadFileFromDisk(myTempUpLoadFile);
                // The title loses the file name, but xml_disk_file itself is not cleared here.
                this.Text = "  XM500 Config Tool  ";

                SetFormDefaults();
                // Deleting the temporary file means a later receive that produces no file leaves
                // the form as it is, instead of reloading this data. A failed delete is ignored.
                try
                {
                    File.Delete(myTempUpLoadFile);
                }
                catch
                {
                }

            }

        }
        // Send current configuration
        private void sendConfigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tb_range_err)
                return;

            // The current configuration is written to the temporary download file before the
            // connection form opens in send_config_file mode.
            myCfg.save(myTempDownLoadFile);       //writes to a file 
            frmGetConnection PortForm = new frmGetConnection("send_config_file");
            try
            {
                PortForm.ShowDialog();
            }
            catch
            {
            }
            finally
            {
                PortForm.Dispose();
            };
        }
        // Send XM500 application data
        private void sendApplicationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike the other guarded commands here, this one runs even while tb_range_err is
            // set.
            frmGetConnection PortForm = new frmGetConnection("send_s19_file");
            try
            {
                PortForm.ShowDialog();
            }
            catch
            {
            }
            finally
            {
                PortForm.Dispose();
            };
        }

        private void portSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tb_range_err)
                return;

            frmGetConnection PortForm = new frmGetConnection("do_port");
            try
            {
                PortForm.ShowDialog();
            }
            catch
            {
            }
            finally
            {
                PortForm.Dispose();
            }
        }
        private void documentationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tb_range_err)
                return;

            // Help.ShowHelp is given a relative name, so the current directory is first set back
            // to the startup directory, which a file dialog may have changed.
            Directory.SetCurrentDirectory(ApplicationDirectory);
            Help.ShowHelp(this, "XM500_Config_Tool.chm");
        }
        private void aboutToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (tb_range_err)
                return;

            frmAboutBox HelpAbout = new frmAboutBox();
            try
            {
                HelpAbout.ShowDialog();
            }
            catch
            {
            }
            finally
            {
                HelpAbout.Dispose();
            }
        }

        /// <summary>
        /// Refusing to leave a tab while tb_range_err is set keeps the user on the page with the
        /// out-of-range value. The three handlers below apply the same rule to the inner tab
        /// controls.
        /// </summary>
        private void MainTabControl_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            if (tb_range_err)
                e.Cancel = true;
        }
        private void digitalTabControl_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            if (tb_range_err)
                e.Cancel = true;
        }
        private void analogTabControl_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            if (tb_range_err)
                e.Cancel = true;
        }
        private void digOutTabControl_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            if (tb_range_err)
                e.Cancel = true;
        }

        /// <summary>
        /// Main tab index 1 refreshes the mag page unit labels and returns. On the analog page,
        /// sub-tabs 1 to 7 refresh the labels of the matching input. Sub-tab 0, and any index above
        /// 7, falls through to anIn0. Other main pages change nothing.
        /// </summary>
        private void MainTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Update the mag page unit labels
            if (MainTabControl.SelectedIndex == 1)
            {
                magUpdateUnitLabels();
                return;
            }

            // Update Unit Labels if Analog Input Form selected

            if (MainTabControl.SelectedTab.Name == "tabPage_AnIn")
            {
                switch (analogTabControl.SelectedIndex)
                {
                    // Case 0 breaks out of the switch instead of returning, which is how anIn0
                    // reaches the call after it.
                    case 0:
                        break;
                    case 1:
                        anInUpdateUnitLabels(anIn1SpnComboBox.Text, an1MinValLabel,
                            an1MaxValLabel, an1Flt1StPtLabel, an1Flt2StPtLabel);
                        return;
                    case 2:
                        anInUpdateUnitLabels(anIn2SpnComboBox.Text, an2MinValLabel,
                            an2MaxValLabel, an2Flt1StPtLabel, an2Flt2StPtLabel);
                        return;
                    case 3:
                        anInUpdateUnitLabels(anIn3SpnComboBox.Text, an3MinValLabel,
                            an3MaxValLabel, an3Flt1StPtLabel, an3Flt2StPtLabel);
                        return;
                    case 4:
                        anInUpdateUnitLabels(anIn4SpnComboBox.Text, an4MinValLabel,
                            an4MaxValLabel, an4Flt1StPtLabel, an4Flt2StPtLabel);
                        return;
                    case 5:
                        anInUpdateUnitLabels(anIn5SpnComboBox.Text, an5MinValLabel,
                            an5MaxValLabel, an5Flt1StPtLabel, an5Flt2StPtLabel);
                        return;
                    case 6:
                        anInUpdateUnitLabels(anIn6SpnComboBox.Text, an6MinValLabel,
                            an6MaxValLabel, an6Flt1StPtLabel, an6Flt2StPtLabel);
                        return;
                    case 7:
                        anInUpdateUnitLabels(anIn7SpnComboBox.Text, an7MinValLabel,
                            an7MaxValLabel, an7Flt1StPtLabel, an7Flt2StPtLabel);
                        return;
                }
                // Update the controls of anIn0, which doesn't have a min and max text box
                anInUpdateUnitLabels(anIn0SpnComboBox.Text, null,
                    null, an0Flt1StPtLabel, an0Flt2StPtLabel);
            }
        }

        //***************************************************************************
        //This is just the same basically as SetFormControls except for the page loop
        //***************************************************************************
        private int SetFormHourMeterControls()
        {
            return (SetFormControls(tabPage_HourMeter));
        }

        /// <summary>
        /// Walks Page's children in order, loading each data control from myCfg and descending into
        /// containers. It returns val_range_ok or the first other code, which stops the walk. When
        /// init_form_flag is set, an absent record is marked on the control and then treated as
        /// success so the walk goes on. Unless an exception below applies, the control is also
        /// counted in controlErrorCnt and its name is added to controlNotFoundString. A control
        /// whose record reappears on a later walk is re-enabled.
        /// </summary>
        private int SetFormControls(Control Page)
        {
            int retVal = (int)XmlParser.ValType.val_range_ok;

            // Invalidate and Update force a repaint before the walk, and each recursive call
            // repeats this for its container.
            this.Invalidate();
            this.Update();
            foreach (Control control in Page.Controls)
            {
                if (control is Label)
                {
                    // do nothing 
                    continue;
                }
                else if (control is mTextBox)
                {
                    retVal = myCfg.init((mTextBox)control);
                    // Without init_form_flag, an absent record is not turned into success, so it
                    // ends the walk and is returned to the caller.
                    if ((retVal == (int)XmlParser.ValType.val_no_rec_found) && init_form_flag)      // record not found in XML
                    {
                        ((mTextBox)control).rec_not_found = true;

                        ((mTextBox)control).Text = "";
                        ((mTextBox)control).Enabled = false;
                        ((mTextBox)control).BackColor = Color.LightCoral;
                        //  disable the parent groupbox if a specific field is not found
                        if (((mTextBox)control).id == frmEnum.eId.e_engRunningDataTextBox)
                        {
                            // An absent engine running record disables its whole group box and
                            // colours its three combo boxes, without counting an error.
                            engRunningGroupBox.Enabled = false;
                            EngRpmActiveComboBox.BackColor = Color.LightCoral;

                            EngRpmSrcComboBox.BackColor = Color.LightCoral;

                            EngRpmComboBox.BackColor = Color.LightCoral;

                            setEngRpmCheckBoxState(false);
                        }
                        else if (ignoreUserCheckBox.Checked && ((mTextBox)control).id == frmEnum.eId.e_sourceAddrTextBox)
                        {
                            // With ignoreUserCheckBox checked, an absent source address is
                            // cleared, disabled and coloured, but it is not counted or listed.
                            ;   // display source address even if ignoring user values.
                        }
                        else if (((mTextBox)control).id == frmEnum.eId.e_pgn65350_RateTextBox)
                        {
                            // An absent gauge rate record disables the rate group and colours its
                            // combo box, also without counting.
                            pgnTxRateGroupBox.Enabled = false;
                            prop_gaugeRateComboBox.BackColor = Color.LightCoral;
                        }
                        else
                        {
                            // Every other absent text box is listed by name, each on a new line
                            // after two tabs, and counted. The hidden external output box also
                            // disables and colours its check box.
                            controlNotFoundString = controlNotFoundString + "\n\t\t" + control.Name;
                            controlErrorCnt++;
                            if (((mTextBox)control).id == frmEnum.eId.e_extOutCtrlTextBoxHidden)
                            {
                                digOutCtrlCheckBox.Enabled = false;
                                digOutCtrlCheckBox.BackColor = Color.LightCoral;
                            }
                        }
                        // Resetting to val_range_ok stops the absent record from ending the walk
                        // at the check after the branches.
                        retVal = (int)XmlParser.ValType.val_range_ok;
                    }
                    else if ((retVal == (int)XmlParser.ValType.val_range_ok) && ((mTextBox)control).rec_not_found)
                    {
                        ((mTextBox)control).rec_not_found = false;
                        // record not found - now found

                        ((mTextBox)control).Enabled = true;
                        ((mTextBox)control).BackColor = Color.White;
                        //  enable the parent groupbox if a specific field is now found
                        if (((mTextBox)control).id == frmEnum.eId.e_engRunningDataTextBox)
                        {
                            // Only the engine running group is re-enabled here; the gauge rate
                            // group and the output check box are not touched on recovery.
                            engRunningGroupBox.Enabled = true;
                            EngRpmActiveComboBox.BackColor = Color.White;

                            EngRpmSrcComboBox.BackColor = Color.White;

                            EngRpmComboBox.BackColor = Color.White;
                        }
                    }
                    // Need to do subsequent initialization after complete init success
                    if (((mTextBox)control).id == frmEnum.eId.e_sourceAddrTextBox)
                    {
                        // These follow-up calls run on every visit to these two boxes, whether
                        // their record was found, absent or restored.
                        handle_addr_check_box_init();
                    }
                    // Need to do subsequent initialization after complete init success
                    if (((mTextBox)control).id == frmEnum.eId.e_engRunningDataTextBox)
                    {
                        handle_eng_run_tbox_init((mTextBox)control);
                    }
                }
                else if (control is mComboBox)
                {                    
                    // Combo boxes follow the same absent and restored rules without special cases:
                    // every absent one is listed and counted.
                    retVal = myCfg.init((mComboBox)control);
                    if ((retVal == (int)XmlParser.ValType.val_no_rec_found) && init_form_flag)      // record not found in XML
                    {
                        ((mComboBox)control).rec_not_found = true;
                        ((mComboBox)control).Enabled = false;
                        ((mComboBox)control).BackColor = Color.LightCoral;
                        controlNotFoundString = controlNotFoundString + "\n\t\t" + control.Name;
                        controlErrorCnt++;
                        retVal = (int)XmlParser.ValType.val_range_ok;
                    }
                    else if ((retVal == (int)XmlParser.ValType.val_range_ok) && ((mComboBox)control).rec_not_found)
                    {
                        ((mComboBox)control).rec_not_found = false;
                        // record not found - now found

                        ((mComboBox)control).Enabled = true;
                        ((mComboBox)control).BackColor = Color.White;
                    }
                }
                else if (control is CheckBox)
                {
                    // Check boxes have no absent-record handling, so any result other than
                    // val_range_ok ends the walk.
                    retVal = myCfg.init((CheckBox)control);
                }
                else if (control is TextBox)
                {
                    retVal = myCfg.init((TextBox)control);
                    // Plain text boxes are disabled and coloured when absent, but they keep their
                    // text and have no rec_not_found flag. The LightCoral colour alone marks them
                    // for the restore branch below.
                    if ((retVal == (int)XmlParser.ValType.val_no_rec_found) && init_form_flag)      // record not found in XML
                    {
                        ((System.Windows.Forms.TextBox)control).Enabled = false;
                        ((System.Windows.Forms.TextBox)control).BackColor = Color.LightCoral;
                        retVal = (int)XmlParser.ValType.val_range_ok;

                        // With ignoreUserCheckBox checked, the four user and base job boxes are
                        // left out of the count and the list.
                        if (ignoreUserCheckBox.Checked && (control.Name == "UserIdTextBox" || control.Name == "UserVerTextBox"
                            || control.Name == "BaseJobNumTextBox" || control.Name == "BaseJobVerTextBox"))
                            ;   // Skip
                        else
                        {
                            controlNotFoundString = controlNotFoundString + "\n\t\t" + control.Name;
                            controlErrorCnt++;
                        }
                    }
                    else if ((retVal == (int)XmlParser.ValType.val_range_ok) && (((System.Windows.Forms.TextBox)control).BackColor == Color.LightCoral))
                    {
                        // Restored base job boxes turn AliceBlue and keep Enabled false, so they
                        // stay disabled. Other restored boxes are enabled and turned white.
                        if ((control.Name == "BaseJobNumTextBox") || (control.Name == "BaseJobVerTextBox"))
                        {
                            ((System.Windows.Forms.TextBox)control).BackColor = Color.AliceBlue;
                        }
                        else
                        {
                            ((System.Windows.Forms.TextBox)control).Enabled = true;
                            ((System.Windows.Forms.TextBox)control).BackColor = Color.White;
                        }
                    }
                }
                else if (control.Controls.Count > 0)
                {
                    // enumerate each page, and then each group box on each page
                    retVal = SetFormControls(control);              // recurse based on recorded Controls
                }
                // A non-ok code from any branch, including one returned by a nested container,
                // breaks out here. Each enclosing call then breaks in turn, so the first failure
                // ends the whole walk.
                if (retVal != (int)XmlParser.ValType.val_range_ok)
                {
                    break;      // terminate the scan
                }
            }
            // A page that is empty, or holds only labels, returns val_range_ok.
            return retVal;
        }

        // To reduce the number of initialization padentics and timers to keep them synchronized,
        // the mTextbox and mComboBox have pointers to keyboard focus
        public void update_focus(mTextBox tbox)
        {
            // LastFocused is compared by name in show_hide_fmi_tbox_data and cleared by the click
            // handlers further down.
            LastFocused = tbox;
        }
        public void update_focus(mComboBox cbox)
        {
            LastFocused = cbox;
        }
        public void update_focus(mCheckBox cbox)
        {
            LastFocused = cbox;
        }

        // Make an ability to update the default user names and version numbers
        private void UserIdTextBox_Enter(object sender, EventArgs e)
        {
            // LastFocused is set to the form rather than null, so the name checks in
            // show_hide_fmi_tbox_data test the form's name.
            LastFocused = this;         // remove LastFocus from any textbox
        }

        private void UserVerTextBox_Enter(object sender, EventArgs e)
        {
            LastFocused = this;         // remove LastFocus from any textbox
        }

        /// <summary>
        /// Only hides the tip. LastFmiButton keeps its value, and show_hide_fmi_tbox_data decides
        /// on the next click whether that button still counts as open.
        /// </summary>
        public void fmiTextBox_Leave(mTextBox tbox)
        {
            if (LastFmiButton != null)
                toolTip2.Hide(LastFmiButton);
        }
        // All Faults have a corresponding FMI box
        public void show_hide_fmi_tbox_data(mButton button)
        {
            // Nothing happens while tb_range_err is set. Before the toggle, a recorded button
            // whose tip text reads empty is forgotten, unless focus sits on a control whose name
            // contains Fmi or sourceAddr. Once focus has moved elsewhere, the next click therefore
            // opens a tip instead of only hiding one.
            if (tb_range_err == false)
            {
                // Check if the LastFmiButton was forcably hidden, and not updated
                if (LastFmiButton != null)
                    if (string.IsNullOrEmpty(toolTip2.GetToolTip(LastFmiButton)))
                        // LastFMI box was hidden - verify it wasn't another Fault FMI selection button
                        if (LastFocused != null)
                            if (LastFocused.Name.IndexOf("Fmi") < 0)
                                if (LastFocused.Name.IndexOf("sourceAddr") < 0)
                                    LastFmiButton = null;

                // A click with no open tip shows it next to the clicked button and focuses the
                // matching FMI text box. A click while a button is recorded hides the tip,
                // whichever button was clicked.
                if (LastFmiButton == null)
                {
                    tip_sound();
                    LastFmiButton = button;
                    toolTip2.ToolTipTitle = "FMI Selection Reference";
                    // The tip appears 50 pixels to the right of the button's top-left corner.
                    toolTip2.Show(fmi_string, button, 50, 0);
                    // For example, anIn3Flt2button moves focus to anIn3Fault2FmiTextBox. A button
                    // name not in the switch shows the tip without moving focus.
                    switch (button.Name)
                    {
                        case "magFlt1button":
                            magFmi1TextBox.Focus();
                            break;
                        case "magFlt2button":
                            magFmi2TextBox.Focus();
                            break;
                        case "dig1Flt1button":
                            digIn1FmiTextBox.Focus();
                            break;
                        case "dig2Flt1button":
                            digIn2FmiTextBox.Focus();
                            break;
                        case "dig3Flt1button":
                            digIn3FmiTextBox.Focus();
                            break;
                        case "dig4Flt1button":
                            digIn4FmiTextBox.Focus();
                            break;
                        case "anIn0Flt1button":
                            anIn0Fault1FmiTextBox.Focus();
                            break;
                        case "anIn0Flt2button":
                            anIn0Fault2FmiTextBox.Focus();
                            break;
                        case "anIn1Flt1button":
                            anIn1Fault1FmiTextBox.Focus();
                            break;
                        case "anIn1Flt2button":
                            anIn1Fault2FmiTextBox.Focus();
                            break;
                        case "anIn2Flt1button":
                            anIn2Fault1FmiTextBox.Focus();
                            break;
                        case "anIn2Flt2button":
                            anIn2Fault2FmiTextBox.Focus();
                            break;
                        case "anIn3Flt1button":
                            anIn3Fault1FmiTextBox.Focus();
                            break;
                        case "anIn3Flt2button":
                            anIn3Fault2FmiTextBox.Focus();
                            break;
                        case "anIn4Flt1button":
                            anIn4Fault1FmiTextBox.Focus();
                            break;
                        case "anIn4Flt2button":
                            anIn4Fault2FmiTextBox.Focus();
                            break;
                        case "anIn5Flt1button":
                            anIn5Fault1FmiTextBox.Focus();
                            break;
                        case "anIn5Flt2button":
                            anIn5Fault2FmiTextBox.Focus();
                            break;
                        case "anIn6Flt1button":
                            anIn6Fault1FmiTextBox.Focus();
                            break;
                        case "anIn6Flt2button":
                            anIn6Fault2FmiTextBox.Focus();
                            break;
                        case "anIn7Flt1button":
                            anIn7Fault1FmiTextBox.Focus();
                            break;
                        case "anIn7Flt2button":
                            anIn7Fault2FmiTextBox.Focus();
                            break;
                        case "anAsDig1Fltbutton":
                            anAsDig1FmiTextBox.Focus();
                            break;
                        case "anAsDig2Fltbutton":
                            anAsDig2FmiTextBox.Focus();
                            break;
                        case "anAsDig3Fltbutton":
                            anAsDig3FmiTextBox.Focus();
                            break;
                        case "anAsDig4Fltbutton":
                            anAsDig4FmiTextBox.Focus();
                            break;
                        case "anAsDig5Fltbutton":
                            anAsDig5FmiTextBox.Focus();
                            break;
                        case "anAsDig6Fltbutton":
                            anAsDig6FmiTextBox.Focus();
                            break;
                        case "anAsDig7Fltbutton":
                            anAsDig7FmiTextBox.Focus();
                            break;
                    }
                }
                else
                {
                    // The second click hides the tip and forgets the button, so the next click on
                    // any button shows it again.
                    toolTip2.Hide(LastFmiButton);
                    LastFmiButton = null;
                }
            }
        }

        //******************************************************************************
        // Show diagnostic window
        //*******************************************************************************
        private void diagnosticWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Follows the item's Checked state at the moment of the click. data_timer_Tick
            // unchecks the item when b_diag_window_hide reports the window was hidden from the
            // window itself.
            if (diagnosticWindowToolStripMenuItem.Checked == true)
            {
                // checked, show the window
                frm_diagnostic.Show();
            }
            else
            {
                // unchecked, hide the window
                frm_diagnostic.Hide();
            }
        }
        private void data_timer_Tick(object sender, EventArgs e)
        {
            // u16_eng_data_time counts 5, 4, 3, 2, 1. On reaching 0 it restarts at 5 and the debug
            // label is refreshed, so that happens on every fifth tick.
            u16_eng_data_time--;
            if (u16_eng_data_time == 0)
            {
                u16_eng_data_time = 5;
                // Update engine data value in engineering features
                if (engRunningDataTextBox.Text != "")
                {
                    // The text is parsed as an unsigned decimal and shown as eight hex digits. For
                    // example, 255 becomes 0x000000FF and 65536 becomes 0x00010000.
                    EngRunDbgLabel.Text = "0x" + (Convert.ToUInt32(engRunningDataTextBox.Text)).ToString("X8");
                }
            }

            // set check box state to unchecked if user has hidden window from window
            if (b_diag_window_hide)
            {
                // The flag is cleared once the menu check is removed, so the uncheck happens once
                // for each hide.
                diagnosticWindowToolStripMenuItem.Checked = false;
                b_diag_window_hide = false;
            }

            // Copy data to diagnostic window from circular buffer
            try
            {
                // s32_comm_data_last is the read index and s32_comm_data_current the write index;
                // equal values mean the ring is empty. Each slot between them is appended to the
                // diagnostic log in order, and the read index moves on, wrapping from the last
                // slot to 0. With a size of 100, index 99 is followed by 0.
                if (cf_comm_data.s32_comm_data_current != cf_comm_data.s32_comm_data_last)
                {
                    // Any exception ends this tick's copy without a message. The read index stays
                    // on the slot that failed, so that slot is tried again on the next tick.
                    while (cf_comm_data.s32_comm_data_current != cf_comm_data.s32_comm_data_last)
                    {
                        // AppendText adds the line and scrolls to it without redrawing the whole
                        // log, which Mono does for each Text assignment.
                        frm_diagnostic.data_text_box.AppendText(cf_comm_data.asz_comm_data[cf_comm_data.s32_comm_data_last]);
                        // Wraps at the same slot as the write index in cf_comm_data.save_comm_data.
                        if (cf_comm_data.s32_comm_data_last < (cf_comm_data.s32_comm_data_max_size - 1))
                            cf_comm_data.s32_comm_data_last++;
                        else
                            cf_comm_data.s32_comm_data_last = 0;
                    }
                }
            }
            catch
            {
            };
        }
        //******************************************************************************
        // Click Handling Functions
        //******************************************************************************
        // Clicking on any group box may lose a text box input range error, 
        // Raise the flag - error on tab select
        // on MainTab
        public void mGroupBox_Click_Handling()
        {
            validate_tbox();        // determine if range has been violated
            // Unlike mTabPage_Click_Handling, this clears LastFocused only when a tip was open.
            if (LastFmiButton != null)
            {
                toolTip2.Hide(LastFmiButton);
                LastFmiButton = null;
                LastFocused = null;
            }
        }
        // Anlg, Digital, Options Tabs
        public void mTabPage_Click_Handling()
        {
            validate_tbox();        // determine if range has been violated
            if (LastFmiButton != null)
            {
                toolTip2.Hide(LastFmiButton);
                LastFmiButton = null;
            }
            // A tab page click always clears focus tracking, whether or not a tip was open.
            LastFocused = null;
        }

        /// <summary>
        /// Links each Type combo box to its Cond combo box in both directions. There are 18 pairs,
        /// the two mag faults and two faults for each of anIn0 to anIn7, giving 36 assignments.
        /// </summary>
        private void InitAnlgFaultPeerData()
        {
            magFault1TypeComboBox.peer = magFault1CondComboBox;
            magFault2TypeComboBox.peer = magFault2CondComboBox;
            anIn0Fault1TypeComboBox.peer = anIn0Fault1CondComboBox;
            anIn0Fault2TypeComboBox.peer = anIn0Fault2CondComboBox;
            anIn1Fault1TypeComboBox.peer = anIn1Fault1CondComboBox;
            anIn1Fault2TypeComboBox.peer = anIn1Fault2CondComboBox;
            anIn2Fault1TypeComboBox.peer = anIn2Fault1CondComboBox;
            anIn2Fault2TypeComboBox.peer = anIn2Fault2CondComboBox;
            anIn3Fault1TypeComboBox.peer = anIn3Fault1CondComboBox;
            anIn3Fault2TypeComboBox.peer = anIn3Fault2CondComboBox;
            anIn4Fault1TypeComboBox.peer = anIn4Fault1CondComboBox;
            anIn4Fault2TypeComboBox.peer = anIn4Fault2CondComboBox;
            anIn5Fault1TypeComboBox.peer = anIn5Fault1CondComboBox;
            anIn5Fault2TypeComboBox.peer = anIn5Fault2CondComboBox;
            anIn6Fault1TypeComboBox.peer = anIn6Fault1CondComboBox;
            anIn6Fault2TypeComboBox.peer = anIn6Fault2CondComboBox;
            anIn7Fault1TypeComboBox.peer = anIn7Fault1CondComboBox;
            anIn7Fault2TypeComboBox.peer = anIn7Fault2CondComboBox;
            magFault1CondComboBox.peer = magFault1TypeComboBox;
            magFault2CondComboBox.peer = magFault2TypeComboBox;
            anIn0Fault1CondComboBox.peer = anIn0Fault1TypeComboBox;
            anIn0Fault2CondComboBox.peer = anIn0Fault2TypeComboBox;
            anIn1Fault1CondComboBox.peer = anIn1Fault1TypeComboBox;
            anIn1Fault2CondComboBox.peer = anIn1Fault2TypeComboBox;
            anIn2Fault1CondComboBox.peer = anIn2Fault1TypeComboBox;
            anIn2Fault2CondComboBox.peer = anIn2Fault2TypeComboBox;
            anIn3Fault1CondComboBox.peer = anIn3Fault1TypeComboBox;
            anIn3Fault2CondComboBox.peer = anIn3Fault2TypeComboBox;
            anIn4Fault1CondComboBox.peer = anIn4Fault1TypeComboBox;
            anIn4Fault2CondComboBox.peer = anIn4Fault2TypeComboBox;
            anIn5Fault1CondComboBox.peer = anIn5Fault1TypeComboBox;
            anIn5Fault2CondComboBox.peer = anIn5Fault2TypeComboBox;
            anIn6Fault1CondComboBox.peer = anIn6Fault1TypeComboBox;
            anIn6Fault2CondComboBox.peer = anIn6Fault2TypeComboBox;
            anIn7Fault1CondComboBox.peer = anIn7Fault1TypeComboBox;
            anIn7Fault2CondComboBox.peer = anIn7Fault2TypeComboBox;
        }

        /// <summary>
        /// Unchecks anIn1DigInCheckBox through anIn7DigInCheckBox, and no box for anIn0 is touched.
        /// Setting Checked raises CheckedChanged only for boxes that were checked.
        /// </summary>
        private void initAnAsDigCheckBoxes()
        {
            anIn1DigInCheckBox.Checked = false;
            anIn2DigInCheckBox.Checked = false;
            anIn3DigInCheckBox.Checked = false;
            anIn4DigInCheckBox.Checked = false;
            anIn5DigInCheckBox.Checked = false;
            anIn6DigInCheckBox.Checked = false;
            anIn7DigInCheckBox.Checked = false;
        }
    }
}
