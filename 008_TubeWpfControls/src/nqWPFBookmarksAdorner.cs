/*
 * Draws defect bookmarks over an adorned element from the shared nqDefectBookmarksProvider: off-on
 * spans first, then defect runs, then reference lines, each read under the provider's matching
 * lock and mirrored about the center when the provider reports ReverseDirection. A track position
 * p maps to x = xStart + (p - hiddenArea) * scale, clamped to the band from xStart to ActualWidth
 * - xStart. With addToNotifier set, the adorner registers as a presenter on Initialized,
 * unregisters on Unloaded and Dispose, and registers again on the next Loaded. The provider calls
 * NotifyUpdate to request a redraw. Pen thickness and mirror origin follow the rendered size.
 */
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Threading;
using System;
using System.Collections.Generic;
using TubeWpfControls.RollMap;

namespace TubeWpfControls
{
    /// <summary>
    /// Provides access to Adorner which displays defect bookmarks (Adorner that uses DrawingContext render mechanism).
    /// </summary>
    public class nqWPFBookmarksAdorner : Adorner, nqIDefectBookmarksPresenter, IDisposable
    {
        /// <summary>
        ///  A margin placed between defect bookmarks (in mm)
        /// </summary>
        protected internal const double defectDrawingMargin = 3.0;

        /// <summary>
        ///  A strength of the defect bookmark (in mm)
        /// </summary>
        private const double defectDrawingStrength = 1.0;

        /// <summary>
        ///  Half of defect bookmark strength (in mm)
        /// </summary>
        private const double defectDrawingStrengthHalf = defectDrawingStrength / 2.0;

        /// <summary>
        ///  A margin left above and below the reference bookmarks (in mm)
        /// </summary>
        private const double referenceDrawingMargin = 1.0;

        /// <summary>
        ///  A drawing strength of the reference bookmark (in mm)
        /// </summary>
        private const double referenceDrawingStrength = 3.0;

        /// <summary>
        ///  A margin included in drawing of off-on bookmarks
        /// </summary>
        private const double offonDrawingMargin = 10.0;
        /// <summary>
        /// Strength of off-on spans; half of it pads each end of a span.
        /// </summary>
        private const double offonDrawingStrength = 1.0;
        private const double offonDrawingStrengthHalf = offonDrawingStrength / 2.0;

        /// <summary>
        /// Shared opacity of all three brushes, so a later layer does not fully cover the one drawn
        /// beneath it.
        /// </summary>
        private const double drawingOpacity = 0.5;

        /// <summary>
        /// Fixed in the constructor; when false, the adorner never registers with or unregisters
        /// from the provider.
        /// </summary>
        private bool notifyByManager;
        /// <summary>
        /// Set when the adorner is unloaded, so the next Loaded registers it again.
        /// </summary>
        private bool unloadedSinceRegistration = false;
        /// <summary>
        /// Pens are frozen, so a size change replaces them rather than modifying them.
        /// </summary>
        private Pen defectDrawingPen;
        private Pen referenceDrawingPen;
        private Pen offonDrawingPen;
        private Brush defectDrawingBrush;
        private Brush referenceDrawingBrush;
        private Brush offonDrawingBrush;
        /// <summary>
        /// Left inset in pixels; xSubstract is twice it, so the scaled band runs from 12.5 to
        /// ActualWidth - 12.5, which is cMaximumDrawnX in the draw methods.
        /// </summary>
        private double xStart = 12.5;
        private double xSubstract = 25.0;
        /// <summary>
        /// Scratch geometry and context, reassigned at the start of each draw method because a
        /// frozen StreamGeometry cannot be reopened.
        /// </summary>
        private StreamGeometry sg = new StreamGeometry();
        private StreamGeometryContext ctx;

        /// <summary>
        /// Describes whether actual track sense is opposite to the standard ones
        /// </summary>
        private bool reverseDirection = false;

