/*
 * Draws the lanes, the defect rectangles, the scale ticks, the markers and the hover and selection
 * highlights in OnRender. Roll positions become pixels through X, and a binary search in each lane
 * keeps drawing to the defects in view. While the background worker runs, redraw requests only
 * signal it, and each wake-up posts one redraw to the dispatcher. The worker starts on Loaded,
 * after the roll map's property changes are hooked to direct redraws, and it stops on Unloaded.
 * Mouse moves hit-test the visible defects to track the hover and raise DefectFocused, and
 * left-button releases raise DefectClicked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace TubeWpfControls.RollMap
{
    /// <summary>
    /// The drawing area of the roll map: lanes, scale, markers and the defects of
    /// nqDefectsProvider between VirtualX and VirtualXMax (roll units), currentDefectSize pixels
    /// per unit. It hosts the selection canvas as its child and reports the defect under the mouse.
    /// </summary>
    public class nqWPFCustomTickBar : Panel, IHasSyncBackgroundWorker
    {
        /// <summary>
        /// Runs the redraw loop in worker_DoWork; while it is busy, InvalidateVisual only sets its
        /// areNewDataOrCancel event.
        /// </summary>
        private readonly SyncBackgroundWorker worker = new SyncBackgroundWorker();
        /// <summary>
        /// The roll map passed to nqWPFLaneNumbers.Hook on Loaded; its _PropertyChanged triggers
        /// direct redraws.
        /// </summary>
        private nqWPFRollMapControl hooked;
        private double virtualX;
        /// <summary>
        /// Whether OnRender outlines the selected defect; ReplaceSelectedDefectVisual(true) sets it
        /// and only HideSelectedDefectVisual clears it.
        /// </summary>
        private bool isSelection;
        /// <summary>
        /// Lane of the defect under the mouse, or -1 for none; together with hoverPosition it lets
        /// OnMouseMove skip redraws while the mouse stays on the same defect.
        /// </summary>
        private int hoverLane = -1;
        private double hoverPosition;
        /// <summary>
        /// Defect counts per lane when frozen: defects added later are not drawn until unfrozen.
        /// </summary>
        private int[] frozenCounts;
        /// <summary>
        /// The pen is frozen once and shared by all instances, because a frozen pen is not tracked
        /// for changes and can be used from any thread.
        /// </summary>
        private static readonly Pen tickPen = CreateTickPen();

        public event DefectFocusEventHandler DefectFocused;
        public event DefectSelectionEventHandler DefectClicked;

        public nqWPFCustomTickBar()
        {
            worker.DoWork += worker_DoWork;
            // The handler is attached only when Hook returns true. The worker is started on every
            // load, and StartWorker skips a worker that is already running.
            Loaded += (s, e) => { if (nqWPFLaneNumbers.Hook(this, ref hooked)) hooked._PropertyChanged += base.InvalidateVisual; StartWorker(); };
            Unloaded += (s, e) => StopWorker();
        }

        private static Pen CreateTickPen()
        {
            Pen pen = new Pen(Brushes.Gray, 1);
            pen.Freeze();
            return pen;
        }

        public double currentDefectSize { get; set; } = 1;
        public double VirtualWidth { get; set; }
        public double VirtualX { get { return virtualX; } set { virtualX = value; base.InvalidateVisual(); } }
        /// <summary>
        /// Last visible roll position. For example, 800 px at 4 px per unit from VirtualX 100 gives
        /// 100 + 200 = 300.
        /// </summary>
        public double VirtualXMax { get { return virtualX + VirtualWidth / currentDefectSize; } }
        public double Maximum { get; set; }
        public double Minimum { get { return nqDefectsProvider.Instance.Minimum; } }
        public double SelectedDefectPosition { get; set; }
        public int SelectedLaneNumber { get; set; }
        public bool IsSelection { get { return isSelection; } }

        /// <summary>
        /// Scroller value that centres the selected defect; mirrored for RightToLeft like
        /// the roll map's _updateVirtualX.
        /// </summary>
        public double SelectedDefectScaleOffset
        {
            get
            {
                // Half the view in roll units. For example, VirtualWidth 800 at size 4 gives 100.
                double centre = VirtualWidth / currentDefectSize / 2;
                // With the selected position at 500, left-to-right gives 500 − 100 = 400.
                // Right-to-left with Maximum 1000 gives 1000 − 500 − 100 = 400.
                return (IsLeftRight ? SelectedDefectPosition : Maximum - SelectedDefectPosition) - centre;
            }
        }

        /// <summary>
        /// Roll units between two scale ticks: the smallest of 1, 2, 5, 10, 20, 50 ... that keeps
        /// TickTextSpace pixels between the labels.
        /// </summary>
        public double TickFrequency
        {
            get
            {
                double step = 1, space = RollMap != null ? RollMap.TickTextSpace : 50;
                // At size 4 and space 50 the steps run 1, 2, 5, 10, 20 and stop at 20, since 20 ×
                // 4 = 80 reaches 50.
                while (step * currentDefectSize < space)
                    step *= step.ToString()[0] == '2' ? 2.5 : 2;
                return step;
            }
        }

        public double TypefaceWidthOf8 { get { return nqWPFLaneNumbers.ScaleText(RollMap, "8", this).Width; } }

        private nqWPFRollMapControl RollMap { get { return nqWPFLaneNumbers.RollMapOf(this); } }
        private bool IsLeftRight { get { return RollMap.RollDirection == RollDirection.LeftRight; } }

        /// <summary>
        /// Zooms by a factor relative to the current defect size.
        /// </summary>
        public void SetZoom(double zoomFactor) { currentDefectSize *= zoomFactor; }
        /// <summary>
        /// Like SetZoom this only changes the scale without a redraw; VirtualXMax, TickFrequency
        /// and X follow the new value.
        /// </summary>
        public void SetDefectSize(double defectSize) { currentDefectSize = defectSize; }

        public void Freeze(bool freeze)
        {
            // Clearing first makes Freeze(false) unfreeze, and a repeated Freeze(true) takes the
            // counts again at that moment.
            frozenCounts = null;
            if (freeze)
                frozenCounts = Array.ConvertAll(nqDefectsProvider.Instance.Defects, l => l.Count);
        }

        /// <summary>
        /// Redraws through the background worker, which merges bursts of requests into one
        /// redraw; without a running worker it redraws at once.
        /// </summary>
        public new void InvalidateVisual()
        {
            // The worker is not busy before Loaded and after it has stopped, so requests then
            // redraw directly.
            if (worker.IsBusy) worker.areNewDataOrCancel.Set();
            else base.InvalidateVisual();
        }

        /// <summary>
        /// Redraws at once, past the worker.
        /// </summary>
        public void InvalidateVisualEmergency() { base.InvalidateVisual(); }

        public void ReplaceSelectedDefectVisual(bool show)
        {
            // Passing false leaves isSelection as it was, so the call then only redraws.
            if (show) isSelection = true;
            base.InvalidateVisual();
        }

        public void HideSelectedDefectVisual()
        {
            isSelection = false;
            base.InvalidateVisual();
        }

        #region IHasSyncBackgroundWorker
        public SyncBackgroundWorker backgroundWorker { get { return worker; } }
        public void StartWorker() { if (!worker.IsBusy) worker.RunWorkerAsync(); }
        /// <summary>
        /// Setting the event after CancelAsync wakes the worker from its wait, so it sees the
        /// cancellation and leaves the loop.
        /// </summary>
        public void StopWorker() { worker.CancelAsync(); worker.areNewDataOrCancel.Set(); }
        public void PauseWorker() { if (worker.IsBusy) worker.PauseAsyncWait(); }
        public void ResumeWorker() { if (worker.IsBusy) worker.ResumeAsyncWait(); }

        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            while (!worker.CancellationPending)
            {
                // Each wake-up brings at most one redraw, however many requests set the event
                // before it.
                worker.areNewDataOrCancel.WaitOne();
                // On a pause the worker signals arePauseReached and then blocks on areResume, so
                // nothing is redrawn until it resumes.
                if (worker.Pause)
                {
                    // The provider clears its data while the worker waits here.
                    worker.arePauseReached.Set();
                    worker.areResume.WaitOne();
                }
                else if (!worker.CancellationPending)
                    Dispatcher.BeginInvoke(new Action(InvalidateVisualEmergency));
            }
        }
        #endregion

        /// <summary>
        /// Pixel x of a roll position; RightToLeft mirrors it, so the newest end is at the left.
        /// </summary>
        private double X(double position)
        {
            // For example, with VirtualX 100, size 4 and VirtualWidth 800, position 150 maps to
            // 200 px left-to-right and to 800 − 200 = 600 px right-to-left.
            double x = (position - virtualX) * currentDefectSize;
            return IsLeftRight ? x : VirtualWidth - x;
        }

        private Rect DefectRect(nqWPFRollMapControl cfg, int lane, double position)
        {
            double y = nqWPFLaneNumbers.LaneY(cfg, lane);
            // The rectangle spans one roll unit, from position to position + 1, over the lane's
            // height around LaneY; right-to-left swaps the two x values, which Rect puts back in
            // order.
            Rect rect = new Rect(new Point(X(position), y - cfg.LaneHeight / 2), new Point(X(position + 1), y + cfg.LaneHeight / 2));
            // Narrow defects at low zoom are widened evenly, so 0.5 px with a minimum of 3 grows
            // by 1.25 px on each side.
            if (rect.Width < cfg.MinDefectVisualWidth)
                rect.Inflate((cfg.MinDefectVisualWidth - rect.Width) / 2, 0);
            return rect;
        }

        /// <summary>
        /// The defects of a lane in view; positions are taken to rise in each lane.
        /// </summary>
        private IEnumerable<nqLaneError> VisibleDefects(int lane)
        {
            List<nqLaneError> defects = nqDefectsProvider.Instance.Defects[lane];
            // When frozen, each lane is capped at its snapshot count, and a lane that has since
            // shrunk keeps its current count.
            int count = frozenCounts != null ? Math.Min(frozenCounts[lane], defects.Count) : defects.Count;
            int lo = 0, hi = count;
            // Finds the first index whose position is at least VirtualX − 1, so a defect starting
            // up to one unit left of the view, whose rectangle still reaches into it, is drawn.
            while (lo < hi)
            {
                int mid = (lo + hi) / 2;
                if (defects[mid].DefectPosition < virtualX - 1) lo = mid + 1; else hi = mid;
            }
            // Stops at the first defect past VirtualXMax, which is correct only while positions
            // rise.
            for (double last = VirtualXMax; lo < count && defects[lo].DefectPosition <= last; lo++)
                yield return defects[lo];
        }

        /// <summary>
        /// No more lanes are drawn than the provider has lists for, so Defects[lane] stays in
        /// range.
        /// </summary>
        private int Lanes(nqWPFRollMapControl cfg) { return Math.Min(cfg.ActiveLanes, nqDefectsProvider.Instance.Defects.Length); }

        protected override Size MeasureOverride(Size availableSize)
        {
            foreach (UIElement child in InternalChildren)
                child.Measure(availableSize);
            // The panel asks for no space of its own and takes whatever size its parent gives it.
            return new Size();
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            // Every child covers the whole panel, so its coordinates match those used in OnRender.
            foreach (UIElement child in InternalChildren)
                child.Arrange(new Rect(finalSize));
            return finalSize;
        }

        protected override void OnRender(DrawingContext dc)
        {
            nqWPFRollMapControl cfg = RollMap;
            if (cfg == null)
                return;
            Rect area = new Rect(RenderSize);
            dc.DrawRectangle(((IWpfRollMapControlConfiguraion)cfg).Fill, null, area);
            // The clip keeps widened rectangles and the tick labels near the edges inside the
            // panel; Pop at the end removes it.
            dc.PushClip(new RectangleGeometry(area));
            for (int lane = 0; lane < Lanes(cfg); lane++)
            {
                dc.DrawRectangle(cfg.Lane, null, new Rect(0, nqWPFLaneNumbers.LaneY(cfg, lane) - cfg.LaneHeight / 2, area.Width, cfg.LaneHeight));
                foreach (nqLaneError defect in VisibleDefects(lane))
                    dc.DrawRectangle(cfg.DefectBrush, null, DefectRect(cfg, lane, defect.DefectPosition));
            }

            nqWPFTicksPlacement placement = cfg.TicksPlacement;
            double step = TickFrequency;
            // Ticks start at the first multiple of step at or after VirtualX, so VirtualX 103 with
            // step 20 gives 120; placement None skips the loop.
            for (double t = Math.Ceiling(virtualX / step) * step; placement != nqWPFTicksPlacement.None && t <= VirtualXMax; t += step)
            {
                double x = X(t);
                dc.DrawLine(tickPen, new Point(x, cfg.topTextOffset), new Point(x, cfg.bottomTextOffset));
                FormattedText text = nqWPFLaneNumbers.ScaleText(cfg, t.ToString("0"), this);
                // Top draws labels only above and Bottom only below; any other placement draws
                // both.
                if (placement != nqWPFTicksPlacement.Bottom)
                    dc.DrawText(text, new Point(x - text.Width / 2, 0));
                if (placement != nqWPFTicksPlacement.Top)
                    dc.DrawText(text, new Point(x - text.Width / 2, cfg.bottomTextOffset - cfg.LaneSpace));
            }

            // Each marker is a vertical line Distance units behind cfg.Position, and markers
            // without a pen are skipped.
            foreach (nqRollMapMarker marker in cfg.Markers.Markers)
                if (marker.Pen != null)
                    dc.DrawLine(marker.Pen, new Point(X(cfg.Position - marker.Distance), 0), new Point(X(cfg.Position - marker.Distance), area.Height));

            if (hoverLane >= 0)
                dc.DrawRectangle(cfg.HoverBrush, null, DefectRect(cfg, hoverLane, hoverPosition));
            // The selection outline is drawn after the hover fill, so it stays visible on a
            // hovered defect.
            if (isSelection)
                dc.DrawRectangle(null, new Pen(cfg.SelectedBrush, 2), DefectRect(cfg, SelectedLaneNumber, SelectedDefectPosition));
            dc.Pop();
        }

        /// <summary>
        /// The defect drawn under a point, with its lane (0-based), or null.
        /// </summary>
        private nqLaneError DefectAt(Point point, out int lane)
        {
            nqWPFRollMapControl cfg = RollMap;
            // Lanes and then positions are searched in order and the first hit wins, so where
            // widened rectangles overlap, the earlier lane and position are returned.
            for (lane = 0; cfg != null && lane < Lanes(cfg); lane++)
                foreach (nqLaneError defect in VisibleDefects(lane))
                    if (DefectRect(cfg, lane, defect.DefectPosition).Contains(point))
                        return defect;
            return null;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int lane;
            nqLaneError defect = DefectAt(e.GetPosition(this), out lane);
            // Returns without a redraw when nothing changed: still no defect, or the same lane and
            // position as before.
            if (defect == null ? hoverLane < 0 : (lane == hoverLane && defect.DefectPosition == hoverPosition))
                return;
            // Leaving all defects clears the hover and redraws but raises no event; DefectFocused
            // fires only on reaching a different defect.
            hoverLane = defect == null ? -1 : lane;
            if (defect != null)
            {
                hoverPosition = defect.DefectPosition;
                if (DefectFocused != null) DefectFocused(lane, hoverPosition);
            }
            base.InvalidateVisual();
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            int lane;
            nqLaneError defect = DefectAt(e.GetPosition(this), out lane);
            // A release over empty space raises nothing, and the lane passed on is 0-based.
            if (defect != null && DefectClicked != null)
                DefectClicked(lane, defect.DefectPosition, defect.StorageIndex);
        }
    }
}
