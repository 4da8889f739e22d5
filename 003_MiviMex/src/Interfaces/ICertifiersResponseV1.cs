namespace MiviMex.Interfaces
{
    /// <summary>
    /// Interface för CertifiersResponse
    /// </summary>
    public interface ICertifiersResponseV1
    {
        /// <summary>
        /// Attestuppsättning som ska kopplas till den inkomna fakturan (använd inte åäö i namnet)
        /// </summary>
        string Attest { get; set; }
        /// <summary>
        /// 0 – OK, 1 - Finns ingen leverantörsfaktura med det loepnr som returnerades i certifierade begäran
        /// </summary>
        int Result { get; set; }
        /// <summary>
        /// Beskrivande text om resultatet (”Ok” om OK).
        /// </summary>
        string ResultText { get; set; }
        /// <summary>
        /// Tagg som angavs i begäran
        /// </summary>
        string Tag { get; set; }
    }
}