        /// <summary>
        /// Mirror transformation
        /// </summary>
        private ScaleTransform xMirror = new ScaleTransform(-1.0, 1.0, 0.0, 0.0);

        /// <summary>
        /// Defines whether object was disposed
        /// </summary>
        private bool disposed = false;


        /// <summary>
        /// Creates instance of type
        /// </summary>
        /// <param name="adornedElement">Element that should be defined as child of the Adorner</param>
        /// <param name="addToNotifier">Whether Adorner should be added to the notifier</param>
        public nqWPFBookmarksAdorner( UIElement adornedElement, bool addToNotifier=false )
            : base(adornedElement)
        {
            notifyByManager = addToNotifier;

            // Brushes and pens are frozen, which makes them read-only and usable from any thread.
            defectDrawingBrush = new SolidColorBrush( Colors.Red );
            defectDrawingBrush.Opacity = drawingOpacity;
            defectDrawingBrush.Freeze();

            referenceDrawingBrush = new SolidColorBrush(Colors.Blue);
            referenceDrawingBrush.Opacity = drawingOpacity;
            referenceDrawingBrush.Freeze();

            offonDrawingBrush = new SolidColorBrush( Colors.Black );
            offonDrawingBrush.Opacity = drawingOpacity;
            offonDrawingBrush.Freeze();

            // These starting widths apply only until the first SizeChanged replaces the pens.
            defectDrawingPen = new Pen( defectDrawingBrush, 12.0);
            defectDrawingPen.Freeze();

            referenceDrawingPen = new Pen( referenceDrawingBrush, 3.0 );
            referenceDrawingPen.Freeze();

            offonDrawingPen = new Pen( offonDrawingBrush, 12.0 );
            offonDrawingPen.Freeze();

            this.SizeChanged += new SizeChangedEventHandler( nqWPFBookmarksAdorner_SizeChanged );

            if (notifyByManager)
            {
                // Initialized registers once; Loaded registers again only after an Unloaded, so
                // the first load does not register a second time.
                this.Initialized += nqWPFBookmarksAdorner_Initialized;
                this.Unloaded += nqWPFBookmarksAdorner_Unloaded;
                this.Loaded += nqWPFBookmarksAdorner_Loaded;
            }
        }

        private void nqWPFBookmarksAdorner_Loaded(object sender, RoutedEventArgs e)
        {
            if ( notifyByManager && unloadedSinceRegistration )
            {
                unloadedSinceRegistration = false;
                nqDefectBookmarksProvider.Instance.RegisterPresenter(this);
            }
        }

        private void nqWPFBookmarksAdorner_Unloaded(object sender, RoutedEventArgs e)
        {
            if ( notifyByManager )
            {
                nqDefectBookmarksProvider.Instance.UnregisterPresenter(this);
                unloadedSinceRegistration = true;
            }
        }

        private void nqWPFBookmarksAdorner_Initialized(object sender, EventArgs e)
        {
            if ( notifyByManager )
                nqDefectBookmarksProvider.Instance.RegisterPresenter(this);
        }

        private void nqWPFBookmarksAdorner_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // The stroke is centered on vCenter, so height minus 6 leaves 3 pixels above and
            // below: a height of 30 gives a 24-pixel stroke from 3 to 27. The off-on pen likewise
            // leaves 10 pixels on each side.
            defectDrawingPen = new Pen( defectDrawingBrush, e.NewSize.Height - 6.0 );
            defectDrawingPen.Freeze();

            offonDrawingPen = new Pen( offonDrawingBrush, e.NewSize.Height - 20.0 );
            offonDrawingPen.Freeze();

            // Mirrors about the vertical center line: with a width of 200, x = 12.5 maps to 187.5.
            xMirror = new ScaleTransform(-1.0, 1.0, e.NewSize.Width / 2.0, 0.0);
        }

