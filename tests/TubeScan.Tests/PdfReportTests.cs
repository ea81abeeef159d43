using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using Ghostscript.NET.Viewer;
using TubeBase;
using TubePDFHistory;
using Xunit;
using T = TubePDFHistory.PdfRollDefectHistory.RollDefectTypes;

[Collection("GD")]
public class PdfReportTests
{
    // 4 lanes, 2 images a repeat. Repeat 1 (lines 0-1) ran with inspection off; in repeat 2
    // (lines 2-3) lane 4 is disabled and line 3 of lane 2 holds a defect.
    private static string CreateReport(string basePath)
    {
        nqDirectory.nqBasePath_initial = basePath;
        Directory.CreateDirectory(nqDirectory.pathRenlatixConfig);
        using (var logo = new Bitmap(40, 20))
            logo.Save(Path.Combine(nqDirectory.pathRenlatixConfig, nqFile.CompanyLogoFileName), System.Drawing.Imaging.ImageFormat.Png);
        GD.Settings.NumberOfLanes = 4;
        var h = new PdfRollDefectHistory(8, 4);
        h.IncrementRepeatAndLabelCounters(2, new[] { 0, 1, 2 }, true);
        for (int image = 0; image < 2; image++)
            for (int lane = 0; lane < 4; lane++)
                h.Set(image, lane, lane == 3 ? T.Ignored : T.Good);
        h.Set(1, 1, T.Defect);
        h.IncrementRepeatAndLabelCounters(2, new[] { 0, 1, 2 }, false);
        return nqPdfReportCreator.CreatePdfReport(h, "Job A", "17");
    }

    private static string Run(string program, string arguments, string folder)
    {
        var p = Process.Start(new ProcessStartInfo(program, arguments) { WorkingDirectory = folder, UseShellExecute = false, RedirectStandardOutput = true });
        string output = p.StandardOutput.ReadToEnd();
        p.WaitForExit();
        return output;
    }

    [Fact]
    public void ReportHoldsJobRollCountersLogoAndDefectMarks()
    {
        string basePath = Path.Combine(Path.GetTempPath(), "PdfReportTests_" + Guid.NewGuid().ToString("N"));
        string path = CreateReport(basePath);
        string folder = Path.GetDirectoryName(path);

        Assert.Equal(nqDirectory.pathReports, folder);
        string text = Run("pdftotext", "\"" + path + "\" -", folder);
        Assert.Contains("Job: Job A", text);
        Assert.Contains("Roll number: 17", text);
        Assert.Contains("Labels: 12 total, 5 good, 7 defective", text);
        Assert.Contains("Lane 2: 4 labels, 1 defective", text);
        Assert.Contains(" image ", Run("pdfimages", "-list \"" + path + "\"", folder)); // the logo

        // Chart page at 72 dpi: chart at (40, 70), 515 x 730 pt, 4 lanes x 4 lines.
        Run("pdftoppm", "-png -r 72 -f 2 -singlefile \"" + path + "\" chart", folder);
        using (var bmp = new Bitmap(Path.Combine(folder, "chart.png")))
        {
            int Dark(int lane, int line)
            {
                int n = 0;
                for (int x = 43 + lane * 129; x < 166 + lane * 129; x++)
                    for (int y = 73 + line * 183; y < 250 + line * 183; y++)
                        if (bmp.GetPixel(x, y).GetBrightness() < 0.8f) n++;
                return n;
            }
            Assert.InRange(Dark(1, 3), 1, 30);   // the defect symbol
            Assert.Equal(0, Dark(0, 3));         // good
            Assert.True(Dark(3, 3) > 100);       // lane disabled
            Assert.True(Dark(0, 0) > 100);       // inspection off
        }
        Directory.Delete(basePath, true);
    }

    [Fact]
    public void ViewerRendersEveryPageOfTheReport()
    {
        string basePath = Path.Combine(Path.GetTempPath(), "PdfReportTests_" + Guid.NewGuid().ToString("N"));
        var viewer = new GhostscriptViewer();
        var pages = new List<Image>();
        viewer.DisplayPage += (s, e) => pages.Add(e.Image);

        viewer.Open(CreateReport(basePath), null, false, true);
        viewer.ShowNextPage();
        viewer.ShowNextPage();

        Assert.Equal(2, viewer.LastPageNumber);
        Assert.Equal(2, pages.Count);
        Assert.True(pages[1].Height > pages[1].Width); // A4 portrait
        viewer.Close();
        Directory.Delete(basePath, true);
    }
}
