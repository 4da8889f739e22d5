namespace MiviMex.Interfaces
{
    /// <summary>
    /// Interface för ProjectResponse
    /// </summary>
    public interface IProjectResponseV1
    {
        /// <summary>
        /// Projektnr
        /// </summary>
        string Project { get; set; }
        /// <summary>
        /// 0 – OK
        /// 1 - Projekt finns redan med det loepnr som skickades med.
        /// </summary>
        int Result { get; set; }
        /// <summary>
        /// Ok eller beskrivande om fel = Result
        /// </summary>
        string ResultText { get; set; }
        /// <summary>
        /// Evenuell tagg angiven i begäran.
        /// </summary>
        string Tag { get; set; }
    }
}
