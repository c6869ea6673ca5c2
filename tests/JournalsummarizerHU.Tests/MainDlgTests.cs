/*
 * The tests create MainDlg, call LoadJournal on journal files from the working folder or on
 * temporary files, then read the grids, list and status label through the dialog's internal
 * fields. Open loads one file into a new dialog, and OpenText wraps record markup in a namespaced
 * Journal root before loading it. Cell finds a cell by its column's DataPropertyName, so checks do
 * not depend on column order. Day and the month check build expected dates with the current
 * culture. ProgramCfg sets the static program configuration for one test and sets it back to null
 * afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Telbetec.Utils;
using Xunit;

// The windows of the tests share one display, so the tests run one after the other.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Telbetec.JournalsummarizerHU.Tests
{
    public class MainDlgTests
    {
        private static MainDlg Open(string fileName)
        {
            MainDlg dlg = new MainDlg();
            dlg.LoadJournal(fileName);
            return dlg;
        }

        private static MainDlg OpenText(string records)
        {
            string fileName = Path.GetTempFileName();
            // The root gets a namespace so the records sit in it, as in real journals; LoadJournal
            // binds the prefix ns to whatever namespace URI the root has.
            File.WriteAllText(fileName, "<Journal xmlns='urn:test:journal'>" + records + "</Journal>");
            return Open(fileName);
        }

        private static object Cell(DataGridView grid, int row, string property)
        {
            // Single throws when no column, or more than one, binds the property, so a misspelt
            // property name fails the test instead of reading a wrong cell.
            return grid.Rows[row].Cells.Cast<DataGridViewCell>()
                .Single(cell => cell.OwningColumn.DataPropertyName == property).Value;
        }

        private static string Day(int year, int month, int day)
        {
            // The "D" format is the current culture's long date pattern, so the expected text
            // follows whatever culture the tests run under.
            return new DateTime(year, month, day).ToString("D");
        }

        [Fact]
        public void MainWindowStarts()
        {
            using (MainDlg dlg = new MainDlg())
            {
                dlg.Show();
                // DoEvents lets the shown form handle its pending window messages before Visible
                // is checked; the using block disposes the form afterwards.
                Application.DoEvents();
                Assert.True(dlg.Visible);
            }
        }

        [Fact]
        public void DailyViewSumsValidReceiptsOfOldFormatByDay()
        {
            // The relative name is resolved against the test process's working folder.
            MainDlg dlg = Open("journal_v1.xml");

            // Rows.Count equals the data rows only because the designer sets AllowUserToAddRows to
            // false; otherwise the empty new row would be counted too.
            Assert.Equal(2, dlg.daysGrid.Rows.Count);
            Assert.True(dlg.daysGrid.ReadOnly);
            Assert.Equal(1770.50m, Cell(dlg.daysGrid, 0, "Total"));
            Assert.Equal(1000m, Cell(dlg.daysGrid, 0, "TaxA"));
            Assert.Equal(270.50m, Cell(dlg.daysGrid, 0, "TaxB"));
            Assert.Equal(500m, Cell(dlg.daysGrid, 0, "TaxC"));
            Assert.Equal(200m, Cell(dlg.daysGrid, 1, "TaxE"));
        }

        [Fact]
        public void NewFormatJournalSumsItemLinesAndReportsByGroup()
        {
            MainDlg dlg = Open("journal_v2.xml");

            Assert.Equal(1, dlg.daysGrid.Rows.Count);
            Assert.Equal(350m, Cell(dlg.daysGrid, 0, "Total"));
            Assert.Equal(100m, Cell(dlg.daysGrid, 0, "TaxA"));
            Assert.Equal(250m, Cell(dlg.daysGrid, 0, "TaxB"));
            Assert.Equal(0m, Cell(dlg.daysGrid, 0, "TaxD"));
            Assert.Equal(1, dlg.reportsGrid.Rows.Count);
            Assert.Equal(350m, Cell(dlg.reportsGrid, 0, "Total"));

            // A valid receipt with item lines is reported as added.
            XmlDocument doc = new XmlDocument();
            doc.Load("journal_v2.xml");
            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("ns", doc.DocumentElement.NamespaceURI);
            // A fresh ReceiptSummary makes the return value independent of what the dialog already
            // loaded.
            Assert.True(new ReceiptSummary().AddReceiptV2(doc.DocumentElement.FirstChild, ns));
        }

        [Fact]
        public void MonthlyViewRollsDaysIntoMonths()
        {
            MainDlg dlg = Open("journal_v1.xml");

            Assert.Equal(2, dlg.monthsGrid.Rows.Count);
            // "MMMM yyyy" gives the month name and year in the current culture, for example
            // "January 2026" under English.
            Assert.Equal(new DateTime(2026, 1, 1).ToString("MMMM yyyy"), Cell(dlg.monthsGrid, 0, "Month"));
            Assert.Equal(1, Cell(dlg.monthsGrid, 0, "Count"));
            Assert.Equal(1770.50m, Cell(dlg.monthsGrid, 0, "Total"));
            Assert.Equal(200m, Cell(dlg.monthsGrid, 1, "Total"));
        }

        [Fact]
        public void ZReportViewSkipsAbortedReport()
        {
            MainDlg dlg = Open("journal_v1.xml");

            Assert.Equal(1, dlg.reportsGrid.Rows.Count);
            Assert.Equal(1770.50m, Cell(dlg.reportsGrid, 0, "Total"));
            Assert.Equal(500m, Cell(dlg.reportsGrid, 0, "TaxC"));
        }

        [Fact]
        public void MrsViewListsMrsKeszDates()
        {
            MainDlg dlg = Open("journal_v1.xml");

            Assert.Equal(1, dlg.mrsList.Items.Count);
            Assert.Equal(Day(2026, 2, 2), dlg.mrsList.GetItemText(dlg.mrsList.Items[0]));
        }

        [Fact]
        public void StatusLineShowsSummary()
        {
            MainDlg dlg = Open("journal_v1.xml");

            Assert.Equal("ReceiptSummary: Days = 2 (" + Day(2026, 1, 30) + " - " + Day(2026, 2, 2) + ")", dlg.statusLabel.Text);
        }

        [Fact]
        public void ColumnHeadersAreTranslated()
        {
            MainDlg dlg = Open("journal_v1.xml");

            // These are the resource texts the keys must resolve to under the running culture,
            // because ShowList copies each property's DisplayName into the column header.
            Assert.Equal(new[] { "Dátum", "Végösszeg", "„A” ÁFA csoport", "„B” ÁFA csoport", "„C” ÁFA csoport", "„D” ÁFA csoport", "„E” ÁFA csoport" },
                dlg.daysGrid.Columns.Cast<DataGridViewColumn>().Select(column => column.HeaderText));
            Assert.Contains("Hónap", dlg.monthsGrid.Columns.Cast<DataGridViewColumn>().Select(column => column.HeaderText));
            Assert.Contains("Darab", dlg.monthsGrid.Columns.Cast<DataGridViewColumn>().Select(column => column.HeaderText));
        }

        [Fact]
        public void BrokenFileFailsAndKeepsViews()
        {
            MainDlg dlg = Open("journal_v1.xml");
            string fileName = Path.GetTempFileName();
            // LoadJournal calls doc.Load before it rebinds anything, so this unclosed markup
            // throws there and the two rows from the first load remain.
            File.WriteAllText(fileName, "<Journal><NYN>");

            Assert.ThrowsAny<Exception>(() => dlg.LoadJournal(fileName));
            Assert.Equal(2, dlg.daysGrid.Rows.Count);
        }

        [Fact]
        public void ValuesOfUnknownGroupsAndIncompleteRecordsAreLeftOut()
        {
            // The NYN records reach the default branch of LoadJournal and are tried as receipts,
            // old format first. The NFN record is tried as a report in the same order.
            MainDlg dlg = OpenText(
                "<NYN><DTS>2026-04-01</DTS><SUM>30</SUM><TAX><GYA>X</GYA><GYE>10</GYE><GYA>AB</GYA><GYE>20</GYE></TAX><CNC>0</CNC></NYN>"
                + "<NYN><DTS>2026-04-01</DTS><SUM>5</SUM><TAX><GYA>A</GYA><GYE>5</GYE></TAX></NYN>"
                + "<NYN><DTS>2026-04-01</DTS><ITL><VC>A</VC><SU>7</SU><VC>Z</VC><SU>8</SU><VC>D</VC></ITL></NYN>"
                + "<NFN><DTS>2026-04-01</DTS><GYJ><GYJ>X05</GYJ><GYE>10</GYE><GYJ>A2</GYJ><GYE>20</GYE><GYJ>E00</GYJ><GYE>3</GYE></GYJ></NFN>");

            Assert.Equal(8m, Cell(dlg.daysGrid, 0, "Total"));
            Assert.Equal(8m, Cell(dlg.daysGrid, 0, "TaxD"));
            Assert.Equal(3m, Cell(dlg.reportsGrid, 0, "Total"));
        }

        /// <summary>Sets the program configuration, which only a MyCfg subclass may do.</summary>
        private class ProgramCfg : MyCfg
        {
            private ProgramCfg() { }

            public static void Use(MyCfg cfg)
            {
                PrgCfg = cfg;
            }
        }

        [Fact]
        public void OpenDialogStartsInFolderOfShippedConfiguration()
        {
            string fileName = Path.GetFullPath("JournalsummarizerHU.cfg");
            // MainDlg reads PrgCfg in its constructor, so the configuration has to be in place
            // before the dialog is created.
            ProgramCfg.Use(new MyCfg(fileName));
            try
            {
                Assert.Equal(Path.GetDirectoryName(fileName), new MainDlg().openFileDialog.InitialDirectory);
            }
            finally
            {
                // Resetting in finally means later tests get no program configuration, even when
                // the assertion above fails.
                ProgramCfg.Use(null);
            }
        }
    }
}
