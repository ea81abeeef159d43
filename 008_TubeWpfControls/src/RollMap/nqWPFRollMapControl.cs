/*
 * Shows defects along a scrollable, zoomable position range: a tick bar draws the lanes, a
 * horizontal scroll bar picks the visible window, and a selection canvas over the tick bar lets
 * the user drag a region to zoom. Maximum, Minimum and Position are kept by the shared
 * nqDefectsProvider singleton. The control registers with it as a presenter while loaded, and its
 * notifications are moved onto the UI thread and turned into repaints or scroll-maximum updates;
 * background-worker actions are passed on to the tick bar. The scroll value becomes the tick bar's
 * VirtualX, mirrored when RollDirection is not LeftRight. Zoom is the defect size in pixels per
 * position unit, recomputed by region selection, resizing, Retrospect and FullScale. Freeze
 * snapshots the tick bar's view, blocks UpdateMax while frozen and restores the view on unfreeze.
 */
using System;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;


using System.ComponentModel;

namespace TubeWpfControls.RollMap
{
	/// <summary>
	/// Represents a WPF control for defect visualization on a rolling tube.
	/// </summary>
	public partial class nqWPFRollMapControl : ContentControl, IWpfRollMapControlConfiguraion , IWpfRollMapControlState, IWpfRollMapPropertyChanged, nqIDefectsPresenter, IHasSyncBackgroundWorker
	{
		#region nqIDefectsPresenter implementation
		/// <summary>
		/// Maps provider notifications onto the control: Invalidate repaints, UpdateMaximum
		/// refreshes the scroll range, and the four worker actions go to the tick bar through the
		/// IHasSyncBackgroundWorker members below. Any other NotifyAction value is ignored.
		/// </summary>
		void nqIDefectsPresenter.NotifyUpdate ( NotifyAction aNotifyAction )
			{
			switch ( aNotifyAction )
				{
				case NotifyAction.Invalidate:
            		NotifyUpdate();
				break;
				case NotifyAction.UpdateMaximum:
            		NotifyUpdateMax();
				break;
				case NotifyAction.StopBackgroundWorker:
					( ( IHasSyncBackgroundWorker ) this ).StopWorker();
				break;
				case NotifyAction.StartBackgroundWorker:
					( ( IHasSyncBackgroundWorker ) this ).StartWorker();
				break;
				case NotifyAction.PauseBackgroundWorker:
					( ( IHasSyncBackgroundWorker ) this ).PauseWorker();
				break;
				case NotifyAction.ResumeBackgroundWorker:
					( ( IHasSyncBackgroundWorker ) this ).ResumeWorker();
				break;
				}
			}

		/// <summary>
		/// The worker belongs to the tick bar; these members only delegate to it, so the control
		/// and the tick bar always report the same worker state.
		/// </summary>
		SyncBackgroundWorker IHasSyncBackgroundWorker.backgroundWorker { get { return ( ( IHasSyncBackgroundWorker ) tickBar ).backgroundWorker; } }

		void IHasSyncBackgroundWorker.StopWorker ( )
			{  ( ( IHasSyncBackgroundWorker ) tickBar ).StopWorker();  }

		void IHasSyncBackgroundWorker.StartWorker ( )
			{  ( ( IHasSyncBackgroundWorker ) tickBar ).StartWorker();  }

		void IHasSyncBackgroundWorker.PauseWorker ( )
			{  ( ( IHasSyncBackgroundWorker ) tickBar ).PauseWorker();  }

		void IHasSyncBackgroundWorker.ResumeWorker ( )
			{  ( ( IHasSyncBackgroundWorker ) tickBar ).ResumeWorker();  }
		#endregion nqIDefectsPresenter implementation

		#region IWpfRollMapPropertyChanged
		/// <summary>
		/// Raised for configuration and marker changes. The interface event adds and removes
		/// handlers on this same delegate, so subscribers through either one are called together.
		/// </summary>
		public event System.Action _PropertyChanged;
		event System.Action IWpfRollMapPropertyChanged.PropertyChanged { add { _PropertyChanged += value; } remove { _PropertyChanged -= value; } }
		#endregion IWpfRollMapPropertyChanged


		#region vars - design & runtime members
		/// <summary>
		/// Created in the constructor; any change to the collection is passed on as
		/// _PropertyChanged by mMarkers_PropertyChanged.
		/// </summary>
		protected internal readonly nqRollMapMarkerCollection mMarkers;
        /// <summary>
        /// Added as a child of the tick bar, which forwards its mouse events to it; it reports
        /// finished drags through RegionSelected.
        /// </summary>
        nqWPFSelectionCanvas selectionCanvas;
		#endregion


