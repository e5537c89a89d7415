/*
 * A combo box that passes its validation, hover, focus and selection events to a frmMain instance
 * given through setParentInstance; until that call, each override only does the base behaviour.
 * Validation saves the selected index as text and lets the parent's validate_cbox cancel the focus
 * change. Hover, leave and drop-down close are routed by substrings of the control's Name, so a
 * name holding more than one substring reaches more than one handler. While rec_not_found is set,
 * the box stays disabled.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;

namespace XM500_Configurator
{
    public class mComboBox : ComboBox
    {
        public mComboBox peer;
		frmMain m_parent;
		public frmEnum.eId id;
		public String sSelectedIndex = "";
		public Boolean rec_not_found;
        public Boolean checkXml = true;

        public mComboBox()
            : base()
        {
			CausesValidation = true;
			Validating += new System.ComponentModel.CancelEventHandler( ComboBox_Validation );
        }
		public void setParentInstance(frmMain frm1)
		{
			m_parent = frm1;
		}
		public void ComboBox_Validation( Object sender, System.ComponentModel.CancelEventArgs ce)
		{
			// Rebuilt as text on every validation, so a box with nothing selected stores "-1".
			sSelectedIndex = "";
			sSelectedIndex += SelectedIndex;
			if (m_parent != null)
			{
				// A true result from validate_cbox cancels validation, which keeps focus in this
				// box.
				ce.Cancel = m_parent.validate_cbox(this);
			}
		}	

        protected override void OnMouseHover(EventArgs e)
        {
			if(m_parent != null)
			{
				if(this.Name.Contains("SpnComboBox") == true)
				{
					m_parent.spnComboMouseHover(this);
				}
				if(this.Name.Contains("SenderComboBox") == true)
				{
					m_parent.senderComboMouseHover(this);
				}
				if(this.Name.Contains("HwComboBox") == true)
				{
					m_parent.hwComboMouseHover(this);
				}
			}
			base.OnMouseHover(e);
        }
        protected override void OnMouseLeave(EventArgs e)
        {
			if(m_parent != null)
			{
				if(this.Name.Contains("SpnComboBox") == true)
				{
					m_parent.spnComboMouseLeave(this);
				}
				if(this.Name.Contains("SenderComboBox") == true)
				{
					m_parent.senderComboMouseLeave(this);
				}
				if(this.Name.Contains("HwComboBox") == true)
				{
					m_parent.hwComboMouseLeave(this);
				}
			}
			base.OnMouseLeave(e);
        }
        protected override void OnDropDownClosed(EventArgs e)
        {
		// Closing the drop-down list runs the same handlers as the pointer leaving, so hover state
		// is cleared even if the pointer never left.
		if(m_parent != null)
			{
		        if(this.Name.Contains("SpnComboBox") == true)
		        {
			        m_parent.spnComboMouseLeave(this);
		        }
		        if(this.Name.Contains("SenderComboBox") == true)
		        {
			        m_parent.senderComboMouseLeave(this);
		        }
		        if(this.Name.Contains("HwComboBox") == true)
		        {
			        m_parent.hwComboMouseLeave(this);
		        }
			}
			base.OnDropDownClosed(e);
        }
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
			if(m_parent != null)
			{
				// The parent is told first, before the base call raises SelectedIndexChanged to
				// other subscribers.
				m_parent.comboSelectedIndexChanged(this);
			}
			base.OnSelectedIndexChanged(e);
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
			// Turning the box back on is undone while rec_not_found is set.
			if((Enabled == true) && (rec_not_found == true))
			{
				Enabled = false;
			}
            base.OnEnabledChanged(e);
        }
	}
}
