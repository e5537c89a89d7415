/*
 * Extends the WinForms check box so that a parent form set through setParentInstance is told about
 * focus and check changes, while b_active mirrors Checked. Both overrides notify the parent before
 * calling the base method, so the parent's handler runs before any GotFocus or CheckedChanged
 * subscribers. setBitPos reads bit from the number that follows RPM_CheckBox in the name.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace XM500_Configurator
{
    public class mCheckBox: System.Windows.Forms.CheckBox
    {
        #region VARIABLES
        private frmMain m_parent;
        public ushort bit;
        public bool b_active = false;
        #endregion

        public mCheckBox()
        {
            
        }

        public void setParentInstance(frmMain frm1)
        {
            m_parent = frm1;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            
            if (m_parent != null)
            {
                m_parent.update_focus(this);
            }

            base.OnGotFocus(e);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            // b_active updates even with no parent attached, so it always matches Checked.
            b_active = this.Checked;

            if (m_parent != null)
            {
                m_parent.checkBoxCheckChanged(this);
            }

            base.OnCheckedChanged(e);
        }

        public void setBitPos()
        {
            ushort bit_pos;
            string s_checkbox_name = this.Name;

            //Look for the RPM String
            if (s_checkbox_name.Contains("RPM_CheckBox"))
            {
                string s_bitpos = s_checkbox_name.Replace("RPM_CheckBox", "");

                ushort.TryParse(s_bitpos, out bit_pos);

                //set the bit position of the checkbox
                bit = bit_pos;
            }
        }
    }
}
