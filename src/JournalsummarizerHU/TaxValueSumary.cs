/*
 * Sums receipt totals and five group values taken from any ITaxValues source, and counts how many
 * sources were added. The constructor sets every figure to zero, and Add adds the source's Total
 * and TaxA to TaxE onto the matching properties. The setters are private, so after construction
 * Add is the only way these figures change. Each property carries a DisplayTranslationName key
 * used for its display label.
 */
using Telbetec.Translations;

namespace Telbetec.JournalsummarizerHU
{
    /// <summary>
    /// Az naplófájlból származó nyugták ÁFA adatainak összegzése egy adott napra.
    /// </summary>
    class TaxValueSumary : ITaxValues
    {
        /// <summary>
        /// A day alapján feltöltött nyugták számát szolgáltatja.
        /// </summary>
        [DisplayTranslationName("Count")]
        public int Count { get; private set; }

        /// <summary>
        /// A nyugták fizetési értékét szolgáltatja.
        /// </summary>
        [DisplayTranslationName("TotalValue")]
        public decimal Total { get; private set; }

        /// <summary>
        /// A TaxA ÁFA csoport eladási értékét szolgáltatja.
        /// </summary>
        [DisplayTranslationName("TaxA_Value")]
        public decimal TaxA { get; private set; }

        /// <summary>
        /// A TaxB ÁFA csoport eladási értékét szolgáltatja.
        /// </summary>
        [DisplayTranslationName("TaxB_Value")]
        public decimal TaxB { get; private set; }

        /// <summary>
        /// A TaxC ÁFA csoport eladási értékét szolgáltatja.
        /// </summary>
        [DisplayTranslationName("TaxC_Value")]
        public decimal TaxC { get; private set; }

        /// <summary>
        /// A TaxD ÁFA csoport eladási értékét szolgáltatja.
        /// </summary>
        [DisplayTranslationName("TaxD_Value")]
        public decimal TaxD { get; private set; }

        /// <summary>
        /// A TaxE ÁFA csoport eladási értékét szolgáltatja.
        /// </summary>
        [DisplayTranslationName("TaxE_Value")]
        public decimal TaxE { get; private set; }

        /// <summary>
        /// Az osztály példányosítása.
        /// </summary>
        public TaxValueSumary()
        {
            Count = 0;
            Total = decimal.Zero;
            TaxA = decimal.Zero;
            TaxB = decimal.Zero;
            TaxC = decimal.Zero;
            TaxD = decimal.Zero;
            TaxE = decimal.Zero;
        }

        /// <summary>
        /// Adatok hozzáadása egy ÁFA csoporthoz.
        /// </summary>
        /// <param name="data">A hozzáadandó ÁFA csoport értékei.</param>
        /// <returns>
        /// Sikeres hozzáadási művelet esetén TRUE, egyébként FALSE.
        /// </returns>
        public bool Add(ITaxValues data)
        {
            // A null source is refused and leaves every figure, Count included, unchanged.
            if (data == null)
            {
                return false;
            }
            Total += data.Total;

            TaxA += data.TaxA;
            TaxB += data.TaxB;
            TaxC += data.TaxC;
            TaxD += data.TaxD;
            TaxE += data.TaxE;

            // Count grows by one for each accepted source, whatever that source holds. MonthSumary
            // adds one DaySum per day, so there Count counts days, not receipts.
            Count++;
            return true;
        }
    }
}