        protected override void OnRender( DrawingContext dc)
        {
            // Nothing is drawn while hidden or collapsed, not even the base rendering.
            if (Visibility != System.Windows.Visibility.Visible)
                return;
            base.OnRender(dc);

            // Without a control state from the provider there is no scale, so nothing is drawn.
            IWpfRollMapControlState controlState = nqDefectBookmarksProvider.Instance.ControlState;

            if (controlState == null)
                return;

            double vCenter = ActualHeight / 2.0;
            // Half of VirtualWidth / DefectSize is subtracted from every position before scaling:
            // a VirtualWidth of 100 and a DefectSize of 2 give 25.
            double hiddenArea = (controlState.VirtualWidth / controlState.DefectSize) / 2.0;
            // Maps track units to pixels over the width between the insets; a Maximum of zero gives
            // an infinite factor.
            double widthScaleFactor = (ActualWidth - xSubstract) / controlState.Maximum;

            // Example: ActualWidth 225 and Maximum 50 give a factor of 4, so position 35 with
            // hiddenArea 25 lands at 12.5 + 10 * 4 = 52.5.
            DrawBookmarks( dc, vCenter, widthScaleFactor, hiddenArea, xStart );
        }

        protected internal void DrawBookmarks(DrawingContext aDC, double aVCenter, double aWidthScaleFactor, 
            double aHiddenArea, double aStartX )
        {
            // The mirror covers all three layers; this push must stay paired with the pop at the
            // end of the method.
            if (nqDefectBookmarksProvider.Instance.ReverseDirection)
            {
                aDC.PushTransform(xMirror);
            }

            // Monitor.Enter with a ref flag lets finally release the lock only if it was taken.
            // Each provider lock is held only while its own collection is drawn, so no two are
            // held at once.
            bool offOnBookmarkTaken = false;
            try
            {
                System.Threading.Monitor.Enter(nqDefectBookmarksProvider.Instance.offOnBookmarksLock, ref offOnBookmarkTaken);
                DrawOffOnBookmarkCollection(nqDefectBookmarksProvider.Instance.OffOnCollection, aDC, offonDrawingPen, aVCenter, aWidthScaleFactor, aHiddenArea, aStartX);
            }
            finally
            {
                if (offOnBookmarkTaken) System.Threading.Monitor.Exit(nqDefectBookmarksProvider.Instance.offOnBookmarksLock);
            }


            bool defectBookmarkTaken = false;
            try
            {
                System.Threading.Monitor.Enter(nqDefectBookmarksProvider.Instance.defectBookmarksLock, ref defectBookmarkTaken);

                // aDrawEndTiles is false here, so no end tiles are drawn on this path.
                DrawDefectBookmarkCollection(nqDefectBookmarksProvider.Instance.RedCollection, false, aDC, defectDrawingPen, aVCenter, aWidthScaleFactor, aHiddenArea, aStartX);
            }
            finally
            {
                if (defectBookmarkTaken) System.Threading.Monitor.Exit(nqDefectBookmarksProvider.Instance.defectBookmarksLock);
            }

            bool referenceBookmarkTaken = false;
            try
            {
                System.Threading.Monitor.Enter(nqDefectBookmarksProvider.Instance.referenceBookmarksLock, ref referenceBookmarkTaken);

                // Reference lines receive the full height instead of the center, because they are
                // drawn vertically.
                DrawReferenceBookmarkCollection(nqDefectBookmarksProvider.Instance.BlueCollection, aDC, referenceDrawingPen, ActualHeight, aWidthScaleFactor, aHiddenArea, aStartX);
            }
            finally
            {
                if (referenceBookmarkTaken) System.Threading.Monitor.Exit(nqDefectBookmarksProvider.Instance.referenceBookmarksLock);
            }

            if (nqDefectBookmarksProvider.Instance.ReverseDirection)
            {
                aDC.Pop();
            }
        }

