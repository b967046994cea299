/*
 * A two-button menu form; clicking either button closes it and raises MenueClike with that
 * button's Name ("jm_cms_tongji" or "jm_cms_ziji").
 */
#region

using System;
using System.Windows.Forms;

#endregion

namespace lc
{
    public partial class RightKey_sztype : JMControls.JMMenuForm
    {
        public delegate void ClikeEventHandel(string labname);

        public event ClikeEventHandel MenueClike;

        public RightKey_sztype()
        {
            InitializeComponent();
        }

        private void jm_cms_Click(object sender, EventArgs e)
        {
            // With no subscriber, a click does nothing and the form stays open.
            if (MenueClike != null)
            {
                Close();
                MenueClike(((ToolStripButton)sender).Name);
            }
        }
    }
}
