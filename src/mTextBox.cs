/*
 * A numeric text box that filters keystrokes and passes validation, focus, hover and leave events
 * to a frmMain instance set by setParentInstance. OnKeyPress lets through backspace, digits, a
 * minus into an empty box and, when iDecPlaces is above zero, one dot with at most iDecPlaces
 * digits after it. Text is capped at MAX_DIGITS characters, and Enter becomes a Tab.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;

namespace XM500_Configurator
{
    public class mTextBox : TextBox
    {
		public String sSelected = "";
		public int iMin = 0;
		public int iMax = 0;
		public float fMin = 0.0f;
		public float fMax = 0.0f;
		public int iDecPlaces = 0;
		frmMain m_parent;
		public frmEnum.eId id;
		public Boolean rec_not_found;
		public int MAX_DIGITS = 8;
        public mTextBox()
            : base()
        {
            CausesValidation = true;
            Validating += new System.ComponentModel.CancelEventHandler(mTextBox_Validation);
            Leave += new System.EventHandler(mTextBox_Leave);
        }
		public void setParentInstance(frmMain frm1)
		{
			m_parent = frm1;
		}
		public void mTextBox_Validation( Object sender, System.ComponentModel.CancelEventArgs ce)
		{
			if(m_parent != null)
			{
				ce.Cancel = m_parent.validate_tbox(this);
			}
		}
		public void mTextBox_Leave( Object sender, System.EventArgs e)
		{
			// Only boxes whose Name contains "Fmi" or "sourceAddr" report leaving to the parent.
			if((this.Name.IndexOf("Fmi") >= 0) ||
				(this.Name.IndexOf("sourceAddr") >= 0))
			{
				m_parent.fmiTextBox_Leave(this);
			}
		}

        protected override void OnMouseHover(EventArgs e)
        {
			// The null check covers only the name test; the base call below runs in every case.
			if(m_parent != null)
		       if(this.Name.Contains("sourceAddrTextBox") == true)
				{
					m_parent.saTextBoxMouseHover(this);
				}
				base.OnMouseHover(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
			if(m_parent != null)
				if(this.Name.Contains("sourceAddrTextBox") == true)
				{
					m_parent.saTextBoxMouseLeave(this);
				}
				base.OnMouseLeave(e);
        }
        protected override void OnGotFocus(EventArgs e)
        {
			if(m_parent != null)
			{
				m_parent.update_focus(this);
			}
            base.OnGotFocus(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
			if((Enabled == true) && (rec_not_found == true))
			{
				Enabled = false;
			}
            base.OnEnabledChanged(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
			if(m_parent != null)
			{
				// Runs for every key, before any filtering.
				m_parent.check_disable_tooltip(this);
			}
			int iDotPos;
            // Backspace passes before the length check, so a full box can still be shortened.
            if(e.KeyChar == (char)Keys.Back)
            {
                base.OnKeyPress(e);
                return;
            }
			int iSelLen = SelectedText.Length;
			// When the whole text is selected and the key can be entered, it is cleared first so the
			// new key replaces it and the length and decimal checks see an empty box.
			if((iSelLen > 0) && (iSelLen == Text.Length) && (Char.IsDigit(e.KeyChar) || (e.KeyChar == '-') || ((e.KeyChar == '.') && (iDecPlaces > 0))))
			{
				Text = "";
			}
			// A minus is accepted only into an empty box, including one just cleared by a full
			// selection.
			if((Text.Length == 0) && (e.KeyChar == '-'))
            {
                base.OnKeyPress(e);
                return;
            }
			if(e.KeyChar == (char)Keys.Enter)
			{
				e.Handled = true;
				// Enter is swallowed and replaced by a Tab keystroke, moving focus to the next
				// control.
				SendKeys.Send("{TAB}");
				base.OnKeyPress(e);
				return;
			}
			// The count includes the minus and the dot; with MAX_DIGITS 8, "-12.3456" refuses any
			// further key.
			if(Text.Length >= MAX_DIGITS)
			{
				e.Handled = true;
                base.OnKeyPress(e);
                return;
			}
			if(iDecPlaces > 0)
			{
				if(e.KeyChar == '.')
				{
					// A second dot is blocked; a first dot returns here without the digit test.
					iDotPos = Text.IndexOf(".");
					if(iDotPos >= 0)
					{
						e.Handled = true;
						base.OnKeyPress(e);
					}
					return;
				}
				iDotPos = Text.IndexOf(".");
				// With iDecPlaces 2 and "3.14", the dot at 1 is below 4-2=2, so any further key is
				// refused wherever the caret is.
				if((iDotPos >= 0) && (iDotPos < (Text.Length - iDecPlaces)))
				{
					e.Handled = true;
					base.OnKeyPress(e);
					return;
				}
			}
			// Letters and other non-digits that reach this point are suppressed.
			if(!Char.IsDigit(e.KeyChar))
			{
				e.Handled = true;
			}
            base.OnKeyPress(e);
        }
    }
}
