namespace MiviMex.Interfaces
{
    /// <summary>
    /// Interface för CertifiedRequest
    /// </summary>
    public interface ICertifiedRequestV1
    {
        /// <summary>
        /// Leverantörsfakturaradnr som ska markeras som certifierad
        /// </summary>
        int Loepnr { get; set; }
    }
}
