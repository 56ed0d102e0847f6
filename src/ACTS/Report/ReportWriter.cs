/*
 * Builds an Excel workbook that compares paired studies: a Summary sheet with one row per
 * StudyPair, plus a Results sheet for each pair that has both studies and an Input Mismatch sheet
 * for each pair whose input check failed. CreateReport writes the summary header, then calls
 * WriteSummary, WriteReceiverResults and WriteInputErrors for each pair in turn, so the detail
 * sheets follow the summary in pair order, and finally saves the workbook as XLSX. Summary cells
 * link down to the detail sheets and each detail sheet links back. Both directions build sheet
 * names through ErrorReportName and ResultsReportName and address cells by fixed row and column
 * positions. HasFolderWritePermission is a separate check that probes a folder by creating and
 * deleting a file.
 */
using ACTS.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Media;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx;
using Telerik.Windows.Documents.Spreadsheet.Model;

namespace ACTS.Report
{
    public static class ReportWriter
    {
        /// <summary>
        /// Name of the summary sheet, also quoted into the back links that the detail sheets build.
        /// </summary>
        private const string summaryReport = "Summary";
        /// <summary>
        /// Suffixes that ErrorReportName and ResultsReportName join to a pair id, e.g. pair 3 gets
        /// the sheets "3-Input Mismatch" and "3-Results".
        /// </summary>
        private const string errorReport = "Input Mismatch";
        private const string resultsReport = "Results";

        /// <summary>
        /// The font colors are used for "Yes"/"No" text and for delta cells. The two fills are used
        /// only for the all-caps "YES"/"NO" values in the summary.
        /// </summary>
        private static readonly ThemableColor redColor = new ThemableColor(Colors.Red);
        private static readonly ThemableColor greenColor = new ThemableColor(Colors.ForestGreen);
        private static readonly IFill redFill = new PatternFill(PatternType.DiagonalStripe, Color.FromArgb(255, 231, 76, 60), Color.FromArgb(255, 241, 196, 15));
        private static readonly IFill greenFill = new GradientFill(GradientType.Horizontal, Color.FromArgb(255, 46, 204, 113), Color.FromArgb(255, 0, 134, 56));

        /// <summary>
        /// Summary column titles. WriteSummary writes each pair's values by the same positions,
        /// adds links on columns 9 and 10, and CreateReport sizes columns by index, so the order
        /// here matters.
        /// </summary>
        private static readonly List<string> summaryHeaderList = new List<string>
        {
            "Pair ID", "TNM Study", "User-Defined TNM Model", "Actual TNM Model", "TNM Models Match", "Other Software Study",
            "User-Defined Other Software Model", "Actual Other Software Model", "Other Software Models Match", "Study Input Match",
            "Results Passes", "Study Passes"
        };

        /// <summary>
        /// Results column titles. The delta columns sit at indexes 4 and 7, which is where
        /// WriteReceiverResults applies the tolerance coloring.
        /// </summary>
        private static readonly List<string> resultsHeaderList = new List<string>
        {
            "TNM Receiver Name", "Other Software Receiver Name", "No Barrier TNM Result", "No Barrier Other Software Result",
            "No Barrier Delta", "With Barrier TNM Result", "With Barrier Other Software Result", "With Barrier Delta", "Results Passes"
        };

        /// <summary>
        /// Returns true only when the folder exists and a probe file can be created, written and
        /// deleted in it. Any exception along the way leaves the result false.
        /// </summary>
        public static bool HasFolderWritePermission(string folder)
        {
            bool hasWritePermission = false;
            if (System.IO.Directory.Exists(folder))
            {
                // attempt to create a new file in the folder
                string tempFileName = Path.Combine(folder, "TEMP_FILE.txt");
                try
                {
                    // FileMode.CreateNew throws if TEMP_FILE.txt already exists, so a folder that
                    // already holds a file of that name reports false.
                    using (FileStream fs = new FileStream(tempFileName, FileMode.CreateNew, FileAccess.Write))
                        fs.WriteByte(0xff);

                    // The file is deleted before success is recorded, so a folder that allows
                    // creating files but not deleting them also reports false.
                    if (System.IO.File.Exists(tempFileName))
                    {
                        System.IO.File.Delete(tempFileName);
                        hasWritePermission = true;
                    }
                }
                catch
                {
                    hasWritePermission = false;
                }
            }
            return hasWritePermission;
        }

