namespace MiviMex.Interfaces
{
    /// <summary>
    /// Interface för CertifiersRequest
    /// </summary>
    public interface ICertifiersRequestV1
    {
        /// <summary>
        /// Attestuppsättningen som kopplats till fakturan innan den certifierades
        /// </summary>
        string Attest { get; set; }
        /// <summary>
        /// Valfri tagg att skicka med, exempelvis GUID eller kundnummer för enklare spårning.
        /// </summary>
        string Tag { get; set; }
    }
}