		#region private vars
		#region vars - frozen values
        /// <summary>
        /// Snapshot of the tick bar's zoom and scroll state, written when freezing and written back
        /// when unfreezing; it has no meaning until the first freeze.
        /// </summary>
        double frozenDefectSize;
        double frozenVirtualX;
        double frozenVirtualWidth;
        bool isFrozen = false;
        #endregion frozen values
        #endregion


		#region design members
		bool IWpfRollMapControlConfiguraion.IsDraggingSelectionRect
			{
			get { return selectionCanvas.IsDraggingSelectionRect; }
			}


        public bool IsDraggingZoomEnabled
			{
            get { return selectionCanvas.IsDraggingZoomEnabled; }
            set { selectionCanvas.IsDraggingZoomEnabled = value; }
			}
        #endregion


        #region public properties
        public nqRollMapMarkerCollection Markers { get { return mMarkers; } }
        /// <summary>
        /// Pixels per position unit: Retrospect and FullScale set it as column pixel width divided
        /// by the visible range.
        /// </summary>
        public double DefectSize { get { return tickBar.currentDefectSize; } }
        public double VirtualWidth { get { return tickBar.VirtualWidth; } }
        public double hsMaximum { get { return hScroller.Maximum; } }
        /// <summary>
        /// Drawing-column width divided by Maximum (Minimum is not subtracted), e.g. 800 px / 4000
        /// = 0.2 px per unit.
        /// </summary>
        public double XScaleFactor { get { double width = gr1.ColumnDefinitions[1].ActualWidth; double ScaleFactor = width / Maximum; return ScaleFactor; } }
        /// <summary>
        /// Maximum, Minimum and Position are stored in the provider singleton, so every control
        /// reading that provider sees the same values.
        /// </summary>
        public double Maximum
			{
			get { return nqDefectsProvider.Instance.Maximum; }
			set { nqDefectsProvider.Instance.Maximum = value; }
			}
		public double Minimum
			{
			get { return nqDefectsProvider.Instance.Minimum; }
			set { nqDefectsProvider.Instance.Minimum = value; }
			}
		public nqWPFTicksPlacement TicksPlacement
			{
			get { return ( nqWPFTicksPlacement ) GetValue ( TicksPlacementProperty ); }
			set { SetValue ( TicksPlacementProperty , value ); }
			}
		public double Position
			{
			get { return nqDefectsProvider.Instance.Position; }
			set { nqDefectsProvider.Instance.Position = value; }
			}
		#endregion  public properties
		/// <summary>
		/// Fits the window from Position - retrospectValue (not below Minimum) to Position +
		/// retrospectReserve into the column. Example: Position 1000, reserve 100, value 400,
		/// Minimum 0, 800 px wide: Maximum becomes 1100, range 500, defect size 1.6. Negative
		/// reserve is treated as 0. It sets the provider's Maximum, and the redraw goes through
		/// UpdateMax, so it does nothing while frozen.
		/// </summary>
		public void Retrospect ( double retrospectReserve , double retrospectValue )
			{
			if ( retrospectReserve < 0 ) retrospectReserve = 0;
			this.Maximum = Position + retrospectReserve;
			double mi = Position - retrospectValue;
			if ( mi < Minimum ) mi = Minimum;
			double range = ( this.Maximum - mi );
			double pixelWidth = gr1.ColumnDefinitions[1].ActualWidth;
			double defectSize = pixelWidth / range;
			this.SetDefectSize ( defectSize );
			UpdateMax(true,true);

			}

		/// <summary>
		/// Sets Maximum to Position + reserve and fits the whole Minimum to Maximum range into the
		/// column: Position 2000, reserve 0, Minimum 0, 800 px gives 0.4 px per unit. Unlike
		/// Retrospect it calls ImmediateUpdateMax, which skips the frozen check on the UI thread,
		/// and then raises _PropertyChanged.
		/// </summary>
		public void FullScale ( double retrospectReserve  )
			{
			double retrospectValue = 0;
			if ( retrospectReserve < 0 ) retrospectReserve = 0;
			this.Maximum = Position + retrospectReserve;
			double mi = Position - retrospectValue;
			if ( mi < Minimum ) mi = Minimum;
			double range = ( this.Maximum - Minimum );
			double pixelWidth = gr1.ColumnDefinitions[1].ActualWidth;
			double defectSize = pixelWidth / range;
			hScroller.Value = Minimum;
			this.SetDefectSize ( defectSize );
			ImmediateUpdateMax(true,true);
			if ( _PropertyChanged != null ) _PropertyChanged();
			}

