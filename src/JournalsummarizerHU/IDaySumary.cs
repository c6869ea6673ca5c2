/*
 * One row of the daily totals and of the Z report list. A grid bound to a list of this interface
 * takes its columns from the members declared here, so each carries its DisplayTranslationName key.
 */
using Telbetec.Translations;

namespace Telbetec.JournalsummarizerHU
{
    /// <summary>
    /// Egy nap összesített értékeit szolgáltató felület.
    /// </summary>
    interface IDaySumary
    {
        /// <summary>
        /// A nap megjelenítendő leírását szolgáltatja.
        /// </summary>
        [DisplayTranslationName("Date")]
        string Day { get; }

        /// <summary>
        /// A nyugták fizetési értékét szolgáltatja.
        /// </summary>
        [DisplayTranslationName("TotalValue")]
        decimal Total { get; }

        /// <summary>
        /// A TaxA ÁFA csoport eladási értékét szolgáltatja.
        /// </summary>
        [DisplayTranslationName("TaxA_Value")]
        decimal TaxA { get; }

        /// <summary>
        /// A TaxB ÁFA csoport eladási értékét szolgáltatja.
        /// </summary>
        [DisplayTranslationName("TaxB_Value")]
        decimal TaxB { get; }

        /// <summary>
        /// A TaxC ÁFA csoport eladási értékét szolgáltatja.
        /// </summary>
        [DisplayTranslationName("TaxC_Value")]
        decimal TaxC { get; }

        /// <summary>
        /// A TaxD ÁFA csoport eladási értékét szolgáltatja.
        /// </summary>
        [DisplayTranslationName("TaxD_Value")]
        decimal TaxD { get; }

        /// <summary>
        /// A TaxE ÁFA csoport eladási értékét szolgáltatja.
        /// </summary>
        [DisplayTranslationName("TaxE_Value")]
        decimal TaxE { get; }
    }
}
