/*
 * A tab page that passes its Click events on to the owning frmMain once setParentInstance has
 * linked it.
 */
using CCL.CAN;
using EventManager;
using System;
using System.Windows.Forms;

namespace XM500_Configurator
{
    public class mTabPage : TabPage
    {
        private frmMain m_parent;

        public void setParentInstance(frmMain frm1)
        {
            this.m_parent = frm1;
        }

        public mTabPage()
        {
            this.Click += mTabPage_Click;
        }

        /// <summary>
        /// Clicks made before the link is set are ignored.
        /// </summary>
        public void mTabPage_Click(Object sender, EventArgs e)
        {
            if (null != this.m_parent)
            {
                this.m_parent.mTabPage_Click_Handling();
            }
        }
    }
}