        #region functions - design members
        private void FreezeCurrentParamaters()
            {
            frozenDefectSize = tickBar.currentDefectSize;
            frozenVirtualWidth = tickBar.VirtualWidth;
            frozenVirtualX = tickBar.VirtualX;

            }
        /// <summary>
        /// isFrozen is already false when this runs, so the UpdateMax call here does redraw. The
        /// _DefectBrushChanged call prompts listeners of that event to redraw with the restored
        /// size.
        /// </summary>
        private void RestoreFrozenValues(bool aScrollToMaximum)
            {
            tickBar.VirtualWidth = frozenVirtualWidth;
            tickBar.VirtualX = frozenVirtualX;
            tickBar.currentDefectSize = frozenDefectSize;
            if ( _DefectBrushChanged != null ) _DefectBrushChanged();
            this.UpdateMax(true,true);
            if (aScrollToMaximum)
            	this.ScrollToMaximum();
            }

        /// <summary>
        /// Acts only on a change of state, so repeated calls with the same flag do nothing.
        /// Freezing freezes the tick bar before taking the snapshot. Unfreezing clears isFrozen
        /// before restoring, so that RestoreFrozenValues' UpdateMax is not blocked.
        /// </summary>
        public void Freeze ( bool freeze , bool scrollToMaximum = false )
            {
            if ( freeze && ( !isFrozen ) )
                {
                isFrozen = freeze;
                tickBar.Freeze ( freeze );
                FreezeCurrentParamaters();
                }
            else
            if ( ( isFrozen ) && ( !freeze ) )
                {
                isFrozen = freeze;
                tickBar.Freeze ( freeze );
                RestoreFrozenValues(scrollToMaximum);
                }
            }
        public bool IsFrozen { get { return isFrozen; } }
        /// <summary>
        /// On the UI thread it copies Maximum to the tick bar, recomputes the scroll range, jumps
        /// to the newest end and repaints; the emergency flag selects InvalidateVisualEmergency.
        /// From another thread it blocks on Dispatcher.Invoke and re-enters through UpdateMax, so
        /// that path does obey the frozen flag. With invalidateVisual false nothing happens on
        /// either thread.
        /// </summary>
        protected void ImmediateUpdateMax ( bool invalidateVisual , bool emergencyInvalidate )
			{
			if ( Dispatcher.CheckAccess() )
				{ // UI thread:
				if ( invalidateVisual )
					{
					tickBar.Maximum = Maximum;
					SetScrollerMaximum();
					ScrollToMaximum();
					if (!emergencyInvalidate)
						tickBar.InvalidateVisual();
					else
						tickBar.InvalidateVisualEmergency();
					}

				}
			else
				{ // Hintergrundthread
				if ( invalidateVisual )
					{
					Dispatcher.Invoke ( System.Windows.Threading.DispatcherPriority.Normal , new System.Action ( () => UpdateMax ( invalidateVisual , emergencyInvalidate ) ) );
					}
				}
			}
			
		/// <summary>
		/// The only place the frozen flag suppresses redraws; callers that must bypass it call
		/// ImmediateUpdateMax.
		/// </summary>
		protected void UpdateMax( bool invalidateVisual, bool emergencyInvalidate )
            {
            if (isFrozen == false)
            	ImmediateUpdateMax( invalidateVisual , emergencyInvalidate );
            }
        
        /// <summary>
        /// The newest end is the scroller's Maximum for LeftRight and its Minimum otherwise.
        /// VirtualX is updated directly, because assigning an unchanged Value raises no
        /// ValueChanged.
        /// </summary>
        public void ScrollToMaximum()
		    {
            double newValue = (this.RollDirection == RollDirection.LeftRight)?hScroller.Maximum:hScroller.Minimum;
		    hScroller.Value = newValue;
		    _updateVirtualX( newValue );
            }
        
		#endregion


