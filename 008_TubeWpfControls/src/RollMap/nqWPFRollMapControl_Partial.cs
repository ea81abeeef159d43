/*
 * Holds the control's configuration and the lane geometry derived from it. Most setters act only
 * when the value really changes: brushes are frozen on assignment, and each setter raises a
 * matching change event, mostly _PropertyChanged. Settings that change the height also call
 * InvalidateMeasure and InvalidateArrange. Every event is declared as a public underscore-prefixed
 * delegate, with a second public or interface event that adds and removes handlers on it. The
 * layout helpers turn margin, lane height, lane spacing and active lane count into the offsets
 * that MeasureOverride and ArrangeOverride use for the control's height.
 */
using System;

namespace TubeWpfControls.RollMap
{
    public partial class nqWPFRollMapControl	: System.Windows.Controls.ContentControl	, IWpfRollMapControlConfiguraion
    {
        #region vars - infrastucture
        private long Add = 1;
        /// <summary>
        /// Registered without metadata, so TicksPlacement starts at the enum's default value and
        /// has no change callback.
        /// </summary>
        private static System.Windows.DependencyProperty TicksPlacementProperty = System.Windows.DependencyProperty.Register( "TicksPlacement" , typeof ( nqWPFTicksPlacement ) , typeof ( nqWPFRollMapControl ) );

        #endregion



        #region vars - cfg

        /// <summary>
        /// Backing fields; the layout helpers below read the lane fields directly, without going
        /// through the setters.
        /// </summary>
        protected LaneArrangement mLaneArrangement;
        protected RollDirection mRollDirection;
        protected bool mBookmarksVisibility;
        protected int mActiveLanes;
        protected int mReservedChars;

        /// <summary>
        /// Scale label font. Style, weight and stretch are readonly and stay Normal; only size and
        /// family have setters.
        /// </summary>
        private double mScaleTextFontSize = 10;
        private System.Windows.Media.FontFamily mScaleTextFontFamily = new System.Windows.Media.FontFamily ( "Simplified Arabic Fixed" );
        private readonly System.Windows.FontStyle mScaleTextFontStyle = System.Windows.FontStyles.Normal;
        private readonly System.Windows.FontWeight mScaleTextFontWeight = System.Windows.FontWeights.Normal;
        private readonly System.Windows.FontStretch mScaleTextFontStretch = System.Windows.FontStretches.Normal;

        /// <summary>
        /// mMaxDefectVisualWidth is the pixel cap on defect size that
        /// selectionCanvas_RegionSelected applies when zooming.
        /// </summary>
        protected int mMaxDefectVisualWidth = 50;
        protected int mMinDefectVisualWidth = 15;

        protected int mMaxDefectVirtualWidth = 50;
        protected int mMinDefectVirtualWidth = 15;

        protected int mMinChars;

        protected double mLaneHeight = 10;
        protected double mLaneSpace = 10;

        protected double mInnerMargin;

        protected double mTickTextSpace = 50;
        protected System.Windows.Media.Brush mFill;

        protected System.Windows.Media.Brush mDefectBrush;
        protected System.Windows.Media.Brush mHoverBrush;
        protected System.Windows.Media.Brush mSelectedBrush;

        protected System.Windows.Media.Brush mLane;
        #endregion




        #region notify configuraion change
        /// <summary>
        /// Each underscore event holds the handlers; the paired event only forwards add and remove,
        /// so a handler attached through either is called by the same raise.
        /// </summary>
        public event System.Action _DefectBrushChanged;
        event System.Action IWpfRollMapControlConfiguraion.DefectBrushChanged { add { _DefectBrushChanged += value; } remove { _DefectBrushChanged -= value; } }
        public event System.Action _LaneBrushChanged;
        event System.Action IWpfRollMapControlConfiguraion.LaneBrushChanged { add { _LaneBrushChanged += value; } remove { _LaneBrushChanged -= value; } }
        public event System.Action _FontChanged;
        event System.Action IWpfRollMapControlConfiguraion.FontChanged { add { _FontChanged += value; } remove { _FontChanged -= value; } }
        public event System.Action _HoverBrushChanged;
        event System.Action IWpfRollMapControlConfiguraion.HoverBrushChanged { add { _HoverBrushChanged += value; } remove { _HoverBrushChanged -= value; } }
        public event System.Action _SelectedBrushChanged;
        event System.Action IWpfRollMapControlConfiguraion.SelectedBrushChanged { add { _SelectedBrushChanged += value; } remove { _SelectedBrushChanged -= value; } }
        public event DefectFocusEventHandler _DefectFocused;
        public event DefectFocusEventHandler DefectFocused { add { _DefectFocused += value; } remove { _DefectFocused -= value; } }

