using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace TubeWpfControls
{
    /// <summary>
    /// Provides access to nqWPFBookmarksAdorner which displays defect bookmarks (Adorner that uses DrawingContext render mechanism).
    /// One difference with parent nqWPFBookmarksAdorner - it draws the whole range, without hidden area and start offset.
    /// </summary>
    public class nqWPFBookmarksFullAdorner : nqWPFBookmarksAdorner
    {
        /// <summary>
        /// Inherits the registration behaviour unchanged; only the mapping used in rendering
        /// differs.
        /// </summary>
        public nqWPFBookmarksFullAdorner(UIElement adornedElement, bool addToNotifier = false)
            : base(adornedElement, addToNotifier)
        {
        }

        protected override void OnRender(DrawingContext dc)
        {
            if (Visibility != System.Windows.Visibility.Visible)
                return;

            var controlState = nqDefectBookmarksProvider.Instance.ControlState;

            if (controlState == null)
                return;

            double vCenter = ActualHeight / 2.0;
            // No hidden area and no inset, so the whole track from 0 to Maximum fills ActualWidth.
            double hiddenArea = 0.0;
            double widthScaleFactor = ActualWidth / controlState.Maximum;

            DrawBookmarks(dc, vCenter, widthScaleFactor, hiddenArea, 0.0);
        }


    }
}