		#region constructor
		/// <summary>
		/// The scroll-button width, taken from a resource override when one exists and otherwise
		/// from the thumb width, is what hScroller_PreviewMouseDown uses to tell arrow clicks from
		/// track clicks. The tick bar's mouse events are forwarded so the selection canvas sees
		/// drags over the tick bar.
		/// </summary>
		public nqWPFRollMapControl ( )
            {
            InitializeComponent();

            if ( Resources.Contains(SystemParameters.HorizontalScrollBarButtonWidthKey) )
                actualScrollBarButtonsWidth = double.Parse(Resources[SystemParameters.HorizontalScrollBarButtonWidthKey].ToString());
            else
                actualScrollBarButtonsWidth = hScroller.Track.Thumb.Width;

            mMarkers = new nqRollMapMarkerCollection();
            mMarkers.PropertyChanged += new Action(mMarkers_PropertyChanged);

            this.selectionCanvas = new nqWPFSelectionCanvas(this.tickBar);
            System.Windows.Controls.Canvas.SetLeft ( this.selectionCanvas , 0 );
            System.Windows.Controls.Canvas.SetTop ( this.selectionCanvas , 0 );
            this.selectionCanvas.Visibility = System.Windows.Visibility.Visible;
            this.selectionCanvas.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;
            this.selectionCanvas.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
            this.tickBar.MouseMove += ( object t , System.Windows.Input.MouseEventArgs e ) => { this.selectionCanvas.MouseMove ( e ); };
            this.tickBar.MouseUp += ( object t , System.Windows.Input.MouseButtonEventArgs e ) => { this.selectionCanvas.MouseUp ( e ); };
            this.tickBar.MouseDown += ( object t , System.Windows.Input.MouseButtonEventArgs e ) => { this.selectionCanvas.MouseDown ( e ); };
            this.tickBar.Children.Add ( this.selectionCanvas );

            this.selectionCanvas.FillHeight = true;
            this.selectionCanvas.RegionSelected += new SelectionEventHandler ( selectionCanvas_RegionSelected );

            this.Loaded += new RoutedEventHandler ( _Loaded );
            this.Unloaded += new RoutedEventHandler ( _Unloaded );

            this.tickBar.DefectFocused += new DefectFocusEventHandler ( tickBar_DefectFocused );
            this.tickBar.DefectClicked += new DefectSelectionEventHandler ( tickBar_DefectClicked );

            Focusable = true;

            Loaded += new RoutedEventHandler ( nqWPFRollMapControl_Loaded );
            Unloaded += new RoutedEventHandler ( nqWPFRollMapControl_Unloaded );
            }

        /// <summary>
        /// Registration lasts only while the control is loaded, so an unloaded control gets no
        /// provider notifications.
        /// </summary>
        void nqWPFRollMapControl_Loaded ( object sender , RoutedEventArgs e )
        	{
        	nqDefectsProvider.Instance.RegisterPresenter( this );
        	}

        void nqWPFRollMapControl_Unloaded ( object sender , RoutedEventArgs e )
        	{
        	nqDefectsProvider.Instance.UnregisterPresenter( this );
        	}

		/// <summary>
		/// Re-invokes itself synchronously on the UI thread, so the calling background thread waits
		/// until the repaint has been requested.
		/// </summary>
		void NotifyUpdate ( )
			{
			if ( Dispatcher.CheckAccess() ) { InvalidateVisual(); tickBar.InvalidateVisual(); }
			else Dispatcher.Invoke ( new System.Action ( NotifyUpdate ) , System.Windows.Threading.DispatcherPriority.Normal );
			}

		void NotifyUpdateMax ( )
			{
			if ( Dispatcher.CheckAccess() )
        		UpdateMax( true, false );	
			else
            	Dispatcher.Invoke ( new Action ( NotifyUpdateMax ) , System.Windows.Threading.DispatcherPriority.Normal );
			}


        /// <summary>
        /// The null check runs on the calling thread; when marshalled, the lambda reads the event
        /// again on the UI thread.
        /// </summary>
        void mMarkers_PropertyChanged ( )
            {
            if ( _PropertyChanged != null )
                if ( this.Dispatcher.CheckAccess() )
                    _PropertyChanged();
                else
                    this.Dispatcher.Invoke ( System.Windows.Threading.DispatcherPriority.Normal , new Action ( () => { _PropertyChanged(); } ) );
  
            }
        #endregion


