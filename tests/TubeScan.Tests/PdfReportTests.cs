/*
 * Builds a PDF roll report from a prepared defect history under a fresh base path and checks its
 * text and logo with the pdftotext and pdfimages command-line tools. The class joins the GD
 * collection because it sets GD's lane count and the static base path.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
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
        // Standard output is read to the end before waiting, so a full pipe cannot block the child
        // process.
        string output = p.StandardOutput.ReadToEnd();
        p.WaitForExit();
        return output;
    }

    [Fact]
    public void ReportHoldsJobRollCountersAndLogo()
    {
        string basePath = Path.Combine(Path.GetTempPath(), "PdfReportTests_" + Guid.NewGuid().ToString("N"));
        string path = CreateReport(basePath);
        string folder = Path.GetDirectoryName(path);

        Assert.Equal(nqDirectory.pathReports, folder);
        string text = Run("pdftotext", "\"" + path + "\" -", folder);
        Assert.Contains("Job: Job A", text);
        Assert.Contains("Roll number: 17", text);
        // The 12 labels are 2 repeats × 2 images × 3 active lanes.
        Assert.Contains("Labels: 12 total, 5 good, 7 defective", text);
        Assert.Contains("Lane 2: 4 labels, 1 defective", text);
        Assert.Contains(" image ", Run("pdfimages", "-list \"" + path + "\"", folder)); // the logo
        // The temp base path is removed only when every assertion has passed.
        Directory.Delete(basePath, true);
    }
}
