/*
 * A group box that passes its clicks to frmMain's mGroupBox_Click_Handling once setParentInstance
 * has been called.
 */
using System;

namespace XM500_Configurator
{
    class mGroupBox : System.Windows.Forms.GroupBox
    {
		private frmMain m_parent;
		public mGroupBox()
		{
			this.Click += new System.EventHandler(mGroupBox_Click);
		}
		public void mGroupBox_Click(Object sender, System.EventArgs e)
		{
			if(m_parent != null)
			{
				m_parent.mGroupBox_Click_Handling();
			}
		}
		public void setParentInstance(frmMain frm1)
		{
			m_parent = frm1;
		}
    }
}