        #region functions - infrastructure - overrides
        /// <summary>
        /// Sets default appearance once. The Background brush is frozen into mFill, then Fill is
        /// set to the system window brush, which replaces it unless they are the same brush. In the
        /// designer, five sample defects are added with first argument 0 and second argument 0, 7,
        /// 14, 21, 28, and five more with first argument 1 and second argument 0, 11, 22, 33, 44.
        /// </summary>
        protected override void OnInitialized ( EventArgs e )
            {
            base.OnInitialized ( e );

            this.InnerMargin = 10;
            mFill = this.Background;
            if ( mFill != null ) mFill.Freeze();
            this.DefectBrush = System.Windows.Media.Brushes.Red;
            this.Lane = System.Windows.Media.Brushes.LightBlue;
            ( this as IWpfRollMapControlConfiguraion ).Fill = System.Windows.SystemColors.WindowBrush;

            if ( System.ComponentModel.DesignerProperties.GetIsInDesignMode ( this ) )
                {
                for ( int i = 0 ; i < 5 ; i++ )
                    nqDefectsProvider.Instance.AddDefect ( 0 , i * 7 );
                for ( int i = 0 ; i < 5 ; i++ )
                    nqDefectsProvider.Instance.AddDefect ( 1 , i * 11 );
                }
            }

        /// <summary>
        /// Properties are matched by name: a Background change is copied to Fill, and a font family
        /// or size change raises _FontChanged.
        /// </summary>
        protected override void OnPropertyChanged ( DependencyPropertyChangedEventArgs e )
            {
            base.OnPropertyChanged ( e );

            if ( e.Property.Name == "Background" )
                (this as IWpfRollMapControlConfiguraion).Fill = this.Background;
            else
            if ( ( e.Property.Name == "FontFamily" ) || ( e.Property.Name == "FontSize" ) )
                { if ( _FontChanged != null ) _FontChanged(); }
            }

        /// <summary>
        /// The height is fixed by the lane layout whatever the constraint: e.g. 3 lanes with
        /// margin, lane height and spacing all 10 give rollMapHeight 90, and a 17 px scroller makes
        /// 107. Row heights and the control's own Height are pinned to these values. Each side
        /// column is twice the width of an "8" glyph plus 10, leaving room for scale labels.
        /// </summary>
        protected override System.Windows.Size MeasureOverride ( System.Windows.Size constraint )
            {
            System.Windows.Size size = base.MeasureOverride ( constraint );

            int activeLanes = this.ActiveLanes;
            double height = this.rollMapHeight;
            double scrollerHeight = hScroller.Height;
            double height1 = height + scrollerHeight;

            size.Height = height1;
            this.Height = size.Height;
            tickBar.Height = height;
            tickBar.MaxHeight = height;
            tickBar.MinHeight = height;
            System.Windows.Size lastSize = new System.Windows.Size ( double.PositiveInfinity , double.PositiveInfinity );
            tickBar.Measure ( lastSize );

            hScroller.Measure ( new System.Windows.Size ( double.PositiveInfinity , scrollerHeight ) );

            gr1.MaxHeight = height1;
            gr1.MinHeight = height1;
            gr1.Height = height1;

            rw0.MaxHeight = height;
            rw0.MinHeight = height;
            rw0.Height = new System.Windows.GridLength ( height );
            rw1.MaxHeight = scrollerHeight;
            rw1.MinHeight = scrollerHeight;
            rw1.Height = new System.Windows.GridLength ( hScroller.Height );

            cl_l.Width = new System.Windows.GridLength( tickBar.TypefaceWidthOf8*2 + 10 );
            cl_r.Width = new System.Windows.GridLength( tickBar.TypefaceWidthOf8*2 + 10 );

            return size;
            }

        /// <summary>
        /// After arranging, the tick bar's VirtualWidth is set to the middle column's actual pixel
        /// width, the value every zoom calculation divides by.
        /// </summary>
        protected override System.Windows.Size ArrangeOverride ( System.Windows.Size arrangeBounds )
            {
            System.Windows.Size size = base.ArrangeOverride ( arrangeBounds );

            int activeLanes = this.ActiveLanes;
            double height = this.rollMapHeight;
            gr1.Arrange ( new System.Windows.Rect ( 0 , 0 , size.Width , height + hScroller.Height ) );
            hScroller.Arrange ( new System.Windows.Rect ( 0 , height , size.Width , hScroller.Height ) );

            double pixelWidth = gr1.ColumnDefinitions[1].ActualWidth;
            tickBar.VirtualWidth = pixelWidth;
            return size;
            }
        #endregion



