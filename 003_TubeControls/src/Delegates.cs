using System.Drawing;
using System.Windows.Forms;

using TubeBase;

namespace TubeControls
{
    /// <summary>
    /// Parameterless notification of nqSettingsWindow's events.
    /// </summary>
    public delegate void SenderHandler();

    /// <summary>
    /// Raised by nqTouchListBox when its scroll position changed.
    /// </summary>
    public delegate void NotifyScrollHandler();

    /// <summary>
    /// Raised by nqVScrollBar with the scroll code, thumb position, scroll info and the hit
    /// position as a part of the track height (0 top, 1 bottom).
    /// </summary>
    public delegate void YScrollHandler(nqWinApi.SBCode sbCode, short nPos, nqWinApi.SCROLLINFO si, Message m, double yPart);

    /// <summary>
    /// Raised by nqPictureBox with the new bounds of its smart area.
    /// </summary>
    public delegate void SmartAreaChanged(Rectangle area);

    /// <summary>
    /// Raised by nqToolStripColorBox with the colour picked.
    /// </summary>
    public delegate void EventColorHandler(object sender, Color color);

    /// <summary>
    /// Raised by nqToggleButton with its new state.
    /// </summary>
    public delegate void ToggleEventHandler(nqToggleState newState);

    public enum nqToggleState { On = 0, Off = 1 }

    /// <summary>
    /// Site of nqCheckBox's check image.
    /// </summary>
    public enum cbImageSite { Left, Right }

    /// <summary>
    /// What nqJobsWindow was asked to do with the job picked.
    /// </summary>
    public enum nqJobUpdateMode { Unknown, CreateNew, Load, Save, Erase, Change }
}