        /// <summary>
        /// Builds the whole workbook in memory and only then opens fileName, so if building throws,
        /// no file is touched.
        /// </summary>
        public static void CreateReport(List<StudyPair> matchedStudies, string fileName)
        {
            Workbook reportWorkbook = new Workbook();
            Worksheet summaryWorksheet = reportWorkbook.Worksheets.Add();
            summaryWorksheet.Name = summaryReport;

            // row holds the last summary row used. The header is row 0 and each pair takes the
            // next row, so the first pair lands on sheet row 2.
            int row = 0;
            for (int col = 0; col < summaryHeaderList.Count; col++)
            {
                CellSelection header = summaryWorksheet.Cells[row, col];
                header.SetIsBold(true);
                header.SetIsWrapped(true);
                header.SetHorizontalAlignment(RadHorizontalAlignment.Center);
                header.SetValue(summaryHeaderList[col]);
            }
            // A tall header row lets the wrapped titles show in full.
            summaryWorksheet.Rows[0, 0].SetHeight(new RowHeight(80));

            // Detail sheets are added inside this loop, so each pair's Results and Input Mismatch
            // sheets appear in the same order as matchedStudies.
            foreach (var pair in matchedStudies)
            {
                WriteSummary(summaryWorksheet, ++row, pair);
                WriteReceiverResults(reportWorkbook, pair);
                WriteInputErrors(reportWorkbook, pair);
            }

            // Columns 1–3 and 5–7 are fitted to content. Column 8 is then fixed at 70, and columns
            // 2 and 6 are raised to 70 if fitting left them narrower.
            ColumnWidth wrapColumnWidth = new ColumnWidth(70);
            Columns cols = summaryWorksheet.Columns;
            cols[1, 3].AutoFitWidth();
            cols[5, 7].AutoFitWidth();
            cols[8, 8].SetWidth(wrapColumnWidth);
            if (cols[2, 2].GetWidth().Value.Value < wrapColumnWidth.Value)
                cols[2, 2].SetWidth(wrapColumnWidth);
            if (cols[6, 6].GetWidth().Value.Value < wrapColumnWidth.Value)
                cols[6, 6].SetWidth(wrapColumnWidth);

            cols[0, 11].SetHorizontalAlignment(RadHorizontalAlignment.Center);   // all columns align center
            // These left alignments must come after the centre alignment on columns 0–11, or that
            // call would overwrite them.
            cols[1, 1].SetHorizontalAlignment(RadHorizontalAlignment.Left);  // full path for primary study file
            cols[5, 5].SetHorizontalAlignment(RadHorizontalAlignment.Left);  // full path for secondary study file

            // Freeze header rows and study name column from scrolling
            summaryWorksheet.ViewState.FreezePanes(1, 1);

            // FileMode.Create replaces any existing report of the same name.
            using (Stream stream = new FileStream(fileName, FileMode.Create))
            {
                if (stream != null)
                {
                    var formatProvider = new XlsxFormatProvider();
                    formatProvider.Export(reportWorkbook, stream);
                }
            }
        }

        /// <summary>
        /// Writes one pair's summary values into the given row by position, adds links from the
        /// input-match and results cells to the pair's detail sheets, and colors Yes/No text and
        /// YES/NO cells.
        /// </summary>
        private static void WriteSummary(Worksheet summaryWorksheet, int row, StudyPair pair)
        {
            List<string> resultsList = pair.SummaryReportExcel;

            for (int col = 0; col < resultsList.Count; col++)
            {
                CellSelection current = summaryWorksheet.Cells[row, col];
                string value = resultsList[col];
                current.SetValue(value);
                // A6 is the first mismatch row written by WriteInputErrors, which builds that
                // sheet only when pair.InputPassed is false.
                if (col == 9 && value == "No")
                {
                    // write a hyperlink when there is no input match and the error report exists
                    HyperlinkInfo errorReportLocation = HyperlinkInfo.CreateInDocumentHyperlink($"'{ErrorReportName(pair.PairID)}'!A6", "View Input Mismatch for this study pair.");
                    summaryWorksheet.Hyperlinks.Add(new CellIndex(row, col), errorReportLocation);
                }
                // This uses the same null test as WriteReceiverResults, so the link is added
                // exactly when the results sheet exists. A7 is that sheet's first receiver row.
                if (col == 10 && pair.PrimaryStudy != null && pair.SecondaryStudy != null)
                {
                    HyperlinkInfo errorReportLocation = HyperlinkInfo.CreateInDocumentHyperlink($"'{ResultsReportName(pair.PairID)}'!A7", "View Results for this study pair.");
                    summaryWorksheet.Hyperlinks.Add(new CellIndex(row, col), errorReportLocation);
                }
                // The match is case-sensitive: "Yes"/"No" change only the font color, "YES"/"NO"
                // get a fill, and any other value keeps the default formatting.
                switch (value)
                {
                    case "Yes":
                        current.SetForeColor(greenColor);
                        break;
                    case "No":
                        current.SetForeColor(redColor);
                        break;
                    case "YES":
                        current.SetFill(greenFill);
                        break;
                    case "NO":
                        current.SetFill(redFill);
                        break;
                }
            }
        }