        #region events
        /// <summary>
        /// Key handlers exist only while loaded. Removing them with new delegate instances works
        /// because delegate equality compares target and method.
        /// </summary>
        void _Loaded ( object sender , RoutedEventArgs e )
            {
            this.PreviewKeyDown += new System.Windows.Input.KeyEventHandler ( _PreviewKeyDown );
            this.PreviewKeyUp += new System.Windows.Input.KeyEventHandler ( _PreviewKeyUp );
            this.tickBar.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler ( tickBar_MouseLeftButtonDown );
            }

        void _Unloaded ( object sender , RoutedEventArgs e )
            {
            this.PreviewKeyDown -= new System.Windows.Input.KeyEventHandler ( _PreviewKeyDown );
            this.PreviewKeyUp -= new System.Windows.Input.KeyEventHandler ( _PreviewKeyUp );
            this.tickBar.MouseLeftButtonDown -= new System.Windows.Input.MouseButtonEventHandler ( tickBar_MouseLeftButtonDown );
            }

        /// <summary>
        /// Gives the tick bar keyboard focus on click, so Shift key presses are routed through this
        /// control's preview key events.
        /// </summary>
        void tickBar_MouseLeftButtonDown ( object sender , System.Windows.Input.MouseButtonEventArgs e )
            {
            System.Windows.UIElement frameworkElement = sender as System.Windows.UIElement;
            frameworkElement.Focusable = true;
            System.Windows.Input.Keyboard.Focus ( frameworkElement );
            }

        /// <summary>
        /// While left Shift is held, the drag rectangle shows a minus symbol; releasing it restores
        /// plus. Auto-repeat events are ignored.
        /// </summary>
        void _PreviewKeyDown ( object sender , System.Windows.Input.KeyEventArgs e )
            {
            if ( ( e.IsDown ) && ( e.Key == System.Windows.Input.Key.LeftShift ) && ( !e.IsRepeat ) )
                {
                this.selectionCanvas.dragSelectionBorder.Symbol = SelectionSymbol.minus;
                this.selectionCanvas.dragSelectionBorder.InvalidateVisual();
                }
            }

        void _PreviewKeyUp ( object sender , System.Windows.Input.KeyEventArgs e )
            {
            if ( ( e.IsUp ) && ( e.Key == System.Windows.Input.Key.LeftShift ) && ( !e.IsRepeat ) )
                {
                this.selectionCanvas.dragSelectionBorder.Symbol = SelectionSymbol.plus;
                this.selectionCanvas.dragSelectionBorder.InvalidateVisual();
                }
            }

        /// <summary>
        /// Changes only the tick bar's zoom; the public SetZoom also rescales the scroller and
        /// keeps a selected defect in view.
        /// </summary>
        protected void _internalSetZoom ( double zoomFaktor )
            {
            this.tickBar.SetZoom ( zoomFaktor );
            }
        public void SetZoom ( double zoomFaktor )
            {
            this.tickBar.SetZoom ( zoomFaktor );
            this.SetScrollerMaximum();
            if ( tickBar.IsSelection )
                hScroller.Value = tickBar.SelectedDefectScaleOffset;
            tickBar.InvalidateVisualEmergency();
            }

        /// <summary>
        /// Does not touch the scroller; Retrospect and FullScale follow it with an UpdateMax that
        /// recomputes the scroll range.
        /// </summary>
        public void SetDefectSize ( double defectSize )
            {
            this.tickBar.SetDefectSize ( defectSize );
            }




