/*
 * Checks how the roll defect history places entries by label line and counts labels, repeats and
 * defects, and how its chart is drawn into a PDF. The chart test renders the page with pdftoppm
 * and counts dark pixels in each grid cell.
 */
using System.Diagnostics;
using System.Drawing;
using System.IO;
using Brilato.Pdf;
using TubePDFHistory;
using Xunit;
using T = TubePDFHistory.PdfRollDefectHistory.RollDefectTypes;

public class PdfRollDefectHistoryTests
{
    [Fact]
    public void SetPlacesEntryAfterCountedLinesAndCountsFirstDefectOfRepeat()
    {
        var h = new PdfRollDefectHistory(4, 2);
        h.IncrementRepeatAndLabelCounters(2, new int[0], false);
        h.Set(1, 1, T.Defect);
        h.Set(1, 0, T.Defect);
        h.Set(2, 0, T.Defect); // line 4: past the rows, dropped

        Assert.Equal(T.Defect, h.Get(3, 1));
        Assert.Equal(T.InspectionDisabled, h.Get(2, 1));
        Assert.Equal(T.InvalidLabelLineRequested, h.Get(4, 0));
        Assert.Equal(2, h.DefectiveLabelCounterTotal);
        // Both defects fall in one repeat, so only one defective repeat is counted.
        Assert.Equal(1, h.DefectiveRepeatCounterTotal);
        Assert.Equal(1, h.GetDefectiveLabelCounterOfLane(0));
    }

    [Fact]
    public void IncrementCountsLabelsPerActiveLaneAndBadRepeats()
    {
        var h = new PdfRollDefectHistory(16, 3);
        h.IncrementRepeatAndLabelCounters(4, new[] { 0, 2 }, false);
        h.IncrementRepeatAndLabelCounters(4, new[] { 2 }, true);

        Assert.Equal(2, h.RepeatCounterTotal);
        Assert.Equal(1, h.GoodRepeatCounterTotal);
        // There are 8 lines from 4 + 4 images and 12 labels from 4 × 2 lanes + 4 × 1 lane; the 8
        // good labels match the first repeat, while the second, passed true, is the one bad
        // repeat.
        Assert.Equal(8, h.LabelLineCounter);
        Assert.Equal(12, h.LabelCounterTotal);
        Assert.Equal(8, h.GoodLabelCounterTotal);
        // Lane 2 is active in both repeats, giving 4 + 4.
        Assert.Equal(8, h.GetLabelCounterOfLane(2));
    }

    [Fact]
    public void ChartRendersDefectsAndHatchIntoPdf()
    {
        // Lines 0-1 inspection off; lines 2-3 inspected, lane 3 disabled, one defect at line 3 lane 2.
        var h = new PdfRollDefectHistory(8, 4);
        h.IncrementRepeatAndLabelCounters(2, new[] { 0, 1, 2, 3 }, false);
        for (int line = 0; line < 2; line++)
            for (int lane = 0; lane < 4; lane++)
                h.Set(line, lane, lane == 3 ? T.LaneDisabled : T.NoDefect);
        h.Set(1, 2, T.Defect);
        h.IncrementRepeatAndLabelCounters(2, new[] { 0, 1, 2 }, false);

        // 4 lanes x 4 lines on 400 x 400 pt: each cell is 100 pt square.
        var doc = new PdfDocument();
        new PdfRollDefectHistoryChart(doc.AddPage(), 50, 50, 400, 400, 4, h).Draw();
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        using (var f = File.Create(Path.Combine(dir, "chart.pdf")))
            doc.SaveToStream(f);
        // At 72 dpi one PDF point becomes one pixel, so the page coordinates used below are pixel
        // coordinates in chart.png.
        Process.Start(new ProcessStartInfo("pdftoppm", "-png -r 72 -singlefile chart.pdf chart") { WorkingDirectory = dir, UseShellExecute = false }).WaitForExit();

        using (var bmp = new Bitmap(Path.Combine(dir, "chart.png")))
        {
            // Dark pixels inside cell (lane, line), 2 pt in from the grid lines.
            int Dark(int lane, int line)
            {
                int n = 0;
                for (int x = 52 + lane * 100; x < 148 + lane * 100; x++)
                    for (int y = 52 + line * 100; y < 148 + line * 100; y++)
                        if (bmp.GetPixel(x, y).GetBrightness() < 0.8f) n++;
                return n;
            }
            Assert.True(Dark(1, 0) > 100);              // inspection off: hatch over all lanes
            Assert.True(Dark(3, 2) > 100);              // lane disabled: hatch
            Assert.True(bmp.GetPixel(50 + 250, 50 + 350).GetBrightness() < 0.5f); // defect symbol at the cell centre
            Assert.InRange(Dark(2, 3), 1, 20);          // the symbol alone, no hatch
            Assert.Equal(0, Dark(0, 2));                // inspected, no defect: blank
        }
        Directory.Delete(dir, true);
    }
}
