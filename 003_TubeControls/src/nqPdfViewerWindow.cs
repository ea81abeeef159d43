/*
 * Borderless window that renders PDF pages with Ghostscript.NET's GhostscriptViewer into a zooming
 * PictureBox. DisplaySize hands over the page image, and DisplayUpdate and DisplayPage repaint it.
 * The constructor subscribes to these events before any OpenFile call. Page navigation and the
 * page count are forwarded to the viewer, and closing the form closes the viewer.
 */
using System.Drawing;
using System.Windows;
using System.Windows.Forms;

using Ghostscript.NET.Viewer;

namespace TubeControls
{
    public class nqPdfViewerWindow : System.Windows.Forms.Form
    {
        
        GhostscriptViewer ghostscriptViewer;

        public int NumberOfPages
        {
            get { return ghostscriptViewer.LastPageNumber; }
        }

        public nqPdfViewerWindow()
        {
            InitializeComponent();

            # region position the window on a second monitor, if there is one
            // A negative virtual-screen left edge means a monitor lies left of the primary one.
            // The designer's Manual start position lets this Left value take effect.
            if (SystemParameters.VirtualScreenLeft < 0.0)
            {
                // second monitor on the left hand side
                this.Left = (int)SystemParameters.VirtualScreenLeft;
                this.WindowState = FormWindowState.Maximized;
            }
            else if (SystemParameters.VirtualScreenWidth > SystemParameters.PrimaryScreenWidth)
            {
                // second monitor on the right hand side
                this.Left = (int)SystemParameters.PrimaryScreenWidth;
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                // With one monitor the window keeps its 480x640 designer size and stays on top
                // instead of being maximized.
                this.TopMost = true;
            }


            # endregion

            ghostscriptViewer = new GhostscriptViewer();
            // The handlers are attached in the constructor so the first page's image is not missed
            // after OpenFile.
            ghostscriptViewer.DisplaySize += ghostscriptViewer_DisplaySize;
            ghostscriptViewer.DisplayUpdate += ghostscriptViewer_DisplayUpdate;
            ghostscriptViewer.DisplayPage += ghostscriptViewer_DisplayPage;
        }

        public void OpenFile(string fileName)
        {
            ghostscriptViewer.Open(fileName, null, false, true);
        }

        public void ShowPreviousPage()
        {
            ghostscriptViewer.ShowPreviousPage();
        }

        public void ShowNextPage()
        {
            ghostscriptViewer.ShowNextPage();
        }

        #region event handling
        #region from ghostscript viewer

        void ghostscriptViewer_DisplaySize(object sender, GhostscriptViewerViewEventArgs e)
        {
            // The picture box takes the viewer's image object; later update events only repaint
            // it.
            pictureBox_PdfViewer.Image = e.Image;
        }

        void ghostscriptViewer_DisplayUpdate(object sender, GhostscriptViewerViewEventArgs e)
        {
            pictureBox_PdfViewer.Invalidate();
            // Invalidate followed by Update repaints the box right away instead of waiting for the
            // message queue.
            pictureBox_PdfViewer.Update();
        }

        void ghostscriptViewer_DisplayPage(object sender, GhostscriptViewerViewEventArgs e)
        {
            pictureBox_PdfViewer.Invalidate();
            pictureBox_PdfViewer.Update();
        }

        #endregion
        private void nqPdfViewerWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Releases the Ghostscript viewer whenever the window closes, including through the
            // control panel's Close button.
            ghostscriptViewer.Close();
        }
        #endregion
#region Vom Windows Form Designer generierter Code

	private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.PictureBox pictureBox_PdfViewer;

	//Die Dispose-Überschreibung bereinigt die Komponentenliste.
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if ((components != null))
			{
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}

	///<summary>
	/// Verwenden Sie die folgende Prozedur, um den Designer zu starten.
	/// Ändern Sie sie nicht mit dem Code-Editor.
	///</summary>
	private void InitializeComponent()
	{
            this.pictureBox_PdfViewer = new System.Windows.Forms.PictureBox();
((System.ComponentModel.ISupportInitialize)(this.pictureBox_PdfViewer)).BeginInit();
			this.SuspendLayout();
			//
			//pictureBox_PdfViewer
			//
			this.pictureBox_PdfViewer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox_PdfViewer.Location = new System.Drawing.Point(0, 0);
			this.pictureBox_PdfViewer.Name = "pictureBox_PdfViewer";
			this.pictureBox_PdfViewer.Size = new System.Drawing.Size(480, 640);
			this.pictureBox_PdfViewer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox_PdfViewer.TabIndex = 0;
			this.pictureBox_PdfViewer.TabStop = false;
			//
			//nqPdfViewerWindow
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(480, 640);
			this.Controls.Add(this.pictureBox_PdfViewer);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "nqPdfViewerWindow";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "PdfViewerWindow";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.nqPdfViewerWindow_FormClosing);
((System.ComponentModel.ISupportInitialize)(this.pictureBox_PdfViewer)).EndInit();
			this.ResumeLayout(false);

	}
#endregion

    }
}
