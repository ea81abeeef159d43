using System;
using System.Globalization;
using System.Windows;
using System.Windows.Media;

namespace TubeWpfControls.RollMap
{
    /// <summary>
    /// Draws the lane numbers (1 = first lane) beside the lanes of the roll map that holds it.
    /// </summary>
    public class nqWPFLaneNumbers : FrameworkElement
    {
        private nqWPFRollMapControl hooked;

        public nqWPFLaneNumbers()
        {
            Loaded += (s, e) => { if (Hook(this, ref hooked)) hooked._PropertyChanged += InvalidateVisual; };
        }

        /// <summary>
        /// The roll map control above the element in the logical tree, or null.
        /// </summary>
        internal static nqWPFRollMapControl RollMapOf(FrameworkElement element)
        {
            while (element != null && !(element is nqWPFRollMapControl))
                element = element.Parent as FrameworkElement;
            return (nqWPFRollMapControl)element;
        }

        /// <summary>
        /// True once per roll map, so its change events are subscribed only once.
        /// </summary>
        internal static bool Hook(FrameworkElement element, ref nqWPFRollMapControl hooked)
        {
            nqWPFRollMapControl rollMap = RollMapOf(element);
            if (rollMap == null || rollMap == hooked)
                return false;
            hooked = rollMap;
            rollMap._LaneBrushChanged += element.InvalidateVisual;
            rollMap._FontChanged += element.InvalidateVisual;
            return true;
        }

        /// <summary>
        /// Y of the centre line of a lane (0-based); DownToUp puts the first lane at the bottom.
        /// </summary>
        internal static double LaneY(IWpfRollMapControlConfiguraion cfg, int lane)
        {
            if (cfg.LaneArrangement == LaneArrangement.DownUp)
                lane = cfg.ActiveLanes - 1 - lane;
            return cfg.laneStart + lane * (cfg.LaneHeight + cfg.LaneSpace);
        }

        internal static FormattedText ScaleText(IWpfRollMapControlConfiguraion cfg, string text, Visual visual)
        {
            return new FormattedText(text, CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
                new Typeface(cfg.ScaleTextFontFamily, cfg.ScaleTextFontStyle, cfg.ScaleTextFontWeight, cfg.ScaleTextFontStretch),
                cfg.ScaleTextFontSize, Brushes.Black, VisualTreeHelper.GetDpi(visual).PixelsPerDip);
        }

        protected override void OnRender(DrawingContext dc)
        {
            nqWPFRollMapControl cfg = RollMapOf(this);
            if (cfg == null)
                return;
            for (int lane = 0; lane < cfg.ActiveLanes; lane++)
            {
                FormattedText text = ScaleText(cfg, (lane + 1).ToString(), this);
                dc.DrawText(text, new Point((ActualWidth - text.Width) / 2, LaneY(cfg, lane) - text.Height / 2));
            }
        }
    }
}
