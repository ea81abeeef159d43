/*
 * Sends scroll bar and gesture calls to user32 on Windows. Elsewhere it emulates the scroll calls
 * through the WinForms ScrollBar that owns the handle and ignores the bar argument. Off Windows, a
 * handle that is not a ScrollBar gets false or 0, and the gesture calls always return false.
 */
using System;
using System.Windows.Forms;

namespace TubeBase
{
    /// <summary>
    /// The scroll bar and gesture calls: user32 on Windows; elsewhere (Mono) the scroll info of a
    /// scroll bar control is read from and written to the control, and there are no gestures.
    /// </summary>
    public static partial class nqWinApi
    {
        private static readonly bool isWindows = Environment.OSVersion.Platform == PlatformID.Win32NT;

        public static bool GetScrollInfo(IntPtr hWnd, SBOrientation bar, ref SCROLLINFO si)
        {
            if (isWindows)
                return GetScrollInfoWin32(hWnd, bar, ref si);
            var scrollBar = Control.FromHandle(hWnd) as ScrollBar;
            if (scrollBar == null)
                return false;
            si.nMin = scrollBar.Minimum;
            si.nMax = scrollBar.Maximum;
            si.nPage = (uint)scrollBar.LargeChange;
            // The control has no separate track position, so both fields get its current value.
            si.nPos = si.nTrackPos = scrollBar.Value;
            return true;
        }

        public static int SetScrollInfo(IntPtr hWnd, SBOrientation bar, ref SCROLLINFO si, bool redraw)
        {
            if (isWindows)
                return SetScrollInfoWin32(hWnd, bar, ref si, redraw);
            var scrollBar = Control.FromHandle(hWnd) as ScrollBar;
            if (scrollBar == null)
                return 0;
            if ((si.fMask & ScrollInfoMask.SIF_RANGE) != 0)
            {
                scrollBar.Minimum = si.nMin;
                // Keeping Maximum at least Minimum stops an inverted range from being set.
                scrollBar.Maximum = Math.Max(si.nMin, si.nMax);
            }
            if ((si.fMask & ScrollInfoMask.SIF_PAGE) != 0)
                scrollBar.LargeChange = Math.Max(1, (int)si.nPage);
            if ((si.fMask & ScrollInfoMask.SIF_POS) != 0)
                scrollBar.Value = Math.Max(scrollBar.Minimum, Math.Min(si.nPos, Math.Max(scrollBar.Minimum, scrollBar.Maximum - scrollBar.LargeChange + 1)));
            return scrollBar.Value;
        }

        public static bool SetGestureConfig(IntPtr hWnd, int dwReserved, int cIDs, ref GESTURECONFIG config, int cbSize)
        {
            return isWindows && SetGestureConfigWin32(hWnd, dwReserved, cIDs, ref config, cbSize);
        }

        public static bool GetGestureInfo(IntPtr hGestureInfo, ref GESTUREINFO info)
        {
            return isWindows && GetGestureInfoWin32(hGestureInfo, ref info);
        }
    }
}