        /// <summary>
        /// Joins consecutive marks, in collection order, into one horizontal stroke while each new
        /// mark begins no more than about one pixel past the previous ending. Example: marks at x
        /// 20 and 20.8 begin at 19.5 and 20.3; 20.3 is within 20.5 + 1, so both form one run ending
        /// at 21.3. A mark at 23 begins at 22.5, past 22.3, so the first run is finished at 21.3
        /// and a new figure starts.
        /// </summary>
        private void DrawDefectBookmarkCollection(List<double> aDefectBookmarksCollection, bool aDrawEndTiles, DrawingContext aDC, Pen aPen, double aVCenter, double aWidthScaleFactor, double aHiddenArea, double aStartX)
        {
            sg = new StreamGeometry();
            ctx = sg.Open();
            // Sentinels: cBegin at MaxValue means no mark was seen, and cEnding at MinValue means
            // no figure is open yet.
            double cBegin = double.MaxValue;
            double cEnding = double.MinValue;

            double cMaximumDrawnX = ActualWidth - aStartX;
            bool cBookmarkOnScreen = false;
            int cDefectsInRow = 0;
            int cDefectsInRowBeggining = 0;

            foreach( var vMarker in aDefectBookmarksCollection)
            {
                double aDefectPosition = vMarker;
                double cDefectPosition = aDefectPosition - aHiddenArea;
                double pureMarkPosition = aStartX + cDefectPosition * aWidthScaleFactor;

                // Off-screen marks are clamped to the band edges, so many can pile up at the same
                // x.
                if (pureMarkPosition < aStartX)
                    pureMarkPosition = aStartX;

                if (pureMarkPosition > cMaximumDrawnX)
                    pureMarkPosition = cMaximumDrawnX;

                cBegin = pureMarkPosition - defectDrawingStrengthHalf;
                

                // if cBegin is more than one unit past the previous defect ending (we are out of adjust distance)
                if (cBegin > (cEnding + 1.0 - 1e-12))
                {
                    // On the first mark no figure is open yet, so there is nothing to finish.
                    if (cEnding != double.MinValue)
                    {
                        ctx.LineTo(new Point(cEnding, aVCenter), true, false);
                        // A run that ends half a bookmark strength past aStartX was a pile-up of
                        // clamped marks at the left edge; its count is kept for the left end tile.
                        if (cEnding == aStartX + defectDrawingStrengthHalf)
                            cDefectsInRowBeggining = cDefectsInRow;
                    }

                    // Begins an open, unfilled figure, so only the pen stroke is drawn.
                    ctx.BeginFigure( new Point( cBegin, aVCenter), false, false );
                    cBookmarkOnScreen = true;
                    cDefectsInRow = 0;
                }

                // Counts marks in the current run; the count is reset only when a new figure
                // begins.
                cDefectsInRow++;
                cEnding = pureMarkPosition + defectDrawingStrengthHalf;
            }

            // Finishes the last open run; for an empty collection nothing was begun and the
            // geometry stays empty.
            if (cBookmarkOnScreen && cBegin != double.MaxValue )
            {
                ctx.LineTo( new Point(cEnding, aVCenter), true, false);
            }

            if (aDrawEndTiles)
            {
                
                // The right tile is drawn when the last run, wherever it lies, holds more than one
                // mark; the left tile uses the count saved for the pile at the left edge.
                if (cDefectsInRow > 1)
                {
                    ctx.BeginFigure( new Point(cMaximumDrawnX, aVCenter), false, false );
                    ctx.LineTo(new Point(ActualWidth, aVCenter), true, false );
                }

                if (cDefectsInRowBeggining > 1)
                {
                    ctx.BeginFigure( new Point(0, aVCenter), false, false  );
                    ctx.LineTo(new Point(aStartX, aVCenter), true, false  );
                }
            }

            // The geometry is closed before it is frozen and drawn; the null brush means only pen
            // strokes appear.
            ctx.Close();
            sg.Freeze();

            aDC.DrawGeometry(null, aPen, sg);
            
        }

