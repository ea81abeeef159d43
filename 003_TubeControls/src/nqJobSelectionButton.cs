using System.Drawing;
using System.Windows.Forms;

namespace TubeControls
{
    /// <summary>
    /// Mode button of nqJobsWindow: checking one unchecks the others of its parent.
    /// </summary>
    public class nqJobSelectionButton : RadioButton
    {
        public nqJobSelectionButton()
        {
            Appearance = Appearance.Button;
            TextAlign = ContentAlignment.MiddleCenter;
            Size = new Size(160, 120);
        }

        /// <summary>
        /// Size set from code
        /// </summary>
        public Size PSize
        {
            get { return Size; }
            set { Size = value; }
        }
    }
}
