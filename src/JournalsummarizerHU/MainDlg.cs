/*
 * The main window. Open reads a journal XML file and hands each record of its root once to a new
 * ReceiptSummary: 'NFN' records as old or new format reports, 'EDN' records as non-fiscal records,
 * any other record as an old or new format receipt. The daily totals, monthly totals, Z reports
 * and 'MRS KÉSZ' dates then fill their own read-only views, and the summary text goes to the
 * status line. A file that cannot be read leaves the views as they were and shows its error.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using Telbetec.Utils;

namespace Telbetec.JournalsummarizerHU
{
    /// <summary>
    /// Az alkalmazás főablaka.
    /// </summary>
    public partial class MainDlg : Form
    {
        /// <summary>
        /// A naplófájlok mappáját megadó konfigurációs kulcs.
        /// </summary>
        private const string journal_path_key = "JournalPath";

        /// <summary>
        /// Az osztály példányosítása.
        /// </summary>
        public MainDlg()
        {
            InitializeComponent();
            // Without a program configuration the dialog keeps its own starting folder.
            if (MyCfg.ExistPrgCfg)
            {
                openFileDialog.InitialDirectory = MyCfg.PrgCfg.GetPath(journal_path_key);
            }
        }

        private void openMenuItem_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            try
            {
                LoadJournal(openFileDialog.FileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Naplófájl beolvasása és összesítéseinek megjelenítése.
        /// </summary>
        /// <param name="fileName">A naplófájl neve.</param>
        internal void LoadJournal(string fileName)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(fileName);
            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("ns", doc.DocumentElement.NamespaceURI);

            ReceiptSummary summary = new ReceiptSummary();
            foreach (XmlNode record in doc.DocumentElement.ChildNodes)
            {
                switch (record.Name)
                {
                    case "NFN":
                        if (!summary.AddReportV1(record, ns))
                        {
                            summary.AddReportV2(record, ns);
                        }
                        break;
                    case "EDN":
                        summary.AddNonFiscal(record, ns);
                        break;
                    default:
                        if (!summary.AddReceiptV1(record, ns))
                        {
                            summary.AddReceiptV2(record, ns);
                        }
                        break;
                }
            }

            ShowList(daysGrid, summary.GetDaysSummary());
            ShowList(monthsGrid, summary.GetMonthSummary());
            ShowList(reportsGrid, summary.GetDayReports());
            mrsList.DisplayMember = "Date";
            mrsList.DataSource = summary.GetMrsList();
            statusLabel.Text = summary.ToString();
        }

        /// <summary>
        /// Lista megjelenítése táblázatban, az oszlopfejlécekben a tulajdonságok megjelenítendő nevével.
        /// </summary>
        /// <param name="grid">A megjelenítő táblázat.</param>
        /// <param name="list">A megjelenítendő lista.</param>
        private static void ShowList(DataGridView grid, object list)
        {
            grid.DataSource = list;
            // Mono's grid shows the property names, so each header is set from the display name.
            PropertyDescriptorCollection properties = ListBindingHelper.GetListItemProperties(list);
            foreach (DataGridViewColumn column in grid.Columns)
            {
                PropertyDescriptor property = properties.Find(column.DataPropertyName, false);
                if (property != null)
                {
                    column.HeaderText = property.DisplayName;
                }
            }
        }
    }
}