        public event DefectSelectionEventHandler _DefectClicked;
        public event DefectSelectionEventHandler DefectClicked { add { _DefectClicked += value; } remove { _DefectClicked -= value; } }
        public event ReleaseEventHandler _EvtReleased;
        public event ReleaseEventHandler EvtReleased { add { _EvtReleased += value; } remove { _EvtReleased -= value; } }

        private void RaiseEvtReleased( )
        {
            if ( _EvtReleased != null )
                _EvtReleased();
        }
        #endregion


        #region IWpfRollMapControlConfiguraion
        /// <summary>
        /// Brushes are frozen on assignment, which in WPF makes them unchangeable and usable from
        /// other threads. Assigning the same instance raises nothing. Fill raises _PropertyChanged,
        /// while the other brushes raise their own specific events.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility ( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
        System.Windows.Media.Brush IWpfRollMapControlConfiguraion.Fill { get { return mFill; } set { if ( value != mFill ) { mFill = value; if ( mFill != null ) mFill.Freeze(); if ( _PropertyChanged != null ) _PropertyChanged(); } } }
        [System.ComponentModel.DesignerSerializationVisibility ( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
        public System.Windows.Media.Brush DefectBrush { get { return mDefectBrush; } set { if ( value != mDefectBrush ) { mDefectBrush = value; if ( mDefectBrush != null ) mDefectBrush.Freeze(); if ( _DefectBrushChanged != null ) _DefectBrushChanged(); } } }
        [System.ComponentModel.DesignerSerializationVisibility ( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
        public System.Windows.Media.Brush HoverBrush { get { return mHoverBrush; } set { if ( value != mHoverBrush ) { mHoverBrush = value; if ( mHoverBrush != null ) mHoverBrush.Freeze(); if ( _HoverBrushChanged != null ) _HoverBrushChanged(); } } }
        [System.ComponentModel.DesignerSerializationVisibility ( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
        public System.Windows.Media.Brush SelectedBrush { get { return mSelectedBrush; } set { if ( value != mSelectedBrush ) { mSelectedBrush = value; if ( mSelectedBrush != null ) mSelectedBrush.Freeze(); if ( _SelectedBrushChanged != null ) _SelectedBrushChanged(); } } }
        [System.ComponentModel.DesignerSerializationVisibility ( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
        public System.Windows.Media.Brush Lane { get { return mLane; } set { if ( value != mLane ) { mLane = value; if ( mLane != null ) mLane.Freeze(); if ( _LaneBrushChanged != null ) _LaneBrushChanged(); } } }

        public double ScaleTextFontSize { get { return mScaleTextFontSize; } set { if ( value != mScaleTextFontSize ) { mScaleTextFontSize = value; if ( _FontChanged != null ) _FontChanged(); } } }
        public System.Windows.Media.FontFamily ScaleTextFontFamily { get { return mScaleTextFontFamily; } set { if ( value != mScaleTextFontFamily ) { mScaleTextFontFamily = value; if ( _FontChanged != null ) _FontChanged(); } } }
        public System.Windows.FontStyle ScaleTextFontStyle { get { return mScaleTextFontStyle; } }
        public System.Windows.FontWeight ScaleTextFontWeight { get { return mScaleTextFontWeight; } }
        public System.Windows.FontStretch ScaleTextFontStretch { get { return mScaleTextFontStretch; } }

        public LaneArrangement LaneArrangement { get { return mLaneArrangement; } set { if ( value != mLaneArrangement ) { mLaneArrangement = value; tickBar.ReplaceSelectedDefectVisual( false ); if ( _PropertyChanged != null ) _PropertyChanged(); } } }
        public RollDirection RollDirection { get { return mRollDirection; } set { if ( value != mRollDirection ) { mRollDirection = value; tickBar.ReplaceSelectedDefectVisual( false ); if ( _PropertyChanged != null ) _PropertyChanged(); } } }
        /// <summary>
        /// Passed straight to the scroller and raises no change event.
        /// </summary>
        public bool BookmarksVisibility { get { return mBookmarksVisibility; } set { if ( value != mBookmarksVisibility ) { mBookmarksVisibility = value; hScroller.BookmarksVisibility = mBookmarksVisibility; } } }
        /// <summary>
        /// From a background thread the whole setter is re-run on the UI thread with a blocking
        /// Invoke, so the field and the layout are changed only on the UI thread. It invalidates
        /// layout because rollMapHeight depends on the lane count.
        /// </summary>
        public int ActiveLanes
        {
            get { return mActiveLanes; }
            set {
                if ( value != mActiveLanes )
                    {
                    if ( Dispatcher.CheckAccess() )
                        {
                        mActiveLanes = value;
                        InvalidateMeasure(); InvalidateArrange();
                        if ( _PropertyChanged != null ) _PropertyChanged();
                        }
                    else
                        Dispatcher.Invoke ( System.Windows.Threading.DispatcherPriority.Normal , new System.Action ( () => { ActiveLanes = value; } ) );
                    }
                }
            }
        /// <summary>
        /// These integer settings only store the value and raise _PropertyChanged; nothing in the
        /// layout depends on them.
        /// </summary>
        public int ReservedChars { get { return mReservedChars; } set { if ( value != mReservedChars ) { mReservedChars = value; if ( _PropertyChanged != null ) _PropertyChanged(); } } }
        public int MaxDefectVisualWidth { get { return mMaxDefectVisualWidth; } set { if ( value != mMaxDefectVisualWidth ) { mMaxDefectVisualWidth = value; if ( _PropertyChanged != null ) _PropertyChanged(); } } }
        public int MinDefectVisualWidth { get { return mMinDefectVisualWidth; } set { if ( value != mMinDefectVisualWidth ) { mMinDefectVisualWidth = value; if ( _PropertyChanged != null ) _PropertyChanged(); } } }
        public int MaxDefectVirtualWidth { get { return mMaxDefectVirtualWidth; } set { if ( value != mMaxDefectVirtualWidth ) { mMaxDefectVirtualWidth = value; if ( _PropertyChanged != null ) _PropertyChanged(); } } }
        public int MinDefectVirtualWidth { get { return mMinDefectVirtualWidth; } set { if ( value != mMinDefectVirtualWidth ) { mMinDefectVirtualWidth = value; if ( _PropertyChanged != null ) _PropertyChanged(); } } }
        public int MinChars { get { return mMinChars; } set { if ( value != mMinChars ) { mMinChars = value; if ( _PropertyChanged != null ) _PropertyChanged(); } } }

        /// <summary>
        /// DefaultValue only informs designers and serializers; the starting value comes from the
        /// field initializer. A change re-lays out the control and raises _LaneBrushChanged, not
        /// _PropertyChanged.
        /// </summary>
        [System.ComponentModel.DefaultValue ( 10 )]
        public double LaneHeight
        {
            get { return mLaneHeight; }
            set {
                if ( value != mLaneHeight )
                    {
                    mLaneHeight = value;
                    InvalidateMeasure(); InvalidateArrange();
                    if ( _LaneBrushChanged != null ) _LaneBrushChanged();
                    }
                }
            }
        [System.ComponentModel.DefaultValue ( 10 )]
        public double LaneSpace
        {
            get { return mLaneSpace; }
            set {
                if ( value != mLaneSpace )
                    {
                    mLaneSpace = value;
                    InvalidateMeasure(); InvalidateArrange();
                    if ( _PropertyChanged != null ) _PropertyChanged();
                    }
                }
            }
        [System.ComponentModel.DefaultValue ( 50 )]
        public double TickTextSpace { get { return mTickTextSpace; } set { if ( value != mTickTextSpace ) { mTickTextSpace = value; if ( _PropertyChanged != null ) _PropertyChanged(); } } }

        /// <summary>
        /// The field starts at 0; OnInitialized sets it to 10, matching the declared default.
        /// </summary>
        [System.ComponentModel.DefaultValue ( 10 )]
        public double InnerMargin
        {
            get { return mInnerMargin; }
            set {
                if ( value != mInnerMargin )
                    {
                    mInnerMargin = value;
                    InvalidateMeasure(); InvalidateArrange();
                    if ( _PropertyChanged != null ) _PropertyChanged();
                    }
                }
            }
        #endregion



        #region layout extentions
        /// <summary>
        /// Vertical centres of the first and last lane. With margin, height and spacing all 10 and
        /// 3 lanes: laneStart = 10 + 10 + 5 = 25 and laneStop = 10 + 20 * 3 - 5 = 65, with lanes
        /// centred at 25, 45 and 65.
        /// </summary>
        public double laneStart { get { return mInnerMargin + mLaneSpace + mLaneHeight / 2; } }
        public double laneStop { get { return ( mInnerMargin + ( mLaneHeight + mLaneSpace ) * mActiveLanes ) - ( mLaneHeight / 2 ); } }

        public double topTextOffset { get { return mInnerMargin; } }

        /// <summary>
        /// Bottom labels start one lane space below the last lane: 10 + 60 + 10 = 80. Adding the
        /// margin again gives rollMapHeight 90, which MeasureOverride uses as the tick bar height.
        /// </summary>
        public double bottomTextOffset { get { return mInnerMargin + ( mLaneHeight + mLaneSpace ) * mActiveLanes + mLaneSpace; } }
        public double rollMapHeight { get { return bottomTextOffset + mInnerMargin; } }
        #endregion

    }
}