        /// <summary>
        /// Adds a per-pair sheet with three labelled info rows (the two study paths and the
        /// tolerance), a header at row index 5 and one row per receiver. A pair missing either
        /// study gets no sheet.
        /// </summary>
        private static void WriteReceiverResults(Workbook reportWorkbook, StudyPair pair)
        {
            if (pair.PrimaryStudy == null || pair.SecondaryStudy == null)
                return;

            Worksheet resultsWorksheet = reportWorkbook.Worksheets.Add();
            resultsWorksheet.Name = ResultsReportName(pair.PairID);

            int row = 0;

            // Create header with Back link
            {
                var hyperlink = resultsWorksheet.Cells[row, 0];
                hyperlink.SetIsBold(true);
                hyperlink.SetIsWrapped(true);
                hyperlink.SetHorizontalAlignment(RadHorizontalAlignment.Center);
                hyperlink.SetVerticalAlignment(RadVerticalAlignment.Center);
                hyperlink.SetValue("Back to Summary");
                // Links to the Results Passes cell (column K) on sheet row PairID + 1. That is the
                // pair's summary row when PairID equals its 1-based position in matchedStudies,
                // e.g. PairID 3 → K4.
                HyperlinkInfo summaryLocation = HyperlinkInfo.CreateInDocumentHyperlink($"'{summaryReport}'!K{pair.PairID + 1}", "View Summary for this study pair.");
                resultsWorksheet.Hyperlinks.Add(new CellIndex(row, 0), summaryLocation);
            }
            {
                var neutral = resultsWorksheet.Cells[row, 1];
                neutral.SetIsBold(true);
                neutral.SetHorizontalAlignment(RadHorizontalAlignment.Center);
                neutral.SetValue("TNM study:");
            }
            // Labels span columns 1–2 so that the value in column 3 lines up across all three info
            // rows.
            resultsWorksheet.Cells[row, 1, row, 2].Merge();
            resultsWorksheet.Cells[row, 3].SetValue(pair.PrimaryStudy.FullPath ?? "");

            {
                var neutral = resultsWorksheet.Cells[++row, 1];
                neutral.SetIsBold(true);
                neutral.SetHorizontalAlignment(RadHorizontalAlignment.Center);
                neutral.SetValue("Other Software study:");
            }
            resultsWorksheet.Cells[row, 1, row, 2].Merge();
            resultsWorksheet.Cells[row, 3].SetValue(pair.SecondaryStudy.FullPath ?? "");

            {
                var neutral = resultsWorksheet.Cells[++row, 1];
                neutral.SetIsBold(true);
                neutral.SetHorizontalAlignment(RadHorizontalAlignment.Center);
                neutral.SetValue("Delta tolerance:");
            }
            resultsWorksheet.Cells[row, 1, row, 2].Merge();
            resultsWorksheet.Cells[row, 3].SetValue($"{StudyPair.NoiseTolerance} dB");

            // Here row is 2. Each info row's value cells 3–20 are merged across, and column 0 is
            // merged down rows 0–2 so the back link fills that block.
            resultsWorksheet.Cells[0, 3, row, 20].MergeAcross();
            resultsWorksheet.Cells[0, 0, row, 0].Merge();
            // Leaves two blank rows: the header goes on row index 5 (sheet row 6) and receivers
            // start on sheet row 7, matching the A7 link and the six-row freeze.
            row += 3;

            // Create header
            for (int col = 0; col < resultsHeaderList.Count; col++)
            {
                CellSelection header = resultsWorksheet.Cells[row, col];
                header.SetIsBold(true);
                header.SetIsWrapped(true);
                header.SetHorizontalAlignment(RadHorizontalAlignment.Center);
                header.SetValue(resultsHeaderList[col]);
            }
            resultsWorksheet.Rows[row, row].SetHeight(new RowHeight(80));

            // Write results for each receiver within this study pair
            foreach (var results in pair.ReceiverReportExcel)
            {
                // Each receiver list is written by position. Yes/No cells are colored and
                // centered, and the delta columns are colored against the tolerance.
                row++;
                for (int col = 0; col < results.Count; col++)
                {
                    CellSelection current = resultsWorksheet.Cells[row, col];
                    string value = results[col];
                    current.SetValue(value);
                    if (value == "Yes" || value == "No")
                    {
                        current.SetForeColor(value == "Yes" ? greenColor : redColor);
                        current.SetHorizontalAlignment(RadHorizontalAlignment.Center);
                    }
                    if (col == 4 || col == 7)
                    {
                        // Non-numeric deltas keep their earlier coloring. Example with a tolerance
                        // of 0.5: a delta of -0.3 gives 0.3 < 0.5, so it is green; exactly 0.5 is
                        // red because the test is strict.
                        if (double.TryParse(value, out double deltaValue))
                        {
                            current.SetForeColor(Math.Abs(deltaValue) < StudyPair.NoiseTolerance ? greenColor : redColor);
                        }
                    }
                }
            }

            // Only the two receiver-name columns are fitted to their content.
            resultsWorksheet.Columns[0, 1].AutoFitWidth();
            resultsWorksheet.Columns[2, 8].SetWidth(new ColumnWidth(80));

            // Freeze header rows and study name column from scrolling
            resultsWorksheet.ViewState.FreezePanes(6, 1);
        }

