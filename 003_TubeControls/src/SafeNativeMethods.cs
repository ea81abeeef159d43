/*
 * Declares two user32 functions and two window-message constants. Calling ReleaseCapture and then
 * sending WM_NCLBUTTONDOWN with HT_CAPTION makes Windows treat a mouse press as a press on the
 * title bar.
 */
using System;
using System.Runtime.InteropServices;

namespace TubeControls
{
    internal static class SafeNativeMethods
    {
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HT_CAPTION = 0x2;

        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();

        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);
    }
}
