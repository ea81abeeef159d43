// Stand-in for the Ghostscript.NET viewer (not available here): `gs` renders the pages to PNG
// files, which are shown one at a time through the display events.
using System;
using System.Drawing;
using System.IO;

namespace Ghostscript.NET.Viewer
{
    public class GhostscriptViewerViewEventArgs : EventArgs
    {
        public GhostscriptViewerViewEventArgs(Image image) { Image = image; }
        public Image Image { get; private set; }
    }

    public class GhostscriptViewer
    {
        private string pageFolder;
        private int currentPageNumber;

        public event EventHandler<GhostscriptViewerViewEventArgs> DisplaySize;
        public event EventHandler<GhostscriptViewerViewEventArgs> DisplayUpdate;
        public event EventHandler<GhostscriptViewerViewEventArgs> DisplayPage;

        public int LastPageNumber { get; private set; }

        /// <summary>
        /// versionInfo and dllFromMemory are ignored in this stub; Ghostscript.NET uses them to
        /// choose and load the Ghostscript library.
        /// </summary>
        public void Open(string path, object versionInfo, bool dllFromMemory, bool showFirstPage)
        {
            Close();
            pageFolder = Path.Combine(Path.GetTempPath(), "gsviewer_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(pageFolder);
            Gs.Run("-q", "-dBATCH", "-dNOPAUSE", "-dSAFER", "-sDEVICE=png16m", "-r96",
                   "-sOutputFile=" + Path.Combine(pageFolder, "%d.png"), path);
            LastPageNumber = Directory.GetFiles(pageFolder, "*.png").Length;
            if (showFirstPage)
                ShowPage(1);
        }

        private void ShowPage(int pageNumber)
        {
            if (pageNumber < 1 || pageNumber > LastPageNumber)
                return;
            currentPageNumber = pageNumber;
            Image image;
            using (var file = Image.FromFile(Path.Combine(pageFolder, pageNumber + ".png")))
                image = new Bitmap(file);
            var args = new GhostscriptViewerViewEventArgs(image);
            DisplaySize?.Invoke(this, args);
            DisplayUpdate?.Invoke(this, args);
            DisplayPage?.Invoke(this, args);
        }

        public void ShowNextPage() { ShowPage(currentPageNumber + 1); }

        public void ShowPreviousPage() { ShowPage(currentPageNumber - 1); }

        public void Close()
        {
            if (pageFolder != null && Directory.Exists(pageFolder))
                Directory.Delete(pageFolder, true);
            pageFolder = null;
            LastPageNumber = 0;
            currentPageNumber = 0;
        }
    }
}
