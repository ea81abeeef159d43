/*
 * Control panel for a PDF that is shown in a separate nqPdfViewerWindow. On Load it creates the
 * viewer, opens the file passed to the constructor, sets page 1 and shows the viewer. The Previous
 * and Next buttons forward to the viewer and step the page counter, whose setter refreshes the "m
 * / n" label and disables the buttons at either end. Print finds the Windows default printer and
 * sends every page through Ghostscript with the driver chosen in GD.SystemSettings. Close shuts
 * the viewer first, then this panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

using TubeBase;
using Ghostscript.NET.Processor;

namespace TubeControls
{
    public class nqPdfViewerControlWindow : System.Windows.Forms.Form
    {
        private string pdfFileName;
        private nqPdfViewerWindow pdfViewerWindow;
        private int currentPageNumber;
        internal System.Windows.Forms.Label label_PageMOfN;

        #region other

        private int CurrentPageNumber
        {
            get { return currentPageNumber; }
            // Keeps the label and buttons in step with the page. With 3 pages, page 1 disables
            // Previous and page 3 disables Next. It reads pdfViewerWindow, so it only works after
            // Load.
            set
            {
                currentPageNumber = value;
                label_PageMOfN.Text = CurrentPageNumber + " / " + pdfViewerWindow.NumberOfPages;
                button_PreviousPage.Enabled = currentPageNumber > 1;
                button_NextPage.Enabled = currentPageNumber < pdfViewerWindow.NumberOfPages;
            }
        }

        #endregion

        #region events

        public nqPdfViewerControlWindow(string pdfFileName)
        {
            InitializeComponent();

            // Only stored here; the file is opened in Load.
            this.pdfFileName = pdfFileName;
        }

        private void nqPdfViewerControlWindow_Load(object sender, System.EventArgs e)
        {
			pdfViewerWindow = new nqPdfViewerWindow();
			// The file must be opened before setting CurrentPageNumber, because the setter reads
			// NumberOfPages.
			pdfViewerWindow.OpenFile(pdfFileName);
			CurrentPageNumber = 1;
			pdfViewerWindow.Show();
        }

        private void button_PreviousPage_Click(object sender, System.EventArgs e)
        {
            pdfViewerWindow.ShowPreviousPage();
            // The counter is stepped separately from the viewer. Disabling the buttons at the
            // bounds keeps the two from drifting apart.
            CurrentPageNumber--;
        }

        private void button_NextPage_Click(object sender, System.EventArgs e)
        {
            pdfViewerWindow.ShowNextPage();
            CurrentPageNumber++;
        }

        private void button_Print_Click(object sender, System.EventArgs e)
        {
            PrinterSettings.StringCollection installedPrinters = PrinterSettings.InstalledPrinters;

            string defaultPrinterName = null;
            int i = 0;
            // Stops at the first installed printer that reports itself as the default; i only
            // advances past non-default printers.
            while ((defaultPrinterName == null)&&(i < installedPrinters.Count))
            {
                PrinterSettings settings = new PrinterSettings();
                settings.PrinterName = installedPrinters[i];
                if (settings.IsDefaultPrinter)
                    defaultPrinterName = installedPrinters[i];
                else
                    i++;
            }
            // Without a default printer nothing is printed and the user is told.
            if (defaultPrinterName == null)
            {
                nqMessageBox.Show(UserMessages.NO_DEFAULT_PRINTER_FOUND, nqMessageBox.nqMessageBoxButtons.OK);
                return;
            }

            // Ghostscript runs non-interactively in batch mode. The %printer% prefix sends output
            // to the named Windows printer, and pages 1 to the viewer's page count are printed.
            string[] switches =
            {
            "-dPrinted",
            "-dBATCH",
            "-dNOPAUSE",
            "-dNOPROMPT",
            "-dQUIET",
            "-sDEVICE=" + GD.SystemSettings.SupportedPrinterDrivers[GD.SystemSettings.IndexOfSelectedPrinterDriver],
            "-dNoCancel",
            "-sOutputFile=%printer%" + defaultPrinterName,
            "-dFirstPage=1",
            "-dLastPage=" + pdfViewerWindow.NumberOfPages.ToString(),
            pdfFileName
};

			// The processor is disposed as soon as StartProcessing returns.
			using (GhostscriptProcessor processor = new GhostscriptProcessor())
			{
				processor.StartProcessing(switches, null); //this will start Ghostscript.NET.Processor and print to the default printer
			}
        }


        private void button_Close_Click(object sender, System.EventArgs e)
        {
            // Closing the viewer first lets its FormClosing handler close the Ghostscript viewer.
            pdfViewerWindow.Close();
            Close();
        }

        #endregion
#region Vom Windows Form Designer generierter Code

	private System.ComponentModel.IContainer components = null;
	private System.Windows.Forms.Button button_Close;
	private System.Windows.Forms.Button button_PreviousPage;
	private System.Windows.Forms.Button button_NextPage;
	private System.Windows.Forms.Button button_Print;

	///<summary>
	/// Bereinigen der verwendeten Ressourcen
	///</summary>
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

	//Hinweis: Die folgende Prozedur ist für den Windows Form-Designer erforderlich
	//Das Ändern kann mit dem Windows Form-Designer erfolgen.  
	//Ändern Sie sie nicht mit dem Code-Editor.
	private void InitializeComponent()
	{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TubeControls.nqPdfViewerControlWindow));
			this.label_PageMOfN = new System.Windows.Forms.Label();
			this.button_Print = new System.Windows.Forms.Button();
			this.button_NextPage = new System.Windows.Forms.Button();
			this.button_PreviousPage = new System.Windows.Forms.Button();
			this.button_Close = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			//label_PageMOfN
			//
			resources.ApplyResources(this.label_PageMOfN, "label_PageMOfN");
			this.label_PageMOfN.BackColor = System.Drawing.Color.Transparent;
			this.label_PageMOfN.ForeColor = System.Drawing.Color.FromArgb(((System.Byte) (36)), ((System.Byte) (109)), ((System.Byte) (183)));
			this.label_PageMOfN.Name = "label_PageMOfN";
			//
			//button_Print
			//
			resources.ApplyResources(this.button_Print, "button_Print");
			this.button_Print.FlatAppearance.BorderSize = 0;
			this.button_Print.Image = global::TubeControls.Properties.Resources.butPrint;
			this.button_Print.Name = "button_Print";
			this.button_Print.UseVisualStyleBackColor = true;
			this.button_Print.Click += new System.EventHandler(this.button_Print_Click);
			//
			//button_NextPage
			//
			resources.ApplyResources(this.button_NextPage, "button_NextPage");
			this.button_NextPage.FlatAppearance.BorderSize = 0;
			this.button_NextPage.Image = global::TubeControls.Properties.Resources.butRightSlow;
			this.button_NextPage.Name = "button_NextPage";
			this.button_NextPage.UseVisualStyleBackColor = true;
			this.button_NextPage.Click += new System.EventHandler(this.button_NextPage_Click);
			//
			//button_PreviousPage
			//
			resources.ApplyResources(this.button_PreviousPage, "button_PreviousPage");
			this.button_PreviousPage.FlatAppearance.BorderSize = 0;
			this.button_PreviousPage.Image = global::TubeControls.Properties.Resources.butLeftSlow;
			this.button_PreviousPage.Name = "button_PreviousPage";
			this.button_PreviousPage.UseVisualStyleBackColor = true;
			this.button_PreviousPage.Click += new System.EventHandler(this.button_PreviousPage_Click);
			//
			//button_Close
			//
			resources.ApplyResources(this.button_Close, "button_Close");
			this.button_Close.FlatAppearance.BorderSize = 0;
			this.button_Close.Image = global::TubeControls.Properties.Resources.button_ok;
			this.button_Close.Name = "button_Close";
			this.button_Close.UseVisualStyleBackColor = true;
			this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
			//
			//nqPdfViewerControlWindow
			//
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ControlBox = false;
			this.Controls.Add(this.label_PageMOfN);
			this.Controls.Add(this.button_Print);
			this.Controls.Add(this.button_NextPage);
			this.Controls.Add(this.button_PreviousPage);
			this.Controls.Add(this.button_Close);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "nqPdfViewerControlWindow";
			this.Load += new System.EventHandler(this.nqPdfViewerControlWindow_Load);
			this.ResumeLayout(false);

	}
#endregion
	}
}