        /// <summary>
        /// Adds a per-pair sheet listing each input field that differs between the two studies,
        /// only when pair.InputPassed is false.
        /// </summary>
        private static void WriteInputErrors(Workbook reportWorkbook, StudyPair pair)
        {
            if (pair.InputPassed)
                return;

            Worksheet inputErrorsWorksheet = reportWorkbook.Worksheets.Add();
            inputErrorsWorksheet.Name = ErrorReportName(pair.PairID);

            int row = 0;

            // Create header with Back link
            {
                var hyperlink = inputErrorsWorksheet.Cells[row, 0];
                hyperlink.SetIsBold(true);
                hyperlink.SetHorizontalAlignment(RadHorizontalAlignment.Center);
                hyperlink.SetVerticalAlignment(RadVerticalAlignment.Center);
                hyperlink.SetValue("Back to Summary");
                // Links back to the Study Input Match cell (column J) of the pair's summary row,
                // using the same PairID + 1 rule as the results sheet.
                HyperlinkInfo summaryLocation = HyperlinkInfo.CreateInDocumentHyperlink($"'{summaryReport}'!J{pair.PairID + 1}", "View Summary for this study pair.");
                inputErrorsWorksheet.Hyperlinks.Add(new CellIndex(row, 0), summaryLocation);
            }
            {
                var neutral = inputErrorsWorksheet.Cells[row, 1];
                neutral.SetIsBold(true);
                neutral.SetHorizontalAlignment(RadHorizontalAlignment.Center);
                neutral.SetValue("TNM study:");
            }
            // Paths go in column 2 here, which is merged through column 20 further down.
            inputErrorsWorksheet.Cells[row, 2].SetValue(pair.PrimaryStudy.FullPath ?? "");

            {
                var neutral = inputErrorsWorksheet.Cells[++row, 1];
                neutral.SetIsBold(true);
                neutral.SetHorizontalAlignment(RadHorizontalAlignment.Center);
                neutral.SetValue("Other Software study:");
            }
            inputErrorsWorksheet.Cells[row, 2].SetValue(pair.SecondaryStudy.FullPath ?? "");

            // Column 0 merges over both info rows so that the back link spans them.
            inputErrorsWorksheet.Cells[0, 0, row, 0].Merge();
            inputErrorsWorksheet.Cells[0, 2, row, 20].MergeAcross();
            // The table header lands on row 4 (sheet row 5) and the first mismatch on A6, which is
            // where the summary link points.
            row += 3;

            // Create header
            inputErrorsWorksheet.Cells[row, 0].SetValue("Field Name");
            inputErrorsWorksheet.Cells[row, 1].SetValue("TNM Value");
            inputErrorsWorksheet.Cells[row, 2].SetValue("Other Software Value");
            // Formats the three header cells as a single range.
            var style = inputErrorsWorksheet.Cells[row, 0, row, 2];
            style.SetIsBold(true);
            style.SetHorizontalAlignment(RadHorizontalAlignment.Center);

            // Write each input mismatch within this study pair
            foreach (var error in pair.InputErrors)
            {
                // Writes one row per InputErrors entry in list order. An empty list leaves only
                // the header.
                row++;
                inputErrorsWorksheet.Cells[row, 0].SetValue(error.FieldName);
                inputErrorsWorksheet.Cells[row, 1].SetValue(error.PrimaryValue);
                inputErrorsWorksheet.Cells[row, 2].SetValue(error.SecondaryValue);
            }

            inputErrorsWorksheet.Columns[0, 2].AutoFitWidth();

            // Freeze header rows from scrolling
            inputErrorsWorksheet.ViewState.FreezePanes(5, 0);
        }

        /// <summary>
        /// Pair id plus suffix. Excel references must quote these names because they contain a
        /// space, which is why the hyperlinks wrap them in single quotes.
        /// </summary>
        private static string ErrorReportName(int id)
            => $"{id}-{errorReport}";

        private static string ResultsReportName(int id)
            => $"{id}-{resultsReport}";
    }
}
