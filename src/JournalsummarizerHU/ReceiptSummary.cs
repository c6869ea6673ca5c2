/*
 * Collects journal XML records into three things: per-day totals, closing-report entries, and the
 * dates of records holding an 'MRS KÉSZ' text. A caller passes each record node and a namespace
 * manager to one of these methods: AddReceiptV1 or AddReceiptV2 for receipts, AddReportV1 or
 * AddReportV2 for 'NFN' reports, or AddNonFiscal for 'EDN' records. Each method rejects
 * interrupted or incomplete nodes before it parses them. Receipts go into one DaySum per calendar
 * day, kept in a date-sorted dictionary. Each report gets its own DaySum in a list. Every parsed
 * date widens the min/max range shown by ToString. After loading, the Get methods turn this state
 * into read-only lists, and the month list rolls consecutive days into MonthSumary totals.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Xml;
using System.Linq;
using Telbetec.Translations;
using Telbetec.Utils.XML;
namespace Telbetec.JournalsummarizerHU {
    /// <summary>
    /// A naplófájlból származó nyugták ÁFA adatainak összegzése.
    /// </summary>
    class ReceiptSummary {
        /// <summary>
        /// XML feldolgozás dátumot meghatározó csomópont útvonala.
        /// </summary>
        private const string date_xpath = "DTS";

        /// <summary>
        /// XML feldolgozás nyugta összegét meghatározó csomópont útvonala (régi formátum).
        /// </summary>
        private const string summ_xpath = "SUM";

        /// <summary>
        /// XML feldolgozás nyugta ÁFA adatait meghatározó csomópont útvonala (régi formátum).
        /// </summary>
        private const string taxs_xpath = "TAX";

        /// <summary>
        /// XML feldolgozás Z jelentés ÁFA meghatározó csomópont útvonala (régi formátum).
        /// </summary>
        private const string tax1_xpath = "GYJ";

        /// <summary>
        /// XML feldolgozás Z jelentés ÁFA meghatározó csomópont útvonala (új formátum).
        /// </summary>
        private const string tax2_xpath = "GYF";

        /// <summary>
        /// XML feldolgozás nyugta érvényességét megadó csomópont útvonala.
        /// </summary>
        private const string vald_xpath = "CNC";

        /// <summary>
        /// XML feldolgozás nyugta a MRS készítést meghatározó csomópont útvonala.
        /// </summary>
        private const string mrst_xpath = "EDA/EVL[text()='MRS KÉSZ']";

        /// <summary>
        /// Z jelentés megszakadását jelző üzenet.
        /// </summary>
        private const string aborted_report_msg = "JELENTÉS-MEGSZAKÍTÁS";

        /// <summary>
        /// XML feldolgozás nyugta tételeit tartalmazó csomópont útvonala.
        /// </summary>
        private const string items_xpath = "ITL";

        /// <summary>
        /// A tranzakció megszakadását jelző elem neve.
        /// </summary>
        private const string documentInterruptedElementName = "CNC";

        /// <summary>
        /// Végösszeg tételsorának jele.
        /// </summary>
        private const string totalItemSum = "SU";

        /// <summary>
        /// ÁFA csoport tételsorának jele.
        /// </summary>
        private const string itemTaxGroup = "VC";

        /// <summary>
        /// Earliest and latest dates seen by ParseDate across receipts, reports and MRS records.
        /// Both stay null until the first date is parsed, and until then ToString shows no range.
        /// </summary>
        private DateTime? minDate = null;
        private DateTime? maxDate = null;


        /// <summary>
        /// Napló nyugtáinak összesítése.
        /// </summary>
        /// <remarks>
        /// A napokat mindig rendezetten tároljuk, ezért külön
        /// rendezés nem szükséges.
        /// </remarks>
        private SortedDictionary<DateTime, DaySum> days
            = new SortedDictionary<DateTime, DaySum>();

        /// <summary>
        /// Napló Z jelentéseinek összesítése.
        /// </summary>
        private List<DaySum> reports = new List<DaySum>();

        /// <summary>
        /// Napló dátum items a MRS KÉSZ string alapján.
        /// </summary>
        private List<DateStr> mrslist = new List<DateStr>();

        /// <summary>
        /// Az osztály példányosítása.
        /// </summary>
        public ReceiptSummary() {

        }


        /// <summary>
        /// Az osztály tartalmára vonatkozó legfontosabb tudnivalók.
        /// </summary>
        /// <returns>Alapinformációk.</returns>
        public override string ToString() {
            // A summary with no days still reports a range if reports or MRS records supplied
            // dates.
            string result = "ReceiptSummary: ";
            if (days.Count > 0) {
                result += String.Format("Days = {0}", days.Count);
            }
            else {
                result += "no data";
            }

            if (minDate == null || maxDate == null) {
                return result;
            }
            else {
                // Object.Equals compares the boxed DateTime values, so two equal dates show a
                // single long date instead of a range.
                if (Object.Equals(minDate, maxDate)) {
                    result += String.Format(" ({0:D})", minDate);
                }
                else {
                    result += String.Format(" ({0:D} - {1:D})", minDate, maxDate);
                }
                return result;
            }
        }


        /// <summary>
        /// NumberStyles.Number allows surrounding white space, a leading or trailing sign, a
        /// decimal point and thousands separators. It allows no currency symbol and no exponent.
        /// </summary>
        const NumberStyles parseConfiguration = NumberStyles.Number;

        /// <summary>
        /// Számérték konvertálása decimal értékké.
        /// </summary>
        /// <param name="number">Feldolgozandó paraméter.</param>
        /// <returns>Ha a number paraméter null, vagy üres akkor 0.</returns>
        /// <exception cref="FormatException">Ha a szám nem konvertálasható az invariáns kultúra szerint, kivétel.</exception>
        /// <exception cref="OverflowException">Ha a szám nem konvertálható decimal értékké, kivétel.</exception>
        [SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "System.Double.Parse(System.String)")]
        public static decimal ParseValue(string number) {
            // Null or empty text counts as zero, so a missing value adds nothing to the totals.
            if (string.IsNullOrEmpty(number)) {
                return decimal.Zero;
            }
            // Commas become decimal points before the invariant-culture parse, so "12,50" and
            // "12.50" both give 12.50. Text the invariant culture cannot read as a number throws
            // FormatException.
            if (number.IndexOf(',') >= 0) {
                number = number.Replace(',', '.');
            }

            return decimal.Parse(number, parseConfiguration, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Ellenőrzi, hogy a vizsgált nyugta érvényes-e vagy megszakadt tranzakció
        /// </summary>
        /// <param name="recordNode">Nyugta rekord </param>
        /// <returns>Ha nem érvényes igazat ad vissza egyébként hamist</returns>
        private static bool IsInterrupted(XmlNode recordNode)
        {
            // A missing record counts as interrupted, so every caller rejects it.
            if (recordNode == null)
            {
                return true;
            }

            // Only direct children are scanned. Any CNC child whose text is not exactly "0" marks
            // the record as interrupted, while a record with no CNC child passes.
            foreach (XmlNode node in recordNode)
            {
                if (string.Equals(node?.Name, documentInterruptedElementName))
                {
                    if (!string.Equals(node.InnerText, "0"))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Elemi feldolgozó művelet régi formátumú XMl fájl feldolgozásához.
        /// </summary>
        /// <param name="receipt">Feldolgozandó elem.</param>
        /// <param name="ns">Névtér feloldás.</param>
        /// <returns>Művelet eredménye.</returns>
        public bool AddReceiptV1(XmlNode receipt, XmlNamespaceManager ns) {
            // Only 'NYN' records that are not interrupted are taken as receipts of this format.
            if (receipt == null || receipt.Name != "NYN" || IsInterrupted(receipt)) {
                return false;
            }



            // Each path goes through XmlSupport.FixupXpath with the prefix name "ns" and is
            // resolved against the given namespace manager.
            XmlNode date = receipt.SelectSingleNode(XmlSupport.FixupXpath(date_xpath, "ns"), ns);
            XmlNode summ = receipt.SelectSingleNode(XmlSupport.FixupXpath(summ_xpath, "ns"), ns);
            XmlNode tax = receipt.SelectSingleNode(XmlSupport.FixupXpath(taxs_xpath, "ns"), ns);
            XmlNode vald = receipt.SelectSingleNode(XmlSupport.FixupXpath(vald_xpath, "ns"), ns);
            // A receipt needs its date, CNC, SUM and TAX children. If any is missing, the totals
            // stay untouched and the method returns false.
            if (date == null || vald == null) {
                return false;
            }

            if (summ == null || tax == null) {
                return false;
            }

            if (vald.InnerText != "0")   //érvénytelen a nyugta (megszakadt tranzakció)
            {
                return false;
            }

            // Receipts are grouped by date only, because ParseDate drops the time. All receipts of
            // one calendar day share one DaySum, created the first time that day appears.
            DateTime dt = ParseDate(date);
            DaySum sum;
            if (days.ContainsKey(dt)) {
                sum = days[dt];
            }
            else {
                sum = new DaySum(dt);
                days.Add(dt, sum);
            }
            // The result comes from DaySum.AddReceiptV1, which counts the receipt and adds its SUM
            // and its group values.
            return sum.AddReceiptV1(summ, tax);
        }

        /// <summary>
        /// Elemi feldolgozó művelet új formátumú XMl fájl feldolgozásához.
        /// </summary>
        /// <param name="receipt">Feldolgozandó  elem.</param>
        /// <param name="ns">Névtér feloldás.</param>
        /// <returns>Művelet eredménye.</returns>
        public bool AddReceiptV2(XmlNode receipt, XmlNamespaceManager ns)
        {
            // The null-conditional call yields null for a null receipt, so the check below rejects
            // both a missing record and one with no ITL child.
            XmlNode receiptItemsNode = receipt?.SelectSingleNode(XmlSupport.FixupXpath(items_xpath, "ns"), ns);

            if (receiptItemsNode == null || IsInterrupted(receipt))
            {
                return false;
            }

            XmlNode date = receipt.SelectSingleNode(XmlSupport.FixupXpath(date_xpath, "ns"), ns);
            if (date == null)
            {
                return false;
            }

            bool taxGroupNotFound = false;
            Int32 itemCount = 0;

            var tax = new ReceiptTaxSum();

            // Holds the value of the latest SU line until a VC line assigns it to a group. Null
            // means no value is waiting.
            decimal? itemSumValue = null;

            // Item lines are read in document order: an SU line sets the pending value and the
            // next VC line names its group by first letter. For example, SU "250" followed by VC
            // "B" adds 250 to TaxB and to Total, then clears the pending value.
            foreach (XmlNode itemElement in receiptItemsNode)
            {
                switch (itemElement.Name)
                {
                    case totalItemSum:
                        itemSumValue = ParseValue(itemElement.InnerText);
                        if (itemSumValue == null)
                        {
                            continue;
                        }
                        break;
                    case itemTaxGroup:
                        // A VC line is not added, and the receipt is flagged, in three cases: no
                        // value is pending, its text is empty, or its first letter is outside A to
                        // E.
                        if (tax.AddItemSum(itemSumValue, itemElement.InnerText))
                        {
                            itemCount ++;
                            itemSumValue = null;
                        }
                        else
                        {
                            taxGroupNotFound = true;
                        }
                        break;
                }
            }

            // The day's totals receive the collected sums even when a line was flagged; the return
            // value only reports the flag.
            DateTime dt = ParseDate(date);
            DaySum sum;
            if (days.ContainsKey(dt))
            {
                sum = days[dt];
            }
            else
            {
                sum = new DaySum(dt);
                days.Add(dt, sum);
            }
            if (!sum.AddReceiptV2(tax))
            {
                taxGroupNotFound = true;
            }

            return !taxGroupNotFound;
        }

        /// <summary>
        /// Elemi feldolgozó művelet régi formátumú XMl fájl feldolgozásához.
        /// </summary>
        /// <param name="report">Feldolgozandó  elem.</param>
        /// <param name="ns">Névtér feloldás.</param>
        /// <returns>Művelet eredménye.</returns>
        public bool AddReportV1(XmlNode report, XmlNamespaceManager ns) {
            // Only 'NFN' records are taken as reports.
            if (report == null || report.Name != "NFN") {
                return false;
            }
            // A report is also skipped when a CNC child is not "0" or when its text anywhere
            // contains the aborted-report message. InnerText joins the text of all descendants.
            if (IsInterrupted(report) || report.InnerText.Contains(aborted_report_msg)) {
                return false;
            }


            XmlNode date = report.SelectSingleNode(XmlSupport.FixupXpath(date_xpath, "ns"), ns);
            // This method reads its group values from the GYJ child, while AddReportV2 reads them
            // from GYF. Otherwise the two methods do the same work.
            XmlNode tax = report.SelectSingleNode(XmlSupport.FixupXpath(tax1_xpath, "ns"), ns);
            if (date == null || tax == null) {
                return false;
            }

            // Each report gets a DaySum of its own rather than one merged by date, so two reports
            // on the same day stay two entries.
            DaySum sum = new DaySum(ParseDate(date));
            bool result = sum.AddReport(tax);
            reports.Add(sum);



            return result;
        }

        /// <summary>
        /// Elemi feldolgozó művelet új formátumú XMl fájl feldolgozásához.
        /// </summary>
        /// <param name="report">Feldolgozandó  elem.</param>
        /// <param name="ns">Névtér feloldás.</param>
        /// <returns>Művelet eredménye.</returns>
        public bool AddReportV2(XmlNode report, XmlNamespaceManager ns) {
            if (report == null || report.Name != "NFN") {
                return false;
            }
            if (IsInterrupted(report) || report.InnerText.Contains(aborted_report_msg)) {
                return false;
            }

            XmlNode date = report.SelectSingleNode(XmlSupport.FixupXpath(date_xpath, "ns"), ns);
            XmlNode tax = report.SelectSingleNode(XmlSupport.FixupXpath(tax2_xpath, "ns"), ns);
            if (date == null || tax == null) {
                return false;
            }

            DaySum sum = new DaySum(ParseDate(date));
            // Same steps as AddReportV1, reading the group values from the GYF child instead.
            bool result = sum.AddReport(tax);
            reports.Add(sum);



            return result;
        }

        /// <summary>
        /// Elemi feldolgozó művelet nem fiskális elem esetén.
        /// </summary>
        /// <param name="nonfiscal">Feldolgozandó  elem.</param>
        /// <param name="ns">Névtér feloldás.</param>
        /// <returns>Művelet eredménye.</returns>
        public bool AddNonFiscal(XmlNode nonfiscal, XmlNamespaceManager ns) {
            // Only an 'EDN' record that holds an EDA/EVL element with the text 'MRS KÉSZ' adds its
            // date.
            if (nonfiscal == null || nonfiscal.Name != "EDN") {
                return false;
            }

            XmlNode date = nonfiscal.SelectSingleNode(XmlSupport.FixupXpath(date_xpath, "ns"), ns);
            XmlNode mrs = nonfiscal.SelectSingleNode(XmlSupport.FixupXpath(mrst_xpath, "ns"), ns);
            if (date == null || mrs == null) {
                return false;
            }

            // The parsed DateTime becomes a DateStr through its implicit operator.
            this.mrslist.Add(ParseDate(date));

            return false;
        }

        /// <summary>
        /// Rendezési metódus a naplózott Z jelentésekhez.
        /// </summary>
        /// <param name="x">Első elem.</param>
        /// <param name="y">Második elem.</param>
        /// <returns> Rendezés eredménye.</returns>
        private int CompareDaySum(DaySum x, DaySum y) {
            // Compares full DateTime values. ParseDate always leaves the time at midnight, so
            // reports are ordered by calendar day.
            return DateTime.Compare(x.Day, y.Day);
        }

        /// <summary>
        /// Rendezési metódus a naplózott MRS KÉSZ- hez.
        /// </summary>
        /// <param name="x">Első elem.</param>
        /// <param name="y">Második elem.</param>
        /// <returns> Rendezés eredménye.</returns>
        private int CompareDays(DateStr x, DateStr y)
        {
            return DateStr.Compare(x, y);
        }

        /// <summary>
        /// Dátumot konvertáló művelet.
        /// </summary>
        /// <param name="date">Konvertálandó dátum.</param>
        /// <returns>A megadott dátum <see cref="DateTime"/> értékévé konvertált változata.</returns>
        [SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "System.Convert.ToDateTime(System.String)")]
        private DateTime ParseDate(XmlNode date) {
            // Only the text before 'T' is parsed, and it must match yyyy-MM-dd exactly or
            // FormatException is thrown. A value of the form yyyy-MM-ddThh:mm:ss keeps its date
            // with the time set to midnight.
            DateTime result = DateTime.ParseExact(date.InnerText.Split('T')[0], "yyyy-MM-dd", null);
            // Every parsed date widens the range, whether it belongs to a receipt, a report or an
            // MRS record.
            if (minDate == null || minDate > result) {
                minDate = result;
            }
            if (maxDate == null || maxDate < result) {
                maxDate = result;
            }
            return result;
        }

        /// <summary>
        /// Naplófájl összesítése dátum listája kialakítva.
        /// </summary>
        /// <returns></returns>
        public IList<IDaySumary> GetDaysSummary() {
            // The sorted dictionary enumerates in key order, so the list is already chronological.
            // Its items are the live DaySum objects, not copies.
            List<IDaySumary> result = new List<IDaySumary>(days.Count);
            foreach (KeyValuePair<DateTime, DaySum> item in days) {
                result.Add(item.Value);
            }
            return result.AsReadOnly();
        }

        /// <summary>
        /// Naplófájl összesítése havi listája kialakítva.
        /// </summary>
        /// <returns></returns>
        public IList<IMonthSumary> GetMonthSummary() {
            // 24 is only the starting capacity; the list grows if more months are present.
            List<IMonthSumary> result = new List<IMonthSumary>(24);
            MonthSumary currMonth = null;

            // Depends on days being sorted: a new MonthSumary starts whenever the month or year
            // changes from the previous day. For example, three days in one month followed by two
            // in the next give two entries, with Count 3 and 2.
            foreach (KeyValuePair<DateTime, DaySum> item in days) {
                DateTime day = item.Value.Day;
                if (currMonth == null) {
                    currMonth = new MonthSumary(day);
                }
                else if (currMonth.DifferentMonth(day)) {
                    result.Add(currMonth);
                    currMonth = new MonthSumary(day);
                }
                currMonth.Add(item.Value);
            }

            // Adds the last open month, which the loop itself never adds. With no days the list
            // stays empty.
            if (currMonth != null) {
                result.Add(currMonth);
            }

            return result.AsReadOnly();
        }

        /// <summary>
        /// Naplófájl napi adat összeállítása rendezve.
        /// </summary>
        /// <returns></returns>
        public IList<IDaySumary> GetDayReports() {
            List<IDaySumary> result = new List<IDaySumary>(reports.Count);
            // Sorts the stored list in place. List.Sort is not stable, so reports of the same day
            // may come out in any order.
            reports.Sort(CompareDaySum);

            foreach (DaySum item in reports) {
                result.Add(item);
            }
            return result.AsReadOnly();
        }

        public IList<DateStr> GetMrsList()
        {
            // Sorts in place and returns a read-only wrapper over the same list, so dates added by
            // later AddNonFiscal calls show up in it.
            mrslist.Sort(CompareDays);

            return mrslist.AsReadOnly();
        }

        /// <summary>
        /// Egy naphoz tartozó értékeket összegező osztály.
        /// </summary>
        class DaySum : IDaySumary, ITaxValues {
            /// <summary>
            /// Nyugták ÁFA értékek.
            /// </summary>
            private decimal[] tax;

            /// <summary>
            /// Nyugták darabszáma.
            /// </summary>
            private int count;

            /// <summary>
            /// A nyugták fizetési értéke.
            /// </summary>
            private decimal summ;

            /// <summary>
            /// Nyugták tárolási napjának dátuma.
            /// </summary>
            [DisplayTranslationName("Date")]
            public DateTime Day { get; private set; }

            /// <summary>
            /// Az osztály példányosítása.
            /// </summary>
            /// <param name="day">A nyugták naplóbeli utolsó rögzítésének értéke.</param>
            public DaySum(DateTime day) {
                this.count = 0;
                this.summ = default(decimal);
                this.Day = day;
                // Slot 0 holds the grand total and slots 1 to 5 hold groups A to E, all starting
                // at zero.
                this.tax = new decimal[6];
                for (int pos = 0; pos < this.tax.Length; pos++) {
                    this.tax[pos] = default(decimal);
                }
            }


            /// <summary>
            /// Az osztály tartalmára vonatkozó legfontosabb tudnivalók.
            /// </summary>
            /// <returns>Alapinformációk.</returns>
            public override string ToString() {
                return String.Format("Day: {0:D}, receipts: {1}, summ = {2}", Day, count, summ);
            }

            /// <summary>
            /// Régi fájlstruktúra esetén sor hozzáadási művelete.
            /// </summary>
            /// <param name="summ">Nyugtán szereplő fizetendő végösszeg.</param>
            /// <param name="taxl">Nyugtán szereplő ÁFA értékek.</param>
            /// <returns>Sikeres hozzáadási művelet esetén igaz, egyébként hamis.</returns>
            public bool AddReceiptV1(XmlNode summ, XmlNode taxl) {
                // The receipt is counted first. The SUM text goes into summ, which only ToString
                // shows, while Total reports tax[0] built from the group values.
                count++;

                this.summ += ParseValue(summ.InnerText);
                // pos is the group chosen by the latest GYA child and persists between children,
                // so every GYE after it goes to that group until the next GYA.
                int pos = 0;
                foreach (XmlNode item in taxl) {
                    if (item == null) {
                        continue;
                    }
                    switch (item.Name) {
                        case "GYA":
                            pos = 0;
                            if (item == null || string.IsNullOrEmpty(item.InnerText)) {
                                break;
                            }

                            if (item.InnerText.Length == 1) {
                                // A single letter maps 'A' to 1 up to 'E' to 5. Any other text
                                // ends outside 1 to 5 and resets pos to 0, so the GYE values that
                                // follow are skipped. For example, GYA "C" then GYE "100" adds 100
                                // to tax[3] and to tax[0].
                                pos = item.InnerText[0] - 'A' + 1;
                            }

                            if (pos >= 1 && pos <= 5) {
                                break;
                            }
                            pos = 0;

                            break;
                        case "GYE":
                            if (pos > 0 && pos < 6) {
                                decimal val = ParseValue(item.InnerText);

                                this.tax[0] += val;
                                this.tax[pos] += val;
                            }
                            break;

                        default:
                            break;
                    }
                }
                return true;
            }

            /// <summary>
            /// Új fájlstruktúra esetén sor hozzáadási művelete.
            /// </summary>
            /// <param name="taxValues">Nyugtán szereplő ÁFA értékek.</param>
            /// <returns>Sikeres hozzáadási művelet esetén igaz, egyébként hamis.</returns>
            public bool AddReceiptV2(ITaxValues taxValues)
            {

                // A null argument throws here instead of returning false.
                if (taxValues == null)
                {
                    throw new ArgumentNullException(nameof(taxValues));
                }

                // Each group and the total are added onto the day's matching slots.
                this.tax[0] += taxValues.Total;
                this.tax[1] += taxValues.TaxA;
                this.tax[2] += taxValues.TaxB;
                this.tax[3] += taxValues.TaxC;
                this.tax[4] += taxValues.TaxD;
                this.tax[5] += taxValues.TaxE;

                return true;
            }

            /// <summary>
            /// Z jelentés hozzáadási művelete.
            /// </summary>
            /// <param name="taxl">Z jelentésen található ÁFA értékek.</param>
            /// <returns>Sikeres hozzáadási művelet esetén igaz, egyébként hamis.</returns>
            public bool AddReport(XmlNode taxl) {
                // Counts one report for this entry.
                this.count++;

                int pos = 0;
                foreach (XmlNode item in taxl) {
                    if (item == null) {
                        continue;
                    }
                    switch (item.Name) {
                        // The element names GYF and GYJ both start a new group here.
                        case tax2_xpath:
                        case tax1_xpath:
                            pos = 0;
                            // The text must be exactly three characters. When its last two
                            // characters are digits, its first letter picks the group: "B27" gives
                            // pos 2. "X05" gives 24, which is reset to 0, so the GYE values after
                            // it are ignored.
                            if (item == null || string.IsNullOrEmpty(item.InnerText) || item.InnerText.Length != 3) {
                                break;
                            }

                            if (char.IsNumber(item.InnerText[1]) && char.IsNumber(item.InnerText[2])) {
                                pos = item.InnerText[0] - 'A' + 1;
                            }

                            if (pos >= 1 && pos <= 5) {
                                break;
                            }
                            pos = 0;
                            break;
                        case "GYE":
                            if (pos > 0 && pos < 6) {
                                decimal val = ParseValue(item.InnerText);

                                this.tax[0] += val;
                                this.tax[pos] += val;
                            }
                            break;

                        default:
                            break;
                    }
                }
                //Ezzel az adattal szükséges a Z jelentés szerinti
                //érték kezelése, mert ez lett a hivatalosan jelentett érték
                this.summ = this.tax[0];
                return true;
            }

            /// <summary>
            /// A nap megjelenítendő leírását szolgáltatja.
            /// </summary>
            [DisplayTranslationName("Date")]
            string IDaySumary.Day => Day.ToString("D");

            /// <summary>
            /// A nyugták fizetési értékét szolgáltatja.
            /// </summary>
            [DisplayTranslationName("TotalValue")]
            public decimal Total => tax[0];

            /// <summary>
            /// A TaxA ÁFA csoport eladási értékét szolgáltatja.
            /// </summary>
            [DisplayTranslationName("TaxA_Value")]
            public decimal TaxA => tax[1];

            /// <summary>
            /// A TaxB ÁFA csoport eladási értékét szolgáltatja.
            /// </summary>
            [DisplayTranslationName("TaxB_Value")]
            public decimal TaxB => tax[2];

            /// <summary>
            /// A TaxC ÁFA csoport eladási értékét szolgáltatja.
            /// </summary>
            [DisplayTranslationName("TaxC_Value")]
            public decimal TaxC => tax[3];

            /// <summary>
            /// A TaxD ÁFA csoport eladási értékét szolgáltatja.
            /// </summary>
            [DisplayTranslationName("TaxD_Value")]
            public decimal TaxD => tax[4];

            /// <summary>
            /// A TaxE ÁFA csoport eladási értékét szolgáltatja.
            /// </summary>
            [DisplayTranslationName("TaxE_Value")]
            public decimal TaxE => tax[5];
        }

        /// <summary>
        /// Egy hónaphoz tartozó értékeket összegező osztály.
        /// </summary>
        class MonthSumary : TaxValueSumary,  IMonthSumary {

            /// <summary>
            /// A hónap megjelenítési formátuma.
            /// </summary>
            private const string month_format = "MMMM yyyy";

            /// <summary>
            /// Az osztály példányosítása.
            /// </summary>
            /// <param name="startDate">Hónaphoz tartozó első nap.</param>
            public MonthSumary(DateTime startDate) {
                // The month name and year in the current culture serve as the display label and as
                // the key that DifferentMonth compares against.
                Month = startDate.ToString(month_format);
            }

            /// <summary>
            /// A hónap megjelenítendő időértékének meghatározása.
            /// </summary>
            [DisplayTranslationName("Month")]
            public string Month { get; private set; }

            /// <summary>
            /// Meghatározza, hogy a megadott dátum az aktuális hónaphoz tartozik-e.
            /// </summary>
            /// <param name="date">A vizsgálandó dátum.</param>
            /// <returns>
            /// TRUE, ha a hónap és év szempontjából a megadott dátum nem ide tartozik, egyébként FALSE.
            /// </returns>
            [SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "System.String.Equals(System.String)")]
            public bool DifferentMonth(DateTime date) {
                // Compares the formatted month-and-year text, so two dates match when their month
                // and year agree, whatever the day.
                return !String.Equals(Month, date.ToString(month_format));
            }

            /// <summary>
            /// A hónaphoz tartozó értékeket hozzáadó művelet végrehajtása.
            /// </summary>
            /// <param name="day">A hozzáadandó napi értékek.</param>
            /// <returns>Sikeres hozzáadási művelet esetén igazzal tér vissza, egyébként hamissal.</returns>
            public bool Add(DaySum day) {
                // A day from another month is refused rather than added, so callers check
                // DifferentMonth first, as GetMonthSummary does.
                if (day == null || DifferentMonth(day.Day)) {
                    return false;
                }

                // Each accepted day raises Count by one and adds its Total and group values.
                return base.Add(day);
            }
        }

        /// <summary>
        /// Receipt tax sums by item groups
        /// </summary>
        class ReceiptTaxSum : ITaxValues
        {
            public decimal TaxA { get; private set; } = default(decimal);
            public decimal TaxB { get; private set; } = default(decimal);
            public decimal TaxC { get; private set; } = default(decimal);
            public decimal TaxD { get; private set; } = default(decimal);
            public decimal TaxE { get; private set; } = default(decimal);
            public decimal Total { get; private set; } = default(decimal);


            public bool AddItemSum(decimal? value, string taxGroup)
            {
                if (value == null || string.IsNullOrEmpty(taxGroup))
                {
                    return false;
                }

                // Only the first character of the group text decides: "B" and "B27" both go to
                // TaxB. The match is case-sensitive, and any other character returns false without
                // touching Total.
                switch (taxGroup.ElementAt(0))
                {
                    case 'A':
                        TaxA += value.Value;
                        break;
                    case 'B':
                        TaxB += value.Value;
                        break;
                    case 'C':
                        TaxC += value.Value;
                        break;
                    case 'D':
                        TaxD += value.Value;
                        break;
                    case 'E':
                        TaxE += value.Value;
                        break;
                    default:
                        return false;
                }

                // Total grows only for values placed in a group, so it always equals TaxA through
                // TaxE added together.
                Total += value.Value;

                return true;
            }

        }
    }
}
