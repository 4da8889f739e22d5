namespace MiviMex.Interfaces
{
    /// <summary>
    /// Interface för SupplierInvoicesResponse
    /// </summary>
    public interface ISupplierInvoicesResponseV1
    {
        /// <summary>
        /// Loepnr skickat på SupplierInvoicesHead
        /// </summary>
        int Loepnr { get; set; }
        /// <summary>
        /// resultatet som skickats tillbaka från ZentaRia
        /// </summary>
        string ResultText { get; set; }
        /// <summary>
        /// 0 för ok
        /// </summary>
        int Result { get; set; }
        /// <summary>
        /// Tagg som kan finnas med i svaret
        /// </summary>
        string Tag { get; set; }
    }
}