        /// <summary>
        /// The zoom factor is the area width over the selection width, or the inverse when
        /// e.InverseZoom is set: an 800 px area and a 200 px selection give 4 or 0.25.
        /// </summary>
        void selectionCanvas_RegionSelected ( SelectionEventArgs e )
            {
            double range = ( tickBar.Maximum - tickBar.Minimum );
            double virtualDefectSize = tickBar.currentDefectSize;
            double virtualX = tickBar.VirtualX;

            double defectsEnabledFrom = e.X / virtualDefectSize;
            double defectsEnabledFrom2 = tickBar.VirtualX + e.X / virtualDefectSize;

            double defectsEnabledTill = ( e.X + e.Width ) / virtualDefectSize;
            double defectsEnabledTill2 = tickBar.VirtualX + ( e.X + e.Width ) / virtualDefectSize;

            double substitueMaximumDefectSize = range / tickBar.TickFrequency;
            double substitutedZoom = substitueMaximumDefectSize / ( range * virtualDefectSize ); // 0-1.0

            double virtualLeft = tickBar.VirtualX;
            double virtualRight = tickBar.VirtualXMax;

            double inv_relWidth = e.InverseZoom ? e.Width / e.AreaWidth : e.AreaWidth / e.Width;
            double debugPos = hScroller.Value;
            // If zooming would leave the whole range narrower than the column, it zooms to fit
            // exactly and resets the scroller to 0: range 1000 at 2 px with factor 0.25 is 500 px,
            // less than 800 px, so the factor becomes 800 / 2000 = 0.4.
            if ( range * virtualDefectSize * inv_relWidth < this.cl1.ActualWidth )
            	{
                inv_relWidth = this.cl1.ActualWidth / ( range * virtualDefectSize );
            	this._internalSetZoom ( inv_relWidth );
				hScroller.Value = 0;
				hScroller.Maximum = 0;
                tickBar.InvalidateVisual(); return;
            	}

			double vWidth = virtualDefectSize * inv_relWidth;
			// Caps the zoomed defect size at MaxDefectVisualWidth pixels: size 20 with factor 4
			// would be 80 > 50, so the factor becomes 2.5.
			if ( vWidth > mMaxDefectVisualWidth )
				{
				inv_relWidth = MaxDefectVisualWidth / virtualDefectSize;
				}
			double inv_virtX = ( this.RollDirection == RollDirection.LeftRight ) ? ( virtualLeft + e.X / virtualDefectSize ) : ( virtualRight - ( e.X + e.Width ) / virtualDefectSize );
            double inv_virtX2 = tickBar.VirtualXMax - ( e.X ) / virtualDefectSize ;
            double virtX;

            // Zooming in starts the view at the selection's left edge in position units for
            // LeftRight, and at a value mirrored from the zoomed visible width otherwise. Zooming
            // out moves the start left by e.X scaled by the new size, clamped at 0.
            if ( inv_relWidth >= 1 )
                {
                double e_virtualWidth = Maximum - tickBar.VirtualWidth / ( virtualDefectSize * inv_relWidth );
                virtX = ( this.RollDirection == RollDirection.LeftRight ) ? inv_virtX : inv_virtX2;
                virtX = inv_virtX;
                virtX = ( this.RollDirection == RollDirection.LeftRight ) ? inv_virtX : e_virtualWidth - inv_virtX;
                }
            else
                {
                virtX = virtualLeft - e.X / virtualDefectSize / inv_relWidth;
                if ( virtX < 0 )
                    virtX = 0;
                }

            this._internalSetZoom ( inv_relWidth );
            SetScrollerMaximum();

            hScroller.Value = virtX;
            tickBar.InvalidateVisual();
            }


		/// <summary>
		/// The scroll value is the first visible position, so its maximum is Maximum minus the
		/// visible span: 800 px at 2 px per unit shows 400 units, and Maximum 5000 gives 4600. The
		/// scroller's Minimum is not changed here.
		/// </summary>
		private void SetScrollerMaximum()
			{
			double pixelWidth = gr1.ColumnDefinitions[1].ActualWidth;
            double virtualWidth = pixelWidth / tickBar.currentDefectSize;
            hScroller.Maximum = Maximum - virtualWidth;
            tickBar.VirtualWidth = pixelWidth;
			}

		private void SetScrollerWidth()
			{
			double pixelWidth = gr1.ColumnDefinitions[1].ActualWidth;
			tickBar.VirtualWidth = pixelWidth;
			}




		public static void SetThumbLength ( System.Windows.Controls.Primitives.ScrollBar s, double thumbLength )
			{
			}


		/// <summary>
		/// Keeps the same range visible when the grid is resized by scaling the zoom with the width
		/// ratio (800 to 1000 px gives 1.25). The first layout, whose previous width is 0, only
		/// sets the scroll range.
		/// </summary>
		private void gr1_SizeChanged ( object sender , SizeChangedEventArgs e )
		    {
		    if ( e.NewSize.Width > 0 )
		        {
    		    if ( e.PreviousSize.Width > 0 )
    		        {
		            double zoomX = e.NewSize.Width / e.PreviousSize.Width;
    		        _internalSetZoom ( zoomX );
    		        }
		        SetScrollerMaximum();
		        tickBar.InvalidateVisual();
		        }
		    }

