/*
 * Border that overlays bookmarks on its content through an adorner created when the control first
 * loads. The adorner joins the element's adorner layer, ignores hit testing, follows the border's
 * size, and is registered as a presenter with nqDefectBookmarksProvider so it receives bookmark
 * updates. It is shown only while both BookmarksVisibility and the border's own visibility allow
 * it. Because the Loaded and Unloaded handlers detach themselves, the adorner is built on the
 * first load only and disposed on the first unload.
 */
using System;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows;
using System.Windows.Threading;

namespace TubeWpfControls
{
    /// <summary>
    /// Wraps the rollmap bottom and top timeline with a new adorner through which bookmarked defects 
    /// are made visible.
    /// </summary>
    public class nqWPFBookmarkedRectangle : Border
    {
        public nqWPFBookmarksAdorner rectAdorner = null;

        private Boolean bookmarksVisibility = true;

        public nqWPFBookmarkedRectangle()
        {
            this.Loaded += nqWPFBookmarkedRectangle_Loaded;
            this.Unloaded += nqWPFBookmarkedRectangle_Unloaded;
            this.IsVisibleChanged += nqWPFBookmarkedRectangle_IsVisibleChanged;
        }

        public Boolean BookmarksVisibility
        {
            get
            {
                return bookmarksVisibility;
            }
            set
            {
                if (value != bookmarksVisibility)
                {
                    bookmarksVisibility = value;
                    BookmarkVisibilityChanged();
                }
            }
        }

        private void BookmarkVisibilityChanged()
        {
            if (rectAdorner != null)
            {
                // The setter may be called from any thread. Off the UI thread, the method runs
                // itself again synchronously through Dispatcher.Invoke, because WPF element
                // properties may be touched only on the dispatcher thread.
                if (this.Dispatcher.CheckAccess())
                {
                    // This reads the Visibility property, whereas IsVisibleChanged passes
                    // IsVisible, which also reflects ancestors.
                    bool newVisibility = bookmarksVisibility && this.Visibility == System.Windows.Visibility.Visible;
                    Visibility newV = newVisibility ? Visibility.Visible : Visibility.Hidden;
                    rectAdorner.Visibility = newV;
                    rectAdorner.InvalidateVisual();
                }
                else
                    this.Dispatcher.Invoke(new Action(BookmarkVisibilityChanged));
            }
        }

        private void SetAdornerVisibility (bool myVisibility)
        {
            // Hidden rather than Collapsed, so the adorner keeps its layout space.
            rectAdorner.Visibility = (myVisibility && bookmarksVisibility) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;
        }

        private void nqWPFBookmarkedRectangle_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (rectAdorner != null)
            {
                SetAdornerVisibility((bool)e.NewValue);
            }
        }

        private void nqWPFBookmarkedRectangle_Loaded(object sender, RoutedEventArgs e)
        {
            this.Loaded -= nqWPFBookmarkedRectangle_Loaded;
            AdornerLayer layer = System.Windows.Documents.AdornerLayer.GetAdornerLayer(this);

            // The adorner is created before SizeChanged is subscribed, so the size handler always
            // finds it, and its visibility is applied before it is added to the layer.
            rectAdorner = new nqWPFBookmarksFullAdorner(this, true);
            SetAdornerVisibility(bookmarksVisibility);
            layer.Add(rectAdorner);
            // Mouse input passes through the overlay to the elements beneath it.
            rectAdorner.IsHitTestVisible = false;
            this.SizeChanged += nqWPFBookmarkedRectangle_SizeChanged;
            nqDefectBookmarksProvider.Instance.RegisterPresenter(rectAdorner);
        }

        private void nqWPFBookmarkedRectangle_Unloaded(object sender, RoutedEventArgs e)
        {
            this.Unloaded -= nqWPFBookmarkedRectangle_Unloaded;
            if (rectAdorner != null)
            {
                rectAdorner.Dispose();
                rectAdorner = null;
            }
        }

        private void nqWPFBookmarkedRectangle_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (rectAdorner != null)
            {
                rectAdorner.Width = e.NewSize.Width;
                rectAdorner.Height = e.NewSize.Height; 
            }
        }
    }
}
