using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Native;

namespace TubeScan
{
    /// <summary>
    /// Shows the live average image of the coarse inspection (settings window, "Show Average Image").
    /// </summary>
    public class LiveAverageWindowWPF : Window
    {
        private readonly Image image = new Image();

        public LiveAverageWindowWPF()
        {
            Title = "Live average image";
            Content = image;
            // The window is shown and hidden again and again, so closing it only hides it.
            Closing += (s, e) => { e.Cancel = true; Hide(); };
        }

        public void ShowWPFImage(ExclusiveNativeBuffer aBuffer, int aColumnsInUse, int aRowsInUse, PixelFormat aPF)
        {
            image.Source = ToBitmapSource(aBuffer, aColumnsInUse, aRowsInUse, aPF);
        }

        /// <summary>
        /// A copy of the top left columns x rows of buffer; a one byte buffer (a channel or mask)
        /// is shown in grey whatever pixelFormat says.
        /// </summary>
        internal static BitmapSource ToBitmapSource(ExclusiveNativeBuffer buffer, int columns, int rows, PixelFormat pixelFormat)
        {
            return BitmapSource.Create(columns, rows, 96, 96, buffer.BytesPerPixel == 1 ? PixelFormats.Gray8 : pixelFormat, null,
                                       buffer.MemoryPtr, buffer.Stride * rows, buffer.Stride);
        }
    }
}
