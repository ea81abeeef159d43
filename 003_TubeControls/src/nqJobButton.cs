using System.Drawing;
using System.Windows.Forms;

namespace TubeControls
{
    /// <summary>
    /// Job tile of nqJobsWindow: the job name over its thumbnail.
    /// </summary>
    public class nqJobButton : Button
    {
        public nqJobButton()
        {
            Size = new Size(200, 120);
            BackgroundImageLayout = ImageLayout.Zoom;
            TextAlign = ContentAlignment.BottomCenter;
        }
    }
}
