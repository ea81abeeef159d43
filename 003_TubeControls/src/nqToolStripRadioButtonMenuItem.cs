using System;
using System.Windows.Forms;

namespace TubeControls
{
    /// <summary>
    /// Menu item of a radio group: clicking checks it and unchecks the other radio items of its
    /// menu.
    /// </summary>
    public class nqToolStripRadioButtonMenuItem : ToolStripMenuItem
    {
        public nqToolStripRadioButtonMenuItem(string text) : base(text) { }

        protected override void OnClick(EventArgs e)
        {
            Checked = true;
            base.OnClick(e);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            if (Checked && Owner != null)
                foreach (ToolStripItem item in Owner.Items)
                    if (item != this && item is nqToolStripRadioButtonMenuItem)
                        ((nqToolStripRadioButtonMenuItem)item).Checked = false;
        }
    }
}
