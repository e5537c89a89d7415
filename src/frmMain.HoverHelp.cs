/*
 * Shows on-demand help tooltips for the main form's combo boxes, text boxes and check boxes. Hover
 * handlers record which control the pointer is over, F1 in frmMain_KeyDown builds the help text
 * and shows it, and Escape or a mouse leave hides it and clears that record. toolTip4 is
 * owner-drawn: Popup measures newline-separated rows and tab-separated columns to size the tip,
 * and Draw measures them again to paint the bold title and cells. mToolTip4Title and toolTip4.Tag
 * are set before Show and read by Popup and Draw, and leave or Escape handlers reset the title to
 * null. Ctrl+Alt+M over the Help menu toggles and saves engineering mode.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using XM500_Configurator.Properties;

namespace XM500_Configurator
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Plays the embedded tooltip sound when a toolTip4 tip is drawn or hidden and before F1
        /// shows a toolTip3 tip.
        /// </summary>
        private void tip_sound()
        {
            try
            {
                // Load reads the sound before the stream is disposed, and any failure is
                // ignored so a missing or broken sound never blocks showing or hiding a tip.
                using (Stream stream = Resources.tooltip)
                {
                    System.Media.SoundPlayer player = new System.Media.SoundPlayer(stream);
                    player.Load();
                    player.Play();
                }
            }
            catch { }
        }

        /// <summary>
        /// Sizes toolTip4 before display, e.g. "A\tB\nCC\tD" gives two rows and two columns, with
        /// width = widest A/CC + widest B/D + 10 + 5*2 and height = both row heights + 30.
        /// </summary>
        private void toolTip4_Popup(object sender, PopupEventArgs e)
        {
            string[] lines;         // Lines of text to display
            int width;              // Width of tooltip.
            int height;             // Height of tooltip.
            int titleWidth = 0;
            int titleHeight = 0;
            int columnMargin = 5;   // Margin between columns.
            // The tips are shown against menuStrip1, so this is the control whose text GetToolTip
            // can return.
            string caption = toolTip4.GetToolTip(e.AssociatedControl);
            // Mono's Show keeps no text for GetToolTip; the F1 handler also leaves it in Tag.
            if (String.IsNullOrEmpty(caption)) caption = toolTip4.Tag as string ?? "";
            lines = caption.Split('\n');
            width = 0;
            height = 0;
            Font thisFont = this.Font;  // Font of the text in the tooltip
            using (Graphics g = Graphics.FromHwnd(this.Handle))
            {   // Calculate column widths
                // The column count comes from the first line, so every later line needs at least
                // as many tab-separated fields; extra fields in later lines are not measured.
                float[] columnWidth = new float[lines[0].Split('\t').Length];
                float[] rowHeight = new float[lines.Length];
                for (int j = 0; j < columnWidth.Length; j++)
                {   // Check against each row
                    for (int i = 0; i < lines.Length; i++)
                    {
                        string drawString = lines[i].Split('\t')[j];
                        SizeF sizef = g.MeasureString(drawString, thisFont);
                        if (sizef.Width > columnWidth[j])
                            columnWidth[j] = sizef.Width;
                        // A row's height is its tallest cell, and a column's width its widest cell
                        // across all rows.
                        if (sizef.Height > rowHeight[i])
                            rowHeight[i] = sizef.Height;
                    }
                }
                // 10 pixels are added as extra width next to one columnMargin per column; the
                // title width below uses the same terms so the two can be compared.
                width = (int)columnWidth.Sum() + 10 + columnMargin * columnWidth.Length;
                // A null title adds nothing, so the width then comes from the columns alone.
                if (mToolTip4Title != null)
                {
                    SizeF titleSize = g.MeasureString(mToolTip4Title, thisFont);
                    titleWidth = (int)titleSize.Width + 10 + columnMargin * columnWidth.Length;
                }
                if (titleWidth > width) width = titleWidth;
                height = (int)rowHeight.Sum() + 30;
            }
            e.ToolTipSize = new Size(width, height);
        }

        /// <summary>
        /// Paints toolTip4 with the visual-style tooltip background and text colour where defined,
        /// else the default background, border and control text colour, then the title and the
        /// tab-separated cells. Any drawing failure is swallowed, the brush is still disposed, and
        /// the sound plays after each paint.
        /// </summary>
        private void toolTip4_Draw(object sender, DrawToolTipEventArgs e)
        {
            SolidBrush brush;
            Font drawFont = this.Font;

            if (System.Windows.Forms.VisualStyles.VisualStyleRenderer.IsSupported &&
                    System.Windows.Forms.VisualStyles.VisualStyleRenderer.IsElementDefined(
                            System.Windows.Forms.VisualStyles.VisualStyleElement.ToolTip.Standard.Normal))
            {
                System.Windows.Forms.VisualStyles.VisualStyleRenderer visualStyleRenderer =
                    new System.Windows.Forms.VisualStyles.VisualStyleRenderer(System.Windows.Forms.VisualStyles.VisualStyleElement.ToolTip.Standard.Normal);
                visualStyleRenderer.DrawBackground(e.Graphics, e.Bounds);
                brush = new SolidBrush(visualStyleRenderer.GetColor(System.Windows.Forms.VisualStyles.ColorProperty.TextColor));
            }
            else
            {
                e.DrawBackground();
                e.DrawBorder();
                brush = new SolidBrush(SystemColors.ControlText);
            }

            try
            {
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                // Draw Title
                if (mToolTip4Title != null)
                {
                    Font TitleFont = new Font(this.Font, FontStyle.Bold);
                    try
                    {
                        // The title sits at the top-left (0,5) and the text block is centred below
                        // it, so no layout space is reserved for the title here.
                        e.Graphics.DrawString(mToolTip4Title, TitleFont, brush, 0, 5);
                    }
                    catch { }
                    TitleFont.Dispose();
                }
                // Measure Text.
                string caption = e.ToolTipText;
                string[] lines = caption.Split('\n');
                string[] words;
                // Measured again with the drawing Graphics, so the values can differ slightly from
                // Popup's.
                float[] columnWidth = new float[lines[0].Split('\t').Length];
                float[] rowHeight = new float[lines.Length];
                // Calculate column widths
                for (int j = 0; j < columnWidth.Length; j++)
                {   // Check against each row
                    for (int i = 0; i < lines.Length; i++)
                    {
                        string drawString = lines[i].Split('\t')[j];
                        SizeF sizef = e.Graphics.MeasureString(drawString, drawFont);
                        if (sizef.Width > columnWidth[j])
                            columnWidth[j] = sizef.Width;
                        if (sizef.Height > rowHeight[i])
                            rowHeight[i] = sizef.Height;
                    }
                }
                // Determine starting heigh based on total text height
                float y = (e.Bounds.Height - rowHeight.Sum()) / 2;
                float x;
                int columnMargin = 10;
                for (int i = 0; i < lines.Length; i++)
                {   // Split text into lines and draw.
                    words = lines[i].Split('\t');
                    // Each row restarts at x = 3; after a cell of width w the next cell starts at
                    // x + w + 10, e.g. 3, then 3 + 40 + 10 = 53.
                    x = 3;
                    for (int j = 0; j < words.Length; j++)
                    {
                        e.Graphics.DrawString(words[j], drawFont, brush, x, y + 8);
                        x = x + columnWidth[j] + columnMargin;
                    }
                    // Rows advance by their own measured height, so a taller row pushes all rows
                    // below it down.
                    y = y + rowHeight[i];
                }
            }
            catch { }
            finally
            {
                // The brush is made before the try, so it is disposed whether drawing succeeds or
                // throws.
                brush.Dispose();
            }
            tip_sound();
        }

        /// <summary>
        /// A combo showing "NONE" is not recorded, so F1 over it opens no SPN tip.
        /// </summary>
        public void spnComboMouseHover(mComboBox cbox)
        {
            if (cbox.Text != "NONE") spnCboxLastHover = cbox;
        }

        /// <summary>
        /// Clearing the title here keeps a later tip from drawing this heading.
        /// </summary>
        public void spnComboMouseLeave(mComboBox cbox)
        {
            if (!String.IsNullOrEmpty(toolTip4.GetToolTip(menuStrip1)))
                tip_sound();
            // Hidden even without a text from GetToolTip, which Mono's Show never keeps.
            toolTip4.Hide(menuStrip1);
            spnCboxLastHover = null;
            mToolTip4Title = null;
        }

        public void senderComboMouseHover(mComboBox cbox)
        {
            // Recorded whatever its text, unlike the SPN combo.
            senderCboxLastHover = cbox;
        }

        public void senderComboMouseLeave(mComboBox cbox)
        {
            if (!String.IsNullOrEmpty(toolTip4.GetToolTip(menuStrip1)))
                tip_sound();
            // Hidden even without a text from GetToolTip, which Mono's Show never keeps.
            toolTip4.Hide(menuStrip1);
            senderCboxLastHover = null;
            mToolTip4Title = null;
        }

        public void hwComboMouseHover(mComboBox cbox)
        {
            hwCboxLastHover = cbox;
        }

        public void hwComboMouseLeave(mComboBox cbox)
        {
            // Hidden without asking GetToolTip, which Mono's Show never fills. The shared title
            // is cleared so the next toolTip3 tip does not inherit this heading.
            toolTip3.Hide(cbox);
            toolTip3.ToolTipTitle = "";
            hwCboxLastHover = null;
        }

        public void saTextBoxMouseHover(mTextBox tbox)
        {
            // F1 only uses this record when engineering mode and b_show_src_addr_tip are both set.
            saTboxLastHover = tbox;
        }

        public void saTextBoxMouseLeave(mTextBox tbox)
        {
            // Outside engineering mode, or with the source-address tip switched off, only the
            // hover record is cleared.
            if (b_eng_mode && b_show_src_addr_tip)
            {
                if (!String.IsNullOrEmpty(toolTip4.GetToolTip(menuStrip1)))
                {
                    toolTip4.Hide(menuStrip1);
                    mToolTip4Title = null;
                    tip_sound();
                }
            }
            saTboxLastHover = null;
        }

        private void helpToolStripMenuItem1_MouseHover(object sender, EventArgs e)
        {
            // Set while the pointer is over the Help menu item; the Ctrl+Alt+M mode switch in
            // frmMain_KeyDown requires it.
            help_hover = true;
        }

        private void helpToolStripMenuItem1_MouseLeave(object sender, EventArgs e)
        {
            help_hover = false;
        }

        // Key press events
        private void frmMain_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the first matching branch of the else-if chain runs, tested in this order: SPN
            // combo, sender combo, source address box, check box, hardware combo, then the mode
            // switch. With several hover records set, F1 acts on the first non-null one in that
            // order.
            string tip_title = "";
            string tip_text = "";
            int spn = -1;

            // Show ToolTip4
            if (e.KeyCode == Keys.F1 && spnCboxLastHover != null)
            {
                string number_str = spnCboxLastHover.Text;
                // The lookup result is converted to an SPN number; only a value of 0 or more opens
                // a tip.
                string res = myCfg.getShortSpnDesc(ref number_str);
                try
                {
                    spn = Convert.ToInt32(res);
                    if (spn > -1)
                    {
                        getSpnString(spn, ref tip_title, ref tip_text);
                        mToolTip4Title = tip_title;
                        // Title and Tag are set before Show because Show raises Popup and Draw,
                        // which read them.
                        toolTip4.Tag = tip_text;
                        toolTip4.Show(tip_text, menuStrip1, 610, -25);
                        // Focus goes back to the hovered combo after the tip opens.
                        spnCboxLastHover.Focus();
                        last_spn_num = spn;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from the conversion, lookup or display ends the handler with
                    // no tip shown; setting spn has no effect because it returns right after.
                    if (ex is FormatException)
                        spn = -1;
                    else if (ex is OverflowException)
                        spn = -1;
                    return;
                }
            }
            // Hide ToolTip4
            else if (e.KeyCode == Keys.Escape && spnCboxLastHover != null)
            {
                if (!String.IsNullOrEmpty(toolTip4.GetToolTip(menuStrip1)))
                    tip_sound();
                // Hidden even without a text from GetToolTip, which Mono's Show never keeps.
                toolTip4.Hide(menuStrip1);
                spnCboxLastHover = null;
                mToolTip4Title = null;
            }

            // Sender Code
            // Show ToolTip4
            else if (e.KeyCode == Keys.F1 && senderCboxLastHover != null)
            {
                string sender_str = senderCboxLastHover.Text;
                // The sender text is passed as shown with no numeric check, unlike the SPN branch.
                getSenderString(sender_str, ref tip_title, ref tip_text);
                mToolTip4Title = tip_title;
                toolTip4.Tag = tip_text;
                toolTip4.Show(tip_text, menuStrip1, 610, -25);
                senderCboxLastHover.Focus();
            }
            // Hide ToolTip4
            else if (e.KeyCode == Keys.Escape && senderCboxLastHover != null)
            {
                if (!String.IsNullOrEmpty(toolTip4.GetToolTip(menuStrip1)))
                    tip_sound();
                // Hidden even without a text from GetToolTip, which Mono's Show never keeps.
                toolTip4.Hide(menuStrip1);
                senderCboxLastHover = null;
                mToolTip4Title = null;
            }
            // Source Address Code
            else if (e.KeyCode == Keys.F1 && saTboxLastHover != null)
            {
                // No second tip is opened while GetToolTip still reports text for menuStrip1.
                if (b_eng_mode && b_show_src_addr_tip && String.IsNullOrEmpty(toolTip4.GetToolTip(menuStrip1)))
                {
                    mToolTip4Title = "                Prefered Global Source Address" +
                                     " Assignment Reference \n\n";
                    // sa_string is both the Tag for Popup and the displayed text.
                    toolTip4.Tag = sa_string;
                    toolTip4.Show(sa_string, menuStrip1, 615, -30);
                }
            }
            // Hide ToolTip4
            else if (e.KeyCode == Keys.Escape && saTboxLastHover != null)
            {
                // As in saTextBoxMouseLeave, the tip is hidden only in engineering mode with the
                // source-address tip enabled, but the hover record and title are cleared either
                // way.
                if (b_eng_mode && b_show_src_addr_tip)
                {
                    if (!String.IsNullOrEmpty(toolTip4.GetToolTip(menuStrip1)))
                    {
                        toolTip4.Hide(menuStrip1);
                        tip_sound();
                    }
                }
                saTboxLastHover = null;
                mToolTip4Title = null;
            }
            // Show ToolTip3
            else if (e.KeyCode == Keys.F1 && checkBoxLastHover != null)
            {
                tip_sound();
                // toolTip3 tips come from processCheckBoxToolTipShow, not the owner-drawn toolTip4
                // path.
                processCheckBoxToolTipShow(checkBoxLastHover);
            }

            // Hide ToolTip3
            else if (e.KeyCode == Keys.Escape && checkBoxLastHover != null)
            {
                toolTip3.Hide(checkBoxLastHover);
                checkBoxLastHover = null;
            }

            else if (e.KeyCode == Keys.F1 && hwCboxLastHover != null)
            {
                tip_sound();
                processHwComboBoxToolTipShow(hwCboxLastHover);
            }
            else if (e.KeyCode == Keys.Escape && hwCboxLastHover != null)
            {
                toolTip3.Hide(hwCboxLastHover);
                // Same reset as hwComboMouseLeave, so the next toolTip3 tip starts without this
                // title.
                toolTip3.ToolTipTitle = "";
                hwCboxLastHover = null;
            }

            // This checks to see if the keys Control+Alt+M are being held, if so then it will switch
            // the mode from user to engineering or vice versa.
            else if ((((e.Modifiers & Keys.Control) == Keys.Control) && e.Alt && e.KeyCode == Keys.M) && help_hover)
            {
                string display_msg;
                if (b_eng_mode)
                    display_msg = "Are you sure you want to change to User Mode?";
                else
                    display_msg = "Are you sure you want to change to Engineering Mode?";
                // Only Yes changes the mode; No leaves the flag and settings unchanged.
                DialogResult result = MessageBox.Show(display_msg, "Mode Change - Restart will be required ", MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    // The new mode is written to the user settings and saved at once, so it
                    // persists across runs.
                    b_eng_mode = !b_eng_mode;
                    Settings.Default.b_eng_mode = b_eng_mode;
                    Settings.Default.Save();
                }
            }
        }
    }
}
