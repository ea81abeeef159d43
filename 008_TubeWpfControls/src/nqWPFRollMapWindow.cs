using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using TubeWpfControls.RollMap;

namespace TubeWpfControls
{
    /// <summary>
    /// The dynamic roll map window: a freeze button, a reset button and the roll map control,
    /// whose settings it hands on. CloseAction tells its owner's Closing handler what a close
    /// means; it starts at OnlyHide (Collapse), so only an explicit Close really closes.
    /// </summary>
    public class nqWPFRollMapWindow : Window
    {
        private readonly nqWPFRollMapControl rollMap = new nqWPFRollMapControl();
        private readonly nqWPFPressReleaseButton freezeButton = new nqWPFPressReleaseButton { Content = "Freeze", Padding = new Thickness(8, 2, 8, 2) };
        private readonly Button resetButton = new Button { Content = "Reset", Padding = new Thickness(8, 2, 8, 2) };
        private readonly DockPanel panel = new DockPanel();
        /// <summary>
        /// Bounds before VisualMinimize; Empty while the window is shown in full.
        /// </summary>
        private Rect restoreBounds = Rect.Empty;

        public event DefectSelectionEventHandler SelectDefect;
        public event FreezeEventHandler FreezeClicked;
        public event ReleaseEventHandler EvtRelease;
        public event Action NullResetClicked;

        public nqWPFRollMapWindow()
        {
            StackPanel buttons = new StackPanel { Orientation = Orientation.Horizontal };
            buttons.Children.Add(freezeButton);
            buttons.Children.Add(resetButton);
            DockPanel.SetDock(buttons, Dock.Top);
            panel.Children.Add(buttons);
            panel.Children.Add(rollMap);
            Content = panel;
            SizeToContent = SizeToContent.Height;

            rollMap.HoverBrush = Brushes.Orange;
            rollMap.SelectedBrush = Brushes.Blue;
            rollMap.DefectClicked += rollMap_DefectClicked;
            freezeButton.Click += freezeButton_Click;
            resetButton.Click += (s, e) => { if (NullResetClicked != null) NullResetClicked(); };
            // The bookmark adorners (scroller, live view) scale by this control's state.
            nqDefectBookmarksProvider.Instance.SetControlState(rollMap);
        }

        public CloseAction CloseAction { get; set; } = CloseAction.OnlyHide;

        public double Minimum { get { return rollMap.Minimum; } set { rollMap.Minimum = value; } }
        public double Maximum { get { return rollMap.Maximum; } set { rollMap.Maximum = value; } }
        public double Position { get { return rollMap.Position; } set { rollMap.Position = value; } }
        public RollDirection RollDirection { get { return rollMap.RollDirection; } set { rollMap.RollDirection = value; } }
        public LaneArrangement LaneArrangement { get { return rollMap.LaneArrangement; } set { rollMap.LaneArrangement = value; } }
        public int MinDefectVisualWidth { get { return rollMap.MinDefectVisualWidth; } set { rollMap.MinDefectVisualWidth = value; } }
        public bool BookmarksVisibility { get { return rollMap.BookmarksVisibility; } set { rollMap.BookmarksVisibility = value; } }
        public int ActiveLanes { get { return rollMap.ActiveLanes; } set { rollMap.ActiveLanes = value; } }
        public nqRollMapMarkerCollection Markers { get { return rollMap.Markers; } }

        /// <summary>
        /// Bounds of the window while it is drawn as an icon (VisualMinimize).
        /// </summary>
        public int MinimizedWindowIconWidth { get; set; }
        public int MinimizedWindowIconHeight { get; set; }
        public int MinimizedWindowIconTop { get; set; }
        public int MinimizedWPFRollMapWindowIconLeft { get; set; }

        /// <summary>
        /// Draws the whole window scaled down into the icon bounds.
        /// </summary>
        public void VisualMinimize(double scale)
        {
            if (restoreBounds.IsEmpty)
                restoreBounds = new Rect(Left, Top, ActualWidth, ActualHeight);
            panel.LayoutTransform = new ScaleTransform(scale, scale);
            SizeToContent = SizeToContent.Manual;
            Width = MinimizedWindowIconWidth;
            Height = MinimizedWindowIconHeight;
            Left = MinimizedWPFRollMapWindowIconLeft;
            Top = MinimizedWindowIconTop;
        }

        public void VisualRestore()
        {
            if (restoreBounds.IsEmpty)
                return;
            panel.LayoutTransform = null;
            Left = restoreBounds.Left;
            Top = restoreBounds.Top;
            Width = restoreBounds.Width;
            SizeToContent = SizeToContent.Height;
            restoreBounds = Rect.Empty;
        }

        public void NavigateToLastPosition() { rollMap.ScrollToMaximum(); }

        /// <summary>
        /// Releases the freeze button: the map follows the roll again, scrolled to its end.
        /// </summary>
        public void Release()
        {
            freezeButton.PressReleaseState = nqWPFPressReleaseButton.State.Released;
            rollMap.Freeze(false, true);
            if (EvtRelease != null) EvtRelease();
        }

        private void freezeButton_Click(object sender, RoutedEventArgs e)
        {
            if (freezeButton.PressReleaseState == nqWPFPressReleaseButton.State.Pressed)
            {
                Release();
                return;
            }
            freezeButton.PressReleaseState = nqWPFPressReleaseButton.State.Pressed;
            rollMap.Freeze(true);
            if (FreezeClicked != null) FreezeClicked(true);
        }

        private void rollMap_DefectClicked(int lane, double defectPosition, int storageIndex)
        {
            rollMap.ShowAndReplaceSelectedDefectVisual(lane, defectPosition);
            if (SelectDefect != null) SelectDefect(lane, defectPosition, storageIndex);
        }
    }
}
