/*
 * Lets a window be dragged from any point: MoveObject drops the current mouse capture and sends
 * the window a non-client left-button-down on its caption, so the system runs its normal title-bar
 * move.
 */
using System;
using System.Runtime.InteropServices;

namespace TubeControls
{
    public static class HelperMethods
    {
        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern IntPtr SetCapture(IntPtr hWnd);

        /// <summary>
        /// This function moves the selected form
        /// </summary>
        /// <param name="hWnd"></param>
        public static void MoveObject(IntPtr hWnd)
        {
            SafeNativeMethods.ReleaseCapture();
            SafeNativeMethods.SendMessage(hWnd, SafeNativeMethods.WM_NCLBUTTONDOWN, (IntPtr)SafeNativeMethods.HT_CAPTION, IntPtr.Zero);
        }
    }
}
