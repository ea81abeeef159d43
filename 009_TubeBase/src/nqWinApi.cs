/*
 * Declares the Win32 message, scroll and gesture constants, the structures user32 expects, and the
 * raw user32 entry points. The externs are private and use renamed entry points, so other code
 * reaches them only through the platform-checking wrappers of the same partial class. The word
 * helpers unpack and pack message parameters.
 */
using System;
using System.Runtime.InteropServices;

namespace TubeBase
{
    /// <summary>
    /// Win32 scroll bar and touch gesture calls.
    /// </summary>
    public static partial class nqWinApi
    {
        public const int WM_MOUSEMOVE = 0x0200, WM_VSCROLL = 0x0115, WM_GESTURE = 0x0119;
        public const int GID_BEGIN = 1, GID_END = 2, GID_PAN = 4;
        public const int GF_BEGIN = 1, GF_INERTIA = 2, GF_END = 4;

        public enum SBOrientation { SB_HORZ = 0, SB_VERT = 1, SB_CTL = 2, SB_BOTH = 3 }

        public enum SBCode
        {
            SB_LINEUP = 0, SB_LINEDOWN = 1, SB_PAGEUP = 2, SB_PAGEDOWN = 3,
            SB_THUMBPOSITION = 4, SB_THUMBTRACK = 5, SB_TOP = 6, SB_LEFT = 6, SB_BOTTOM = 7, SB_RIGHT = 7, SB_ENDSCROLL = 8
        }

        /// <summary>
        /// SIF_ALL leaves out SIF_DISABLENOSCROLL, which changes how a scroll bar is shown rather
        /// than which values are read or written.
        /// </summary>
        [Flags]
        public enum ScrollInfoMask : uint { SIF_RANGE = 1, SIF_PAGE = 2, SIF_POS = 4, SIF_DISABLENOSCROLL = 8, SIF_TRACKPOS = 16, SIF_ALL = SIF_RANGE | SIF_PAGE | SIF_POS | SIF_TRACKPOS }

        /// <summary>
        /// Sequential layout keeps the fields in declaration order, matching the native structure
        /// that is passed by reference.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct SCROLLINFO
        {
            public uint cbSize;
            public ScrollInfoMask fMask;
            public int nMin, nMax;
            public uint nPage;
            public int nPos, nTrackPos;

            /// <summary>
            /// CreateNew fills in cbSize, which user32 checks before it reads the rest of the
            /// structure.
            /// </summary>
            public static SCROLLINFO CreateNew() => new SCROLLINFO { cbSize = (uint)Marshal.SizeOf(typeof(SCROLLINFO)) };
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct GESTURECONFIG
        {
            public int dwId, dwWant, dwBlock;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct POINTS
        {
            public short x, y;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct GESTUREINFO
        {
            public int cbSize, dwFlags, dwId;
            public IntPtr hwndTarget;
            public POINTS ptsLocation;
            public int dwInstanceID, dwSequenceID;
            public long ullArguments;
            public int cbExtraArgs;
        }

        [DllImport("user32.dll", EntryPoint = "GetScrollInfo")]
        private static extern bool GetScrollInfoWin32(IntPtr hWnd, SBOrientation bar, ref SCROLLINFO si);

        [DllImport("user32.dll", EntryPoint = "SetScrollInfo")]
        private static extern int SetScrollInfoWin32(IntPtr hWnd, SBOrientation bar, ref SCROLLINFO si, bool redraw);

        [DllImport("user32.dll", EntryPoint = "SetGestureConfig")]
        private static extern bool SetGestureConfigWin32(IntPtr hWnd, int dwReserved, int cIDs, ref GESTURECONFIG config, int cbSize);

        [DllImport("user32.dll", EntryPoint = "GetGestureInfo")]
        private static extern bool GetGestureInfoWin32(IntPtr hGestureInfo, ref GESTUREINFO info);

        /// <summary>
        /// Keeps bits 0 to 15 and sign-extends them through short, so a coordinate of 0xFFFF reads
        /// as -1 instead of 65535.
        /// </summary>
        public static int SignedLOWORD(IntPtr value) => (short)(value.ToInt64() & 0xFFFF);
        public static int SignedHIWORD(IntPtr value) => (short)((value.ToInt64() >> 16) & 0xFFFF);
        /// <summary>
        /// The low word is masked so that a negative low value does not fill the high bits.
        /// Example: low -1 and high 2 give 0x2FFFF.
        /// </summary>
        public static IntPtr MAKELPARAM(int low, int high) => (IntPtr)((high << 16) | (low & 0xFFFF));
    }
}
