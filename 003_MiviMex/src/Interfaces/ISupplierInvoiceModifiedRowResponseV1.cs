namespace MiviMex.Interfaces
{
    /// <summary>
    /// Interface för SupplierInvoiceModifiedResponse  
    /// </summary>
    public interface ISupplierInvoiceModifiedRowResponseV1
    {
        /// <summary>
        /// Kontonr som gäller på raden
        /// </summary>
        string AccountCode { get; set; }
        /// <summary>
        /// Projektnr som gäller på raden
        /// </summary>
        string ProjectCode { get; set; }
        /// <summary>
        /// Resultatenhetsnr som gäller på raden
        /// </summary>
        string ProfitCentre { get; set; }
        /// <summary>
        /// Radnr i fakturan för raden
        /// </summary>
        long? VismaRowNr { get; }
        /// <summary>
        /// Text som gäller på raden
        /// </summary>
        string Text { get; set; }
    }
}
