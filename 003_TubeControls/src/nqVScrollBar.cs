/*
 * Raises YScroll for each reflected vertical scroll message once the base scroll bar has processed
 * it. The event carries the scroll code and thumb position taken from WParam, the bar's full
 * scroll state, the message and the cursor's relative position along the track. With no
 * subscriber, the message goes straight to the base class.
 */
using System.Windows.Forms;

using TubeBase;

namespace TubeControls
{
    public class nqVScrollBar : VScrollBar
    {
        /// <summary>
        /// Reflected form of WM_VSCROLL, which WinForms sends back to the scroll bar itself from
        /// its parent.
        /// </summary>
        private const int OCM_VSCROLL = 0x2115;

        public event YScrollHandler YScroll;

        protected override void WndProc(ref Message m)
        {
            nqWinApi.SBCode SBCode;
            short Pos;
            nqWinApi.SCROLLINFO ScrollInfo;
            double Height, ScaledHitPos, HitPos, PagePos;

            switch (m.Msg)
            {
                case OCM_VSCROLL:
                    {
                        // Copied to a local so that an unsubscribe between the null test and the
                        // call cannot leave it null.
                        YScrollHandler handler = YScroll;
                        if (handler != null)
                        {
                            SBCode = (nqWinApi.SBCode)nqWinApi.SignedLOWORD(m.WParam);		// Scroll code
                            Pos = (short)nqWinApi.SignedHIWORD(m.WParam);									// Thumb position, if the scroll code indicates a drag action

                            base.WndProc(ref m);																								// Let it handle stuff

                            ScrollInfo = nqWinApi.SCROLLINFO.CreateNew();
                            ScrollInfo.fMask = nqWinApi.ScrollInfoMask.SIF_ALL;
                            nqWinApi.GetScrollInfo(Handle, nqWinApi.SBOrientation.SB_CTL, ref ScrollInfo);		// Get values from scroll bar

                            HitPos = PointToClient(Cursor.Position).Y;
                            // PagePos is the cursor's Y inside the track between the two arrows,
                            // as an unclamped fraction of that track. With a 200 px bar and 17 px
                            // arrows, Y 100 gives (100 - 17) / 166 ≈ 0.5.
                            Height = ClientSize.Height - (2 * SystemInformation.VerticalScrollBarArrowHeight);
                            HitPos -= SystemInformation.VerticalScrollBarArrowHeight;
                            ScaledHitPos = HitPos / Height;
                            PagePos = ScaledHitPos;

                            handler(SBCode, Pos, ScrollInfo, m, PagePos);
                        }
                        else
                        {
                            base.WndProc(ref m);
                        }
                        break;
                    }

                default:
                    {
                        base.WndProc(ref m);
                        break;
                    }
            }
        }
    }
}
