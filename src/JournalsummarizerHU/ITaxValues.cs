/*
 * The receipt total and the five VAT group values A to E that TaxValueSumary.Add sums up. DaySum,
 * TaxValueSumary and ReceiptTaxSum provide them.
 */
namespace Telbetec.JournalsummarizerHU
{
    /// <summary>
    /// ÁFA csoportok értékeit szolgáltató felület.
    /// </summary>
    interface ITaxValues
    {
        /// <summary>
        /// A fizetési értéket szolgáltatja.
        /// </summary>
        decimal Total { get; }

        /// <summary>
        /// A TaxA ÁFA csoport eladási értékét szolgáltatja.
        /// </summary>
        decimal TaxA { get; }

        /// <summary>
        /// A TaxB ÁFA csoport eladási értékét szolgáltatja.
        /// </summary>
        decimal TaxB { get; }

        /// <summary>
        /// A TaxC ÁFA csoport eladási értékét szolgáltatja.
        /// </summary>
        decimal TaxC { get; }

        /// <summary>
        /// A TaxD ÁFA csoport eladási értékét szolgáltatja.
        /// </summary>
        decimal TaxD { get; }

        /// <summary>
        /// A TaxE ÁFA csoport eladási értékét szolgáltatja.
        /// </summary>
        decimal TaxE { get; }
    }
}