		private void scrollViewer_SizeChanged ( object sender , SizeChangedEventArgs e )
		    {
		    }

		private void hScroller_ValueChanged ( object sender , RoutedPropertyChangedEventArgs<double> e )
		    {
		    _updateVirtualX ( e.NewValue );
		    }

		/// <summary>
		/// For other directions the value is mirrored: scroll maximum 4600 and value 1000 give
		/// VirtualX 3600. The selected-defect marker is repositioned with false, whereas
		/// ShowAndReplaceSelectedDefectVisual passes true.
		/// </summary>
		void _updateVirtualX ( double newValue )
			{
			tickBar.VirtualX = ( this.RollDirection == RollDirection.LeftRight ) ? newValue : hScroller.Maximum - newValue;
			tickBar.ReplaceSelectedDefectVisual( false );
			}



		/// <summary>
		/// Position and lane are set before the replace call, so the marker is drawn at the new
		/// place.
		/// </summary>
		public void ShowAndReplaceSelectedDefectVisual(int laneNumber, double defectPosition)
			{
			tickBar.SelectedDefectPosition = defectPosition;
			tickBar.SelectedLaneNumber = laneNumber;
			tickBar.ReplaceSelectedDefectVisual( true );
			}

		public void HideSelectedDefectVisual()
			{
			tickBar.HideSelectedDefectVisual();

			}







		/// <summary>
		/// Same rescaling as gr1_SizeChanged, driven by the canvas size.
		/// </summary>
		private void canvas_SizeChanged ( object sender , SizeChangedEventArgs e )
		    {
		    if ( e.NewSize.Width > 0 )
		        {
    		    if ( e.PreviousSize.Width > 0 )
    		        {
		            double zoomX = e.NewSize.Width / e.PreviousSize.Width;
    		        _internalSetZoom ( zoomX );
    		        }
		        SetScrollerMaximum();
		        tickBar.InvalidateVisual();
		        }
		    }

        #region tickbar events
		/// <summary>
		/// While a selection rectangle is being dragged, focus and click events from the tick bar
		/// are not passed on.
		/// </summary>
		void tickBar_DefectFocused ( int lane , double defectPosition )
			{
			if ( ( this.selectionCanvas.IsDraggingSelectionRect == false ) && ( this._DefectFocused != null ) )
				_DefectFocused ( lane , defectPosition );
			}
		void tickBar_DefectClicked ( int lane , double defectPosition, int defectStorageIndex)
			{
			if ( ( this.selectionCanvas.IsDraggingSelectionRect == false ) && ( this._DefectClicked != null ) )
				_DefectClicked ( lane , defectPosition , defectStorageIndex);
			}

		#endregion

		#region non-CLR events
		/// <summary>
		/// Makes a track click jump the thumb so that its centre lands under the pointer. Example:
		/// a 300 px bar with 17 px buttons, a 40 px thumb and a 266 px track gives trackX 226; a
		/// click at 150 gives 113 / 226, i.e. half of Maximum. Values outside the track are limited
		/// by ScrollBar's own range coercion. Clicks on the thumb are not marked handled, so
		/// dragging still works.
		/// </summary>
		private void hScroller_PreviewMouseDown ( object sender , System.Windows.Input.MouseButtonEventArgs e )
			{
			//ignore if in arrow buttons
			System.Windows.Controls.Primitives.ScrollBar scrollbar = ( ScrollBar ) sender;

			double W = scrollbar.ActualWidth;
			double X = e.GetPosition ( scrollbar ).X;

			//mouse is on left or right arrow, let thumb dragging handle the motion
			if ( ( X < this.actualScrollBarButtonsWidth ) || ( X >= W - this.actualScrollBarButtonsWidth ) )
				return;

			bool onThumb = scrollbar.Track.Thumb.IsMouseOver;
			double thumbW = scrollbar.Track.Thumb.ActualWidth;
			double trackW = scrollbar.Track.ActualWidth;
			double trackX = trackW - thumbW;
			double trackLeft = X - this.actualScrollBarButtonsWidth - ( thumbW ) / 2;
			scrollbar.Value = scrollbar.Maximum * ( trackLeft / trackX );
			if ( !onThumb )
				e.Handled = true;
			}

		/// <summary>
		/// Set once in the constructor.
		/// </summary>
		private readonly double actualScrollBarButtonsWidth;
		#endregion

        #endregion

    }//end of class nqWPFRollMapControl

}//end of namespace TubeWpfControls.RollMap
