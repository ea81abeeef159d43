/*
 * Shows two images side by side in a two-column grid: the coarse inspection's defect result in
 * grey and the reference in Bgr32. Each is rebuilt from the shared GD.Memory buffers only when its
 * Show method is called, and closing the window only hides it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using TubeBase;

namespace TubeScan
{
    /// <summary>
    /// Shows the defect image of the coarse inspection (GD.Memory.mDefectResult.R) beside the
    /// reference image (GD.Memory.mReference).
    /// </summary>
    public class DefectWindowWPF : Window
    {
        public readonly Image DefectImage = new Image(), ReferenceImage = new Image();

        public DefectWindowWPF()
        {
            Title = "Defect image";
            var grid = new UniformGrid { Columns = 2 };
            grid.Children.Add(DefectImage);
            grid.Children.Add(ReferenceImage);
            Content = grid;
            // Cancelling the close and hiding keeps this window and its images for the next Show,
            // because a WPF window that has really closed cannot be shown again.
            Closing += (s, e) => { e.Cancel = true; Hide(); };
        }

        public void ShowDefectImage()
        {
            var defect = GD.Memory.mDefectResult.R;
            // Only the ColumnsInUse by RowsInUse corner of the buffer is copied into the bitmap.
            DefectImage.Source = LiveAverageWindowWPF.ToBitmapSource(defect, defect.ColumnsInUse, defect.RowsInUse, PixelFormats.Gray8);
        }

        public void ShowReferenceImage()
        {
            var reference = GD.Memory.mReference;
            ReferenceImage.Source = LiveAverageWindowWPF.ToBitmapSource(reference, reference.ColumnsInUse, reference.RowsInUse, PixelFormats.Bgr32);
        }

        public void ClearDefectImage()
        {
            DefectImage.Source = null;
        }
    }
}
