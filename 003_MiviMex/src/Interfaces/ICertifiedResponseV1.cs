namespace MiviMex.Interfaces
{
    /// <summary>
    /// Interface för CertifiedResponse
    /// </summary>
    public interface ICertifiedResponseV1
    {
        /// <summary>
        /// Leverantörsfakturaradnr som tagits emot från ZentaRia
        /// </summary>
        int Loepnr { get; set; }
        /// <summary>
        /// 0 – OK, 1 - Finns ingen post med postnr som finns i Leveransnoteringsraden
        /// </summary>
        int Result { get; set; }
        /// <summary>
        /// Beskrivande text om resultatet (”Ok” om OK)
        /// </summary>
        string ResultText { get; set; }
        /// <summary>
        /// Import details returned together with the certification result. Its Loepnr 0 refers to
        /// the whole head row.
        /// </summary>
        ISupplierInvoiceImportResponseV1 ImportData { get; set; }
    }
}
