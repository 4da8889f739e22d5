namespace MiviMex.Interfaces
{
    /// <summary>
    /// Interface för SupplierInvoiceAccounts
    /// </summary>
    public interface ISupplierInvoiceAccountsV1
    {
        /// <summary>
        /// num20	Nej	Sökbegrepp
        /// </summary>
        string account { get; set; }

        /// <summary>
        /// char30	Nej	Namn
        /// </summary>
        string name { get; set; }
        /// <summary>
        /// Inaktivt konto
        /// </summary>
        bool inactive { get; set; }
    }
}