        /// <summary>
        /// Draws each off-on entry as its own stroke from the clamped Off position to the clamped
        /// On position, widened by half a strength at each end; entries are never merged.
        /// </summary>
        private void DrawOffOnBookmarkCollection(List<OffOn> aOffOnBookmarksCollection, DrawingContext aDC, Pen aPen, double aVCenter, double aWidthScaleFactor, double aHiddenArea, double aStartX)
        {
            sg = new StreamGeometry();
            ctx = sg.Open();

            double cMaximumDrawnX = ActualWidth - aStartX;

            foreach (var o in aOffOnBookmarksCollection)
            {
                double positionOff = o.Off - aHiddenArea;
                double drawedOff = aStartX + positionOff * aWidthScaleFactor;
                if (drawedOff < aStartX)
                    drawedOff = aStartX;
                if (drawedOff > cMaximumDrawnX)
                    drawedOff = cMaximumDrawnX;

                double positionOn = o.On - aHiddenArea;
                double drawedOn = aStartX + positionOn * aWidthScaleFactor;
                if (drawedOn < aStartX)
                    drawedOn = aStartX;
                if (drawedOn > cMaximumDrawnX)
                    drawedOn = cMaximumDrawnX;

                double cBegin = drawedOff - offonDrawingStrengthHalf;
                double cEnding = drawedOn + offonDrawingStrengthHalf;

                ctx.BeginFigure( new Point(cBegin, aVCenter), false, false );
                ctx.LineTo( new Point(cEnding, aVCenter), true, false );
            }

            ctx.Close();
            sg.Freeze();

            aDC.DrawGeometry(null, aPen, sg);
        }

        private void DrawReferenceBookmarkCollection(List<double> aReferenceBookmarksCollection, DrawingContext aDC, Pen aPen, double aActualHeight, double aWidthScaleFactor, double aHiddenArea, double aStartX)
        {
            sg = new StreamGeometry();
            ctx = sg.Open();

            double cMaximumDrawnX = ActualWidth - aStartX;

            foreach (var r in aReferenceBookmarksCollection)
            {
                double aReferenceMarkPosition = r;
                double cReferenceMarkPosition = aReferenceMarkPosition - aHiddenArea;
                double aPureMarkPosition = aStartX + cReferenceMarkPosition * aWidthScaleFactor;
                if ( aPureMarkPosition < aStartX )
                    aPureMarkPosition = aStartX;
                if ( aPureMarkPosition > cMaximumDrawnX )
                    aPureMarkPosition = cMaximumDrawnX;

                // A vertical line spanning the height less referenceDrawingMargin at the top and
                // bottom.
                ctx.BeginFigure( new Point(aPureMarkPosition, referenceDrawingMargin), false, false);
                ctx.LineTo( new Point(aPureMarkPosition, aActualHeight - referenceDrawingMargin), true, false);
            }

            ctx.Close();
            sg.Freeze();

            aDC.DrawGeometry(null, aPen, sg);
        }

        /// <summary>
        /// On the UI thread it stores the flag and invalidates directly; from another thread it
        /// blocks in Dispatcher.Invoke until InvalidateVisual has run on the UI thread.
        /// </summary>
        void nqIDefectBookmarksPresenter.NotifyUpdate( bool aReverseDirection )
        {
            if (this.Dispatcher.CheckAccess())
            { 
                reverseDirection = aReverseDirection;
                InvalidateVisual();
            }   
            else
            {
                this.Dispatcher.Invoke( (Action)InvalidateVisual, DispatcherPriority.Normal);
            }
        }

        public void Dispose()
        {
            // SuppressFinalize keeps the finalizer from running after an explicit Dispose.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposed flag makes repeat calls do nothing; unregistering happens only on an
        /// explicit Dispose, not from the finalizer.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    if ( notifyByManager )
                        nqDefectBookmarksProvider.Instance.UnregisterPresenter(this);
                }

                disposed = true;
            }
        }

        ~nqWPFBookmarksAdorner()
        {
            // On the finalizer path, Dispose(false) only marks the object as disposed.
            Dispose(false);
        }



    }
}
