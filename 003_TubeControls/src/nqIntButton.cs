using System.Globalization;
using System.Windows.Forms;

namespace TubeControls
{
    /// <summary>
    /// Counter button of one lane: shows Value as its text.
    /// </summary>
    public class nqIntButton : Button
    {
        private int mValue;

        public int Value
        {
            get { return mValue; }
            set
            {
                mValue = value;
                Text = value.ToString(CultureInfo.InvariantCulture);
            }
        }
    }
}
