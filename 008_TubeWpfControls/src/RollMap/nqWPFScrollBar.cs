using System;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;

namespace TubeWpfControls.RollMap
{
    /// <summary>
    /// The roll map's horizontal scroller. It carries a bookmarks adorner over its track, shown
    /// while BookmarksVisibility is set.
    /// </summary>
    public class nqWPFScrollBar : ScrollBar
    {
        private nqWPFBookmarksAdorner bookmarksAdorner;
        private bool bookmarksVisibility;

        public nqWPFScrollBar()
        {
            // The roll map sizes its scroller row from Height, so it must be a number.
            Height = SystemParameters.HorizontalScrollBarHeight;
            Loaded += nqWPFScrollBar_Loaded;
        }

        public bool BookmarksVisibility
        {
            get { return bookmarksVisibility; }
            set
            {
                bookmarksVisibility = value;
                if (bookmarksAdorner != null)
                    bookmarksAdorner.Visibility = value ? Visibility.Visible : Visibility.Hidden;
            }
        }

        private void nqWPFScrollBar_Loaded(object sender, RoutedEventArgs e)
        {
            // Built once; the adorner registers with the bookmarks provider itself.
            Loaded -= nqWPFScrollBar_Loaded;
            bookmarksAdorner = new nqWPFBookmarksAdorner(this, true) { IsHitTestVisible = false };
            BookmarksVisibility = bookmarksVisibility;
            AdornerLayer.GetAdornerLayer(this).Add(bookmarksAdorner);
        }
    }
}
