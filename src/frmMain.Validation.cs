/*
 * Validates entries in the form's numeric text boxes, plain text boxes and combo boxes, and writes
 * accepted values into myCfg. A numeric mTextBox first gets its integer limits from check_ranges,
 * which reads the SPN chosen in the matching anIn SPN combo box and the unit selections.
 * validate_tbox then parses its text and compares it with those limits. A rejection calls
 * make_sound, shows a toolTip1 balloon with the allowed range and sets the shared tb_range_err
 * flag. An accepted text box stores its value and clears that flag. Combo boxes go through
 * validate_cbox, and the tab click handlers either dismiss toolTip2 or validate the focused
 * control.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using Microsoft.Win32;
using Media = System.Media;

namespace XM500_Configurator
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Clicking the tab body hides the toolTip2 balloon left on LastFmiButton, then clears it
		/// and LastFocused, so a later click does not try to hide the same balloon again.
		/// </summary>
		private void tabPage_Mag_Click(object sender, EventArgs e)
		{
			if (LastFmiButton != null)
			{
				toolTip2.Hide(LastFmiButton);
				LastFmiButton = null;
			}

			LastFocused = null;
		}

		/// <summary>
		/// Same cleanup as the tab click handler above, for the settings tab.
		/// </summary>
		private void tabPage_Settings_Click(object sender, EventArgs e)
		{
			if (LastFmiButton != null)
			{
				toolTip2.Hide(LastFmiButton);
				LastFmiButton = null;
			}

			LastFocused = null;
		}

		/// <summary>
		/// Clicking this tab runs validation of whichever control has focus; the bool result is
		/// discarded here.
		/// </summary>
		private void tabPage_EngRunParms_Click(object sender, EventArgs e)
		{
			validate_tbox();
		}

		/// <summary>
		/// Returns true when the entry is rejected and false when it was stored, the opposite sense
		/// of the parameterless validate_tbox. Integer parsing is used unless iDecPlaces is above
		/// zero; then the text is parsed as a float and checked against fMin and fMax instead.
		/// Example: iMin 0, iMax 145 and text "200" give the message "(Value must be 0 to 145)  ",
		/// set tb_range_err and LastTbControl, and return true.
		/// </summary>
		public bool validate_tbox(mTextBox tbox)
		{
			bool err = false;
			bool type_int = true;

			int val_int = 0;
			float val_float = 0.0f;
			string valid_range = "";

			// Must run before the limits are read below, since it can replace iMin and iMax based
			// on the SPN combo box and the unit selection.
			check_ranges(ref tbox);
			if (tbox.iDecPlaces > 0)
			{
				type_int = false;
			}

			try
			{
				if (type_int)
				{
					val_int = Convert.ToInt32(tbox.Text);
					if ((val_int < tbox.iMin) || (val_int > tbox.iMax))
					{
						valid_range = "(Value must be " + tbox.iMin + " to " + tbox.iMax + ")  ";
						tb_range_err = true;
					}
					else
					{
						tb_range_err = false;
					}
				}
				else
				{
					// Convert.ToSingle parses with the current culture's number format, so the
					// decimal separator follows the system settings.
					val_float = Convert.ToSingle(tbox.Text);
					if ((val_float < tbox.fMin) || (val_float > tbox.fMax))
					{
						valid_range = "(Value must be " + tbox.fMin + ".00 to " + tbox.fMax + ".00)  ";
						tb_range_err = true;
					}
					else
					{
						tb_range_err = false;
					}
				}

				if (tb_range_err)
				{
					LastTbControl = tbox;
					err = true;
					// The sound and balloon appear only when the box has no tooltip text assigned
					// through toolTip1; the error is flagged and returned either way.
					if (string.IsNullOrEmpty(toolTip1.GetToolTip(tbox)))
					{
						make_sound();
						toolTip1.Show(valid_range, tbox, 20, 15, 5000);
						// Call again to show properly
						toolTip1.Show(valid_range, tbox, 20, 15, 5000);
					}
				}
				else
				{
					// Only an in-range value reaches myCfg.put; a rejected value is never written.
					myCfg.put(tbox, myCfg.node(tbox), 1, 6);
				}
			}
			catch (Exception ex) when (ex is FormatException || ex is OverflowException)
			{
				// Empty or non-numeric text raises FormatException, and a number too large for
				// Int32 raises OverflowException. Both are reported with the same range message
				// and bookkeeping as an out-of-range value. Other exceptions propagate to the
				// caller.
				tb_range_err = false;
				if (type_int)
				{
					valid_range = "(Value must be " + tbox.iMin + " to " + tbox.iMax + ")  ";
					tb_range_err = true;
				}
				else
				{
					valid_range = "(Value must be " + tbox.fMin + ".00 to " + tbox.fMax + ".00)  ";
					tb_range_err = true;
				}

				{
					LastTbControl = tbox;
					err = true;
					if (string.IsNullOrEmpty(toolTip1.GetToolTip(tbox)))
					{
						make_sound();
						toolTip1.Show(valid_range, tbox, 20, 15, 5000);
						// Call again to show properly
						toolTip1.Show(valid_range, tbox, 20, 15, 5000);
					}
				}
			}

			return err;
		}

		/// <summary>
		/// Only boxes whose id matches one of the listed fault set point or min/max value ids get
		/// new limits. For any other id, and for an SPN that get_spn_range does not list, the box
		/// keeps the limits it already had. Only iMin and iMax change, so fMin and fMax are never
		/// touched here.
		/// </summary>
		public void check_ranges(ref mTextBox tbox)
		{
			int spn_num;

			// Odd_Faults
			switch(tbox.id)
			{
				// Both fault set points of each input take their range from the SPN selected in
				// that input's SPN combo box.
				case frmEnum.eId.e_anIn1Fault1SetPtTextBox:
				case frmEnum.eId.e_anIn1Fault2SetPtTextBox:
					spn_num = get_spn_num(anIn1SpnComboBox.Text);
					get_spn_range(spn_num, ref tbox);
					break;
				case frmEnum.eId.e_anIn2Fault1SetPtTextBox:
				case frmEnum.eId.e_anIn2Fault2SetPtTextBox:
					spn_num = get_spn_num(anIn2SpnComboBox.Text);
					get_spn_range(spn_num, ref tbox);
					break;
				case frmEnum.eId.e_anIn3Fault1SetPtTextBox:
				case frmEnum.eId.e_anIn3Fault2SetPtTextBox:
					spn_num = get_spn_num(anIn3SpnComboBox.Text);
					get_spn_range(spn_num, ref tbox);
					break;
				case frmEnum.eId.e_anIn4Fault1SetPtTextBox:
				case frmEnum.eId.e_anIn4Fault2SetPtTextBox:
					spn_num = get_spn_num(anIn4SpnComboBox.Text);
					get_spn_range(spn_num, ref tbox);
					break;
				case frmEnum.eId.e_anIn5Fault1SetPtTextBox:
				case frmEnum.eId.e_anIn5Fault2SetPtTextBox:
					spn_num = get_spn_num(anIn5SpnComboBox.Text);
					get_spn_range(spn_num, ref tbox);
					break;
				case frmEnum.eId.e_anIn6Fault1SetPtTextBox:
				case frmEnum.eId.e_anIn6Fault2SetPtTextBox:
					spn_num = get_spn_num(anIn6SpnComboBox.Text);
					get_spn_range(spn_num, ref tbox);
					break;
				case frmEnum.eId.e_anIn7Fault1SetPtTextBox:
				case frmEnum.eId.e_anIn7Fault2SetPtTextBox:
					spn_num = get_spn_num(anIn7SpnComboBox.Text);
					get_spn_range(spn_num, ref tbox);
					break;
			}

			// Even_Calibrate
			switch (tbox.id)
			{
				// The min and max value boxes of each input use the same SPN lookup as its fault
				// set points, so both sets of boxes share one range.
				case frmEnum.eId.e_anIn1MinValTextBox:
				case frmEnum.eId.e_anIn1MaxValTextBox:
					spn_num = get_spn_num(anIn1SpnComboBox.Text);
					get_spn_range(spn_num, ref tbox);
					break;
				case frmEnum.eId.e_anIn2MinValTextBox:
				case frmEnum.eId.e_anIn2MaxValTextBox:
					spn_num = get_spn_num(anIn2SpnComboBox.Text);
					get_spn_range(spn_num, ref tbox);
					break;
				case frmEnum.eId.e_anIn3MinValTextBox:
				case frmEnum.eId.e_anIn3MaxValTextBox:
					spn_num = get_spn_num(anIn3SpnComboBox.Text);
					get_spn_range(spn_num, ref tbox);
					break;
				case frmEnum.eId.e_anIn4MinValTextBox:
				case frmEnum.eId.e_anIn4MaxValTextBox:
					spn_num = get_spn_num(anIn4SpnComboBox.Text);
					get_spn_range(spn_num, ref tbox);
					break;
				case frmEnum.eId.e_anIn5MinValTextBox:
				case frmEnum.eId.e_anIn5MaxValTextBox:
					spn_num = get_spn_num(anIn5SpnComboBox.Text);
					get_spn_range(spn_num, ref tbox);
					break;
				case frmEnum.eId.e_anIn6MinValTextBox:
				case frmEnum.eId.e_anIn6MaxValTextBox:
					spn_num = get_spn_num(anIn6SpnComboBox.Text);
					get_spn_range(spn_num, ref tbox);
					break;
				case frmEnum.eId.e_anIn7MinValTextBox:
				case frmEnum.eId.e_anIn7MaxValTextBox:
					spn_num = get_spn_num(anIn7SpnComboBox.Text);
					get_spn_range(spn_num, ref tbox);
					break;
			}
		}

		/// <summary>
		/// Returns -1 whenever the short description from myCfg.getShortSpnDesc cannot be converted
		/// to an int, whatever exception the conversion throws, because spn_num starts at -1 and
		/// every catch path keeps it there. A -1 matches no case in get_spn_range, so the box keeps
		/// its old limits.
		/// </summary>
		public int get_spn_num(string sSpn)
		{
			int spn_num = -1;
			string short_spn = myCfg.getShortSpnDesc(ref sSpn);

			try
			{
				spn_num = Convert.ToInt32(short_spn);
			}
			catch (Exception ex)
			{
				if (ex is FormatException)
				{
					spn_num = -1;
				}
				else if (ex is OverflowException)
				{
						spn_num = -1;
				}
			}

			return spn_num;
		}

		/// <summary>
		/// Sets integer limits for known SPN numbers. The metric or other range is chosen by
		/// whether the PressUnitComboBox or TempUnitComboBox text contains "METRIC", a
		/// case-sensitive ordinal check. Example: spn_num 100 with pressure text containing
		/// "METRIC" gives 0 to 1000, and otherwise 0 to 145. Unlisted numbers leave the limits as
		/// they were.
		/// </summary>
		public void get_spn_range(int spn_num, ref mTextBox tbox)
		{
			switch (spn_num)
			{
				case 94:	// Fuel_Pressure
				case 100:	// Eng_Oil_Press
					if (PressUnitComboBox.Text.Contains("METRIC"))
					{
						tbox.iMin = 0;
						tbox.iMax = 1000;
					}
					else
					{
						tbox.iMin = 0;
						tbox.iMax = 145;
					}
					break;

				case 96:		// Fuel_Level
				case 98:		// Coolant_Level
				case 111:	// Eng_Oil_LvL
					tbox.iMin = 0;
					tbox.iMax = 1000;
					break;

				case 102:	// Boost_Press
				case 106:	// Intake_Manifold_Press
				case 109:	// Eng_Intake_Manifold_Press
					if (PressUnitComboBox.Text.Contains("METRIC"))
					{
						tbox.iMin = 0;
						tbox.iMax = 500;
					}
					else
					{
						tbox.iMin = 0;
						tbox.iMax = 72;
					}
					break;

				case 105:	// Intake_Manifold_Temp
				case 110:	// Eng_Intake_Manifold_Temp
				case 174:	// Fuel_Temperature
				case 1638:	// HP_Fuel_Temp
					// Temperature SPNs read TempUnitComboBox rather than PressUnitComboBox, so
					// changing only the pressure unit does not move these limits.
					if (TempUnitComboBox.Text.Contains("METRIC"))
					{
						tbox.iMin = -40;
						tbox.iMax = 210;
					}
					else
					{
						tbox.iMin = -40;
						tbox.iMax = 410;
					}
					break;

				case 123:
				case 127:	// Trans_Oil_Press
				case 1387:	// Turbo_Press
				case 1388:	// Turbo_Oil_Press
					if (PressUnitComboBox.Text.Contains("METRIC"))
					{
						tbox.iMin = 0;
						tbox.iMax = 4000;
					}
					else
					{
						tbox.iMin = 0;
						tbox.iMax = 580;
					}
					break;

				case 171:	// Ambient_Temp
				case 173:	// Exhaust_Temp
				case 175:	// Eng_Oil_Temp
				case 177:	// Trans_Temp
					if (TempUnitComboBox.Text.Contains("METRIC"))
					{
						tbox.iMin = (-273);
						tbox.iMax = 1735;
					}
					else
					{
						tbox.iMin = (-459);
						tbox.iMax = 3155;
					}
					break;

				// HP_Fuel_Press
				case 1762:
					if (PressUnitComboBox.Text.Contains("METRIC"))
					{
						tbox.iMin = 0;
						tbox.iMax = 128510;
					}
					else
					{
						tbox.iMin = 0;
						tbox.iMax = 18638;
					}
					break;

				// The custom SPN entries get the same 0 to 32767 range under either unit setting.
				case 523001:	// Custom_SPN_1
				case 523002:	// Custom_SPN_2
				case 523003:	// Custom_SPN_3
				case 523004:	// Custom_SPN_4
				case 523005:	// Custom_SPN_5
				case 523006:	// Custom_SPN_6
				case 523007:	// Custom_SPN_7
					tbox.iMin = 0;
					tbox.iMax = 32767;
					break;
			}
		}

		public void get_spn_max_range(int spn_num)
		{
		}

		/// <summary>
		/// Hides the toolTip1 balloon on the box only when it has tooltip text assigned, the same
		/// condition the validators test before showing one.
		/// </summary>
		public void check_disable_tooltip(mTextBox tbox)
		{
			if (!string.IsNullOrEmpty(toolTip1.GetToolTip(tbox))) toolTip1.Hide(tbox);
		}

		/// <summary>
		/// Plays the embedded error sound; the validators call it just before showing each error
		/// balloon.
		/// </summary>
		private void make_sound()
		{
			try
			{
				// The resource stream is disposed as soon as this block ends, so the sound is
				// loaded before Play runs asynchronously. Any failure to load or play is
				// swallowed, so a missing sound never blocks validation.
				using (Stream sound = Properties.Resources.error)
				{
					Media.SoundPlayer player = new Media.SoundPlayer(sound);
					player.Load();
					player.Play();
				}
			}
			catch
			{
				// no worries
			}
		}

		private bool validate_tbox()
		{
			// Validate(false) validates the focused control even when its AutoValidate setting is
			// turned off. Mono's Validate checks nothing and returns true, so a focused number or
			// list box is also validated here, as Windows does.
			if (!this.Validate(false))
				return false;
			// CancelEventArgs starts with Cancel false, so the result is true unless the focused
			// mTextBox or mComboBox handler sets Cancel. Any other focused control type counts as
			// valid once Validate(false) succeeds.
			System.ComponentModel.CancelEventArgs ce = new System.ComponentModel.CancelEventArgs();
			if (ActiveControl is mTextBox)
				((mTextBox)ActiveControl).mTextBox_Validation(ActiveControl, ce);
			else if (ActiveControl is mComboBox)
				((mComboBox)ActiveControl).ComboBox_Validation(ActiveControl, ce);
			return !ce.Cancel;
		}

		//+++++++++++++++++++++++++++++++++++
		public bool validate_tbox(System.Windows.Forms.TextBox tbox)
		{
			// Checks a plain TextBox by its Name: UserIdTextBox allows up to 16 characters and
			// UserVerTextBox up to 8. Any other name keeps limit 0, so only empty text is
			// accepted. Returns true when the text was stored, the reverse of the mTextBox
			// overload's error flag. Example: 17 characters in UserIdTextBox set tb_range_err and
			// show "Max string length is 16 characters.".
			bool stored = false;
			int limit = 0;

			if (tbox.Name == "UserIdTextBox")
			{
				limit = 16;
			}
			else if (tbox.Name == "UserVerTextBox")
			{
				limit = 8;
			}

			if (tbox.Text.Length > limit)
			{
				tb_range_err = true;
				if (string.IsNullOrEmpty(toolTip1.GetToolTip(tbox)))
				{
					make_sound();
					toolTip1.Show("Max string length is " + limit + " characters.", tbox, 20, 15, 5000);
					// Call again to show properly
					toolTip1.Show("Max string length is " + limit + " characters.", tbox, 20, 15, 5000);
				}
			}
			else
			{
				// The text and then its length as a decimal string are stored by two separate put
				// calls against the same node.
				myCfg.put(tbox.Text, myCfg.node(tbox), 1, 3, 0);
				myCfg.put(tbox.Text.Length.ToString(), myCfg.node(tbox), 1, 4, 0);
				tb_range_err = false;
				stored = true;
			}

			return stored;
		}

		//+++++++++++++++++++++++++++++++++++
		//+++++++++++++++++++++++++++++++++++
		public bool validate_cbox(mComboBox cbox)
		{
			// Returns true on a store failure. Each fault case passes both the type box and the
			// condition box to PutFaultTypeXml, whichever of the two changed, so the pair is
			// always written together. The last argument is true when the condition box is hidden.
			bool err = false;	// Assume no error
			int ret_val = 0;
			string FM_value = "";
			bool b_handled = true;

			switch (cbox.id)
			{
				//++++++++++++++++++++++++++ Numeric && Combo ++++++++++++++++++++
				// Main Fault 1 Tab	(numeric || combo)
				case frmEnum.eId.e_magFault1TypeComboBox:
				case frmEnum.eId.e_magFault1CondComboBox:
					ret_val = myCfg.PutFaultTypeXml(ref magFault1TypeComboBox, ref magFault1CondComboBox, !magFault1CondComboBox.Visible);
					break;

				// Main Fault 2 Tab	(numeric || combo)
				case frmEnum.eId.e_magFault2TypeComboBox:
				case frmEnum.eId.e_magFault2CondComboBox:
					ret_val = myCfg.PutFaultTypeXml(ref magFault2TypeComboBox, ref magFault2CondComboBox, !magFault2CondComboBox.Visible);
					break;

				case frmEnum.eId.e_anIn0Fault1TypeComboBox:
				case frmEnum.eId.e_anIn0Fault1CondComboBox:
					ret_val = myCfg.PutFaultTypeXml(ref anIn0Fault1TypeComboBox, ref anIn0Fault1CondComboBox, !anIn0Fault1CondComboBox.Visible);
					break;

				case frmEnum.eId.e_anIn0Fault2TypeComboBox:
				case frmEnum.eId.e_anIn0Fault2CondComboBox:
					ret_val = myCfg.PutFaultTypeXml(ref anIn0Fault2TypeComboBox, ref anIn0Fault2CondComboBox, !anIn0Fault2CondComboBox.Visible);
					break;

				// Odd_Faults
				// SPN 1 Tab	(numeric || combo)
				case frmEnum.eId.e_anIn1Fault1TypeComboBox:
				case frmEnum.eId.e_anIn1Fault1CondComboBox:
					ret_val = myCfg.PutFaultTypeXml(ref anIn1Fault1TypeComboBox, ref anIn1Fault1CondComboBox, !anIn1Fault1CondComboBox.Visible);
					break;

				case frmEnum.eId.e_anIn1Fault2TypeComboBox:
				case frmEnum.eId.e_anIn1Fault2CondComboBox:
					ret_val = myCfg.PutFaultTypeXml(ref anIn1Fault2TypeComboBox, ref anIn1Fault2CondComboBox, !anIn1Fault2CondComboBox.Visible);
					break;

				// SPN 2 Tab	(numeric || combo)
				case frmEnum.eId.e_anIn2Fault1TypeComboBox:
				case frmEnum.eId.e_anIn2Fault1CondComboBox:
					ret_val = myCfg.PutFaultTypeXml(ref anIn2Fault1TypeComboBox, ref anIn2Fault1CondComboBox, !anIn2Fault1CondComboBox.Visible);
					break;

				case frmEnum.eId.e_anIn2Fault2TypeComboBox:
				case frmEnum.eId.e_anIn2Fault2CondComboBox:
					ret_val = myCfg.PutFaultTypeXml(ref anIn2Fault2TypeComboBox, ref anIn2Fault2CondComboBox, !anIn2Fault2CondComboBox.Visible);
					break;

				case frmEnum.eId.e_anIn3Fault1TypeComboBox:
				case frmEnum.eId.e_anIn3Fault1CondComboBox:
					ret_val = myCfg.PutFaultTypeXml(ref anIn3Fault1TypeComboBox, ref anIn3Fault1CondComboBox, !anIn3Fault1CondComboBox.Visible);
					break;

				case frmEnum.eId.e_anIn3Fault2TypeComboBox:
				case frmEnum.eId.e_anIn3Fault2CondComboBox:
					ret_val = myCfg.PutFaultTypeXml(ref anIn3Fault2TypeComboBox, ref anIn3Fault2CondComboBox, !anIn3Fault2CondComboBox.Visible);
					break;

				case frmEnum.eId.e_anIn4Fault1TypeComboBox:
				case frmEnum.eId.e_anIn4Fault1CondComboBox:
					ret_val = myCfg.PutFaultTypeXml(ref anIn4Fault1TypeComboBox, ref anIn4Fault1CondComboBox, !anIn4Fault1CondComboBox.Visible);
					break;

				case frmEnum.eId.e_anIn4Fault2TypeComboBox:
				case frmEnum.eId.e_anIn4Fault2CondComboBox:
					ret_val = myCfg.PutFaultTypeXml(ref anIn4Fault2TypeComboBox, ref anIn4Fault2CondComboBox, !anIn4Fault2CondComboBox.Visible);
					break;

				case frmEnum.eId.e_anIn5Fault1TypeComboBox:
				case frmEnum.eId.e_anIn5Fault1CondComboBox:
					ret_val = myCfg.PutFaultTypeXml(ref anIn5Fault1TypeComboBox, ref anIn5Fault1CondComboBox, !anIn5Fault1CondComboBox.Visible);
					break;

				case frmEnum.eId.e_anIn5Fault2TypeComboBox:
				case frmEnum.eId.e_anIn5Fault2CondComboBox:
					ret_val = myCfg.PutFaultTypeXml(ref anIn5Fault2TypeComboBox, ref anIn5Fault2CondComboBox, !anIn5Fault2CondComboBox.Visible);
					break;

				case frmEnum.eId.e_anIn6Fault1TypeComboBox:
				case frmEnum.eId.e_anIn6Fault1CondComboBox:
					ret_val = myCfg.PutFaultTypeXml(ref anIn6Fault1TypeComboBox, ref anIn6Fault1CondComboBox, !anIn6Fault1CondComboBox.Visible);
					break;

				case frmEnum.eId.e_anIn6Fault2TypeComboBox:
				case frmEnum.eId.e_anIn6Fault2CondComboBox:
					ret_val = myCfg.PutFaultTypeXml(ref anIn6Fault2TypeComboBox, ref anIn6Fault2CondComboBox, !anIn6Fault2CondComboBox.Visible);
					break;

				case frmEnum.eId.e_anIn7Fault1TypeComboBox:
				case frmEnum.eId.e_anIn7Fault1CondComboBox:
					ret_val = myCfg.PutFaultTypeXml(ref anIn7Fault1TypeComboBox, ref anIn7Fault1CondComboBox, !anIn7Fault1CondComboBox.Visible);
					break;

				case frmEnum.eId.e_anIn7Fault2TypeComboBox:
				case frmEnum.eId.e_anIn7Fault2CondComboBox:
					ret_val = myCfg.PutFaultTypeXml(ref anIn7Fault2TypeComboBox, ref anIn7Fault2CondComboBox, !anIn7Fault2CondComboBox.Visible);
					break;

				// The gauge rate box keeps b_handled true but sets nothing, so ret_val stays 0 and
				// the box is reported as valid without being stored.
				case frmEnum.eId.e_prop_gaugeRateComboBox:
					break;

				default:
					b_handled = false;
					break;
			}

			if (!b_handled)
			{
				// Any combo box not listed above stores the text of its selected item through
				// put_array_selected on the box's node.
				FM_value = cbox.SelectedItem.ToString();
				ret_val = myCfg.put_array_selected(myCfg.node(cbox), FM_value);
			}

			// A non-zero ret_val from either store call counts as an error; zero means success.
			if (ret_val != 0)
			{
				err = true;
			}

			return err;
		}
	}
}
