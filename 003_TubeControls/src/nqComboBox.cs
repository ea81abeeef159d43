using System;
using System.Windows.Forms;

using TubeBase;

namespace TubeControls
{
    /// <summary>
    /// ComboBox of string entries selected by key. Between BeginSetup and EndSetup the entries can
    /// be refilled and selected without raising SelectedIndexChanged.
    /// </summary>
    public class nqComboBox : ComboBox
    {
        private int setupDepth;

        /// <summary>
        /// Defines the system events raised when the user changes the selection
        /// </summary>
        public SystemEvents SystemEvents { get; set; }

        /// <summary>
        /// The entries are localized names of the keys
        /// </summary>
        public bool Localizable { get; set; }

        /// <summary>
        /// Widens the drop-down list to its longest entry
        /// </summary>
        public bool ExpandWidthOnDropDown { get; set; }

        /// <summary>
        /// Text of the selected entry; setting selects the entry equal to it (case ignored), or
        /// none.
        /// </summary>
        public string SelectedKey
        {
            get { return SelectedItem == null ? null : SelectedItem.ToString(); }
            set
            {
                int index = -1;
                for (int i = 0; i < Items.Count && index < 0; i++)
                    if (string.Equals(Items[i].ToString(), value, StringComparison.OrdinalIgnoreCase))
                        index = i;
                SelectedIndex = index;
            }
        }

        public void BeginSetup() { setupDepth++; }

        public void EndSetup() { setupDepth--; }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (setupDepth > 0)
                return;
            base.OnSelectedIndexChanged(e);
            if (SystemEvents != 0 && GD.SystemProvider != null)
                GD.SystemProvider.RaiseSystemEvents(SystemEvents);
        }

        protected override void OnDropDown(EventArgs e)
        {
            if (ExpandWidthOnDropDown)
                foreach (object item in Items)
                    DropDownWidth = Math.Max(DropDownWidth, TextRenderer.MeasureText(item.ToString(), Font).Width + SystemInformation.VerticalScrollBarWidth);
            base.OnDropDown(e);
        }
    }
}
