/*
 * Drives the magnetic pickup tab and the two custom sender tabs of the main form, setting which
 * controls are enabled, visible and labelled from values already loaded into them. Loading a tab
 * runs SetFormControls and then rebuilds control state: the mag tab from the active combo and SPN
 * unit type, the sender tabs from the point-count text in sndr1_pts and sndr2_pts. The checkbox
 * handlers and Validating handlers all end in processSender1CheckBox or processSender2CheckBox,
 * which show the first N point rows of that sender. InitCustomSenderData must fill the label and
 * text box arrays before any of those run.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace XM500_Configurator
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Returns the error from SetFormControls; on a non-zero error the enable and label update
        /// is skipped, so the mag controls keep whatever state they had.
        /// </summary>
        public int SetFormMagControls()
        {
            int err = SetFormControls(tabPage_Mag);
            if(err==0)
                magHandlePageActive();
            return err;
        }
        private void magHandlePageActive()
        {
            // Only the exact text "USED" counts as active; any other text, including empty,
            // disables all six controls.
            if (magActiveComboBox.Text == "USED") {
                magTeethTextBox.Enabled = true;
                magRatioTextBox.Enabled = true;
                magTireDiaTextBox.Enabled = true;
                magSpnComboBox.Enabled = true;
                magFault1GroupBox.Enabled = true;
                magFault2GroupBox.Enabled = true;
            } else {
                magTeethTextBox.Enabled = false;
                magRatioTextBox.Enabled = false;
                magTireDiaTextBox.Enabled = false;
                magSpnComboBox.Enabled = false;
                magFault1GroupBox.Enabled = false;
                magFault2GroupBox.Enabled = false;
            }
            // Runs after the enabling above and can disable the ratio and tire boxes again, so
            // swapping these two steps would leave them enabled for non-speed SPNs.
            magUpdateUnitLabels();
        }
        /// <summary>
        /// Only a wheel-based speed SPN uses the ratio and tire diameter, so both boxes are enabled
        /// only for that type. Rpm and the other unit types leave them disabled; rpm also relabels
        /// the setpoints, which the other types show without a unit.
        /// </summary>
        private void magUpdateUnitLabels()
        {
            frmEnum.eSpnUnitType type;
            Boolean speedOutput = false;
            // Defaults are set first so that moving from a speed or rpm SPN to another type leaves
            // no stale unit on the labels.
            magTireDiaLabel.Text = "Tire Dia (in)";
            magSetPtLabel_1.Text = "Setpoint";
            magSetPtLabel_2.Text = "Setpoint";
            // When the pickup is not used, labels stay at the defaults and the enabled states set
            // by magHandlePageActive are left alone.
            if (magActiveComboBox.Text == "USED") {
                type = myCfg.getSpnUnitType(magSpnComboBox.Text);
                switch(type) {
                    case frmEnum.eSpnUnitType.e_wheel_based_speed:
                        // "METRIC" anywhere in the speed unit text selects kph, so "METRIC" gives
                        // "Setpoint (kph)" and any text without it gives "Setpoint (mph)".
                        magSetPtLabel_1.Text = (SpeedUnitsComboBox.Text.Contains("METRIC") == true) ? "Setpoint (kph)" : "Setpoint (mph)";
                        magSetPtLabel_2.Text = (SpeedUnitsComboBox.Text.Contains("METRIC") == true) ? "Setpoint (kph)" : "Setpoint (mph)";
                        speedOutput = true;
                        break;
                    case frmEnum.eSpnUnitType.e_rpm:
                        magSetPtLabel_1.Text = "Setpoint (rpm)";
                        magSetPtLabel_2.Text = "Setpoint (rpm)";
                        break;
                    case frmEnum.eSpnUnitType.e_none:
                        break;
                    case frmEnum.eSpnUnitType.e_distance:
                        break;
                    case frmEnum.eSpnUnitType.e_current:
                        break;
                    case frmEnum.eSpnUnitType.e_power:
                        break;
                    case frmEnum.eSpnUnitType.e_fuel_rate:
                        break;
                }
                if (speedOutput == true) {
                    magRatioTextBox.Enabled = true;
                    magTireDiaTextBox.Enabled = true;
                } else {
                    magRatioTextBox.Enabled = false;
                    magTireDiaTextBox.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Maps each sender's eight point rows into arrays so the process methods can loop by
        /// index, with index i holding point i+1. The process methods read all eight entries of
        /// each array, so this must run before them.
        /// </summary>
        private void InitCustomSenderData()
        {
            set_pt_1_label[0] = SetPt1Label_1; set_pt_1_label[1] = SetPt1Label_2; set_pt_1_label[2] = SetPt1Label_3;
            set_pt_1_label[3] = SetPt1Label_4; set_pt_1_label[4] = SetPt1Label_5; set_pt_1_label[5] = SetPt1Label_6;
            set_pt_1_label[6] = SetPt1Label_7; set_pt_1_label[7] = SetPt1Label_8;

            set_pt_2_label[0] = SetPt2Label_1; set_pt_2_label[1] = SetPt2Label_2; set_pt_2_label[2] = SetPt2Label_3;
            set_pt_2_label[3] = SetPt2Label_4; set_pt_2_label[4] = SetPt2Label_5; set_pt_2_label[5] = SetPt2Label_6;
            set_pt_2_label[6] = SetPt2Label_7; set_pt_2_label[7] = SetPt2Label_8;

            set_pt_1x_tbox[0] = sender1_x1; set_pt_1x_tbox[1] = sender1_x2; set_pt_1x_tbox[2] = sender1_x3;
            set_pt_1x_tbox[3] = sender1_x4; set_pt_1x_tbox[4] = sender1_x5; set_pt_1x_tbox[5] = sender1_x6;
            set_pt_1x_tbox[6] = sender1_x7; set_pt_1x_tbox[7] = sender1_x8;

            set_pt_1y_tbox[0] = sender1_y1; set_pt_1y_tbox[1] = sender1_y2; set_pt_1y_tbox[2] = sender1_y3;
            set_pt_1y_tbox[3] = sender1_y4; set_pt_1y_tbox[4] = sender1_y5; set_pt_1y_tbox[5] = sender1_y6;
            set_pt_1y_tbox[6] = sender1_y7; set_pt_1y_tbox[7] = sender1_y8;

            set_pt_2x_tbox[0] = sender2_x1; set_pt_2x_tbox[1] = sender2_x2; set_pt_2x_tbox[2] = sender2_x3;
            set_pt_2x_tbox[3] = sender2_x4; set_pt_2x_tbox[4] = sender2_x5; set_pt_2x_tbox[5] = sender2_x6;
            set_pt_2x_tbox[6] = sender2_x7; set_pt_2x_tbox[7] = sender2_x8;

            set_pt_2y_tbox[0] = sender2_y1; set_pt_2y_tbox[1] = sender2_y2; set_pt_2y_tbox[2] = sender2_y3;
            set_pt_2y_tbox[3] = sender2_y4; set_pt_2y_tbox[4] = sender2_y5; set_pt_2y_tbox[5] = sender2_y6;
            set_pt_2y_tbox[6] = sender2_y7; set_pt_2y_tbox[7] = sender2_y8;
        }
        private void sender1CheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            int ipts = 0;
            if(sender1CheckBox.Checked) {
                sndr1_pts.Enabled = true;
                // NOTE: Do not add config item for this checkbox.
                if(sndr1_pts.Text == "0") {
                    // Checking a sender whose count is "0" starts it at the full 8 points and
                    // writes that value to the configuration at once.
                    sndr1_pts.Text = "8"; myCfg.put(sndr1_pts, myCfg.node(sndr1_pts),1,6);
                }
                ipts = int.Parse(sndr1_pts.Text);
                // A count of 0 or 1 does nothing here, leaving the point rows as they were; a
                // count from 2 to 8 shows that many rows.
                if(ipts > 1 && ipts <= 8) {
                    processSender1CheckBox(ipts);
                }
            } else { // unchecked
                // The rows are reset before "0" is stored, so on the next load
                // SetFormCustomSenderControls sees this sender as off.
                processSender1CheckBox(0);
                sndr1_pts.Text = "0"; myCfg.put(sndr1_pts, myCfg.node(sndr1_pts), 1, 6);
            }
        }
        private void sender2CheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            int ipts = 0;
            if(sender2CheckBox.Checked) {
                sndr2_pts.Enabled = true;
                // NOTE: Do not add config item for this checkbox.
                if(sndr2_pts.Text == "0") {
                    sndr2_pts.Text = "8"; myCfg.put(sndr2_pts, myCfg.node(sndr2_pts),1,6);
                }
                ipts = int.Parse(sndr2_pts.Text);
                if(ipts > 1 && ipts <= 8) {
                    processSender2CheckBox(ipts);
                }
            } else { // unchecked
                processSender2CheckBox(0);
                sndr2_pts.Text = "0"; myCfg.put(sndr2_pts, myCfg.node(sndr2_pts), 1, 6);
            }
        }
        /// <summary>
        /// Accepts only a whole number from 2 to 8; text such as "1", "9" or "abc" sets Cancel,
        /// which keeps focus in the count box until it holds a valid value.
        /// </summary>
        private void sender1_pts_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            int ipts = 0;
            if(int.TryParse(sndr1_pts.Text, out ipts) && ipts > 1 && ipts <= 8) {
                processSender1CheckBox(ipts);
            } else {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Same range check as sender 1, applied to the sender 2 count and rows.
        /// </summary>
        private void sender2_pts_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            int ipts = 0;
            if(int.TryParse(sndr2_pts.Text, out ipts) && ipts > 1 && ipts <= 8) {
                processSender2CheckBox(ipts);
            } else {
                e.Cancel = true;
            }
        }
        private int SetFormCustomSenderControls()
        {
            int err = SetFormControls(tabPage_Sender);
            // The point count is the only stored state for the sender checkboxes, so "0" means the
            // sender is off and anything else turns the checkbox on. Setting Checked raises
            // CheckedChanged only when the value changes, so the handlers are also run here to
            // set which points are enabled and visible.
            if(sndr1_pts.Text != "0") {
                // Setting Checked here can raise CheckedChanged, which may store a count of 8 if
                // the loaded text was "0" while the box was checked.
                sender1CheckBox.Checked = true;
            } else {
                sender1CheckBox.Checked = false;
            }
            if(sndr2_pts.Text != "0") {
                sender2CheckBox.Checked = true;
            } else {
                sender2CheckBox.Checked = false;
            }
            sender1CheckBox_CheckedChanged(sender1CheckBox, EventArgs.Empty);
            sender2CheckBox_CheckedChanged(sender2CheckBox, EventArgs.Empty);
            // NOTE: These two calls are bogus to accomodate the NOTE
            //       in the "sender1CheckBox_CheckedChanged event handler.
            //       They put the configuration node for the sndr1_pts and 
            //       sndr2_pts in the list of tested configs to remove them.
            // The first non-zero result is returned, starting with the one from SetFormControls.
            int err_pts = myCfg.init(sndr1_pts);
            if (err == 0)
                err = err_pts;
            err_pts = myCfg.init(sndr2_pts);
            if (err == 0)
                err = err_pts;
            return err;
        }
        /// <summary>
        /// With a count of N from 1 to 8, rows 0 to N-1 are shown and enabled and the rest are
        /// hidden and disabled; for example 3 leaves indices 0, 1 and 2 active and hides 3 to 7.
        /// With 0, the count box is disabled and all eight rows stay visible but disabled.
        /// </summary>
        private void processSender1CheckBox(int iPts)
        {
            if(iPts == 0) {
                sndr1_pts.Enabled = false;
            }
            for (int i = 0; i < 8; i++)
            {
                set_pt_1x_tbox[i].Enabled = (i < iPts) ? true : false;
                set_pt_1y_tbox[i].Enabled = (i < iPts) ? true : false;
                // A zero count keeps every row and label shown, greyed out, instead of hiding
                // them.
                if (iPts == 0) {
                    set_pt_1x_tbox[i].Visible = true;
                    set_pt_1y_tbox[i].Visible = true;
                    set_pt_1_label[i].Visible = true;
                    set_pt_1x_tbox[i].Enabled = false;
                    set_pt_1y_tbox[i].Enabled = false;
                } else {
                    set_pt_1_label[i].Visible = (i < iPts) ? true : false;
                    set_pt_1x_tbox[i].Visible = (i < iPts) ? true : false;
                    set_pt_1y_tbox[i].Visible = (i < iPts) ? true : false;
                }
            }
        }
        /// <summary>
        /// Mirror of processSender1CheckBox for sender 2's arrays and count box.
        /// </summary>
        private void processSender2CheckBox(int iPts)
        {
            if (iPts == 0) {
                sndr2_pts.Enabled = false;
            }
            for (int i = 0; i < 8; i++)
            {
                set_pt_2x_tbox[i].Enabled = (i < iPts) ? true : false;
                set_pt_2y_tbox[i].Enabled = (i < iPts) ? true : false;
                if(iPts == 0) {
                    set_pt_2x_tbox[i].Visible = true;
                    set_pt_2y_tbox[i].Visible = true;
                    set_pt_2_label[i].Visible = true;
                    set_pt_2x_tbox[i].Enabled = false;
                    set_pt_2y_tbox[i].Enabled = false;
                } else {
                    set_pt_2_label[i].Visible = (i < iPts) ? true : false;
                    set_pt_2x_tbox[i].Visible = (i < iPts) ? true : false;
                    set_pt_2y_tbox[i].Visible = (i < iPts) ? true : false;
                }
            }
        }
        /// <summary>
        /// Moves focus from whichever count box has it to that sender's first X box; when neither
        /// count box is focused, nothing changes. Leaving the count box raises its Validating event
        /// when validation is on, which refreshes the rows from its value.
        /// </summary>
        private void initCustSenderControls()
        {
            if(sndr1_pts.Focused) {
                sender1_x1.Focus();
            } else if(sndr2_pts.Focused) {
                sender2_x1.Focus();
            }
        }
        /// <summary>
        /// The bold font is released only with the designer components, when disposing is true and
        /// components is not null; base.Dispose always runs last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
                boldFont.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
