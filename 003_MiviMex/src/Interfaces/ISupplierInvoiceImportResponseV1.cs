namespace MiviMex.Interfaces
{
    /// <summary>
    /// Interface för SupplierInvoiceImportResponse
    /// </summary>
    public interface ISupplierInvoiceImportResponseV1
    {
        /// <summary>
        /// Raden i fakturan som tillhörande uppgift gäller, 0 = hela huvudraden
        /// </summary>
        int Loepnr { get; set; }
        /// <summary>
        /// Info om raden som inte kunde importeras
        /// </summary>
        string LocalRemark { get; set; }
        /// <summary>
        /// Eventuell tagg som skickats med
        /// </summary>
        string Tag { get; set; }
    }
}
