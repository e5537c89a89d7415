/*
 * Extends the WinForms button with an on/off state that flips on each click, but only once a
 * parent form has been attached through setParentInstance. Buttons whose name contains RPM_button
 * show their state as a pale green or transparent background, while any other button passes itself
 * to the parent form to handle. setBitPos takes the bit number from the button's name.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace XM500_Configurator
{
    public class mButton : System.Windows.Forms.Button
    {
#region VARIABLES
        private frmMain m_parent;
        public ushort bit;
        public bool b_active = false;

#endregion
        public mButton()
        {
            // Attach these event handlers.
            this.Click += new System.EventHandler(this.mButton_Click);
        }

        public void setParentInstance(frmMain frm1)
        {
            m_parent = frm1;
        }

        private void mButton_Click(Object sender, EventArgs e)
        {
            if (m_parent != null)
            {
                string s_button_name = this.Name;

                //Flip the Bool
                b_active = !b_active;

                if (s_button_name.Contains("RPM_button"))
                {
                    this.BackColor = (b_active == true) ? Color.PaleGreen : Color.Transparent;
                }
                else
                {
                    m_parent.show_hide_fmi_tbox_data(this);
                }
            }
        }

        public void setBitPos()
        {
            ushort bit_pos;
            string s_button_name = this.Name;

            //Look for the RPM String
            if (s_button_name.Contains("RPM_button"))
            {
                // For a name like RPM_button5 the remainder "5" parses to bit 5, and a non-numeric
                // remainder makes TryParse yield 0; names without RPM_button leave bit unchanged.
                string s_bitpos = s_button_name.Replace("RPM_button", "");

                ushort.TryParse(s_bitpos, out bit_pos);

                //set the bit position of the button
                bit = bit_pos;
            }
        }
    }
}
