/*
 * Builds a two-page PDF for one roll, saves it to the reports folder and returns its path. Page
 * one is laid out from the top down: an optional logo, the company header from GD.SystemSettings,
 * a title, then job, roll, date, the history's repeat and label totals, and one line for each of
 * GD.Settings.NumberOfLanes lanes. Page two passes the history to PdfRollDefectHistoryChart to
 * draw it. A single timestamp taken at the start feeds both the printed date and the file name.
 */
using System;
using System.IO;
using System.Linq;
using Brilato.Pdf;
using TubePDFHistory;

namespace TubeBase
{
    /// <summary>
    /// Writes the PDF report of a roll into the reports folder: page 1 holds the report header of the
    /// system settings, the job, roll, date and counters; page 2 the roll defect chart.
    /// </summary>
    public static class nqPdfReportCreator
    {
        /// <summary>
        /// Returns the path of the PDF written.
        /// </summary>
        public static string CreatePdfReport(PdfRollDefectHistory history, string jobName, string rollNumber)
        {
            DateTime now = DateTime.Now;
            var document = new PdfDocument();
            PdfPage page = document.AddPage();

            // A4 in points, 40 pt margins; the logo sits top right.
            string logoPath = Path.Combine(nqDirectory.pathRenlatixConfig, nqFile.CompanyLogoFileName);
            // The logo is optional; without the file the page starts with the text only.
            if (File.Exists(logoPath))
            {
                page.AddImage(logoPath, 395, 40, 160, 80);
            }

            var s = GD.SystemSettings;
            page.AddText(s.CompanyName, 40, 40, 14, true);
            // Header lines start at y = 60 and are 14 pt apart, so the five lines end at y = 116,
            // above the title at 150.
            double y = 60;
            foreach (string line in new[] { s.AddressLine1, s.AddressLine2, s.AddressLine3, "Machine: " + s.MachineNumber, "Operator: " + s.RecentOperators.FirstOrDefault() })
            {
                page.AddText(line, 40, y, 10, false);
                y += 14;
            }

            page.AddText("Roll defect report", 40, 150, 18, true);
            y = 185;
            // Body lines are 16 pt apart from y = 185. With the two blank lines, Lane 1 lands at
            // 185 + 7 × 16 = 297. Lanes are 0-based for the history and printed 1-based.
            foreach (string line in new[]
            {
                "Job: " + jobName,
                "Roll number: " + rollNumber,
                "Date: " + now.ToString("yyyy-MM-dd HH:mm"),
                "",
                string.Format("Repeats: {0} total, {1} good, {2} defective", history.RepeatCounterTotal, history.GoodRepeatCounterTotal, history.DefectiveRepeatCounterTotal),
                string.Format("Labels: {0} total, {1} good, {2} defective", history.LabelCounterTotal, history.GoodLabelCounterTotal, history.DefectiveLabelCounterTotal),
                ""
            }.Concat(Enumerable.Range(0, GD.Settings.NumberOfLanes).Select(lane => string.Format("Lane {0}: {1} labels, {2} defective", lane + 1, history.GetLabelCounterOfLane(lane), history.GetDefectiveLabelCounterOfLane(lane)))))
            {
                page.AddText(line, 40, y, 11, false);
                y += 16;
            }

            PdfPage chartPage = document.AddPage();
            chartPage.AddText("Roll map: " + jobName + ", roll " + rollNumber, 40, 40, 12, true);
            new PdfRollDefectHistoryChart(chartPage, 40, 70, 515, 730, GD.Settings.NumberOfLanes, history).Draw();

            // jobName and rollNumber go into the file name exactly as they are passed in.
            string path = Path.Combine(nqDirectory.pathReports, now.ToString("yyyy-MM-dd_HH-mm-ss") + "_" + jobName + "_" + rollNumber + ".pdf");
            document.Save(path);
            return path;
        }
    }
}
