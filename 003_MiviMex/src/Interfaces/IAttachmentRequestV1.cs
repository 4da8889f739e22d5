namespace MiviMex.Interfaces
{
    /// <summary>
    /// Interface för AttachmentRequest
    /// </summary>
    public interface IAttachmentRequestV1
    {
        /// <summary>
        /// Data i strängformat som är UTF8-encodad och BASE64-encodad.
        /// </summary>
        string Data { get; set; }
        /// <summary>
        /// Kopplat till fakturaradnr
        /// </summary>
        int Loepnr { get; set; }
        /// <summary>
        /// Bilagetyp
        /// </summary>
        int Typ { get; set; }
        /// <summary>
        /// Filnamnet på systemet där bilagan kommer från.
        /// </summary>
        string Filnamn { get; set; }
        /// <summary>
        /// Valfri tagg att skicka med, exempelvis GUID eller kundnummer för enklare spårning.
        /// </summary>
        string Tag { get; set; }

    }
}
