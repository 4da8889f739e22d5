namespace MiviMex.Interfaces
{
    /// <summary>
    /// Interface för ProjectRequest
    /// </summary>
    public interface IProjectRequestV1
    {
        /// <summary>
        /// Ansvarig för projektet
        /// </summary>
        string Responsible { get; set; }
        /// <summary>
        /// Projektnr
        /// </summary>
        string Project { get; set; }
        /// <summary>
        /// Projektets namn
        /// </summary>
        string Name { get; set; }
        /// <summary>
        /// Projektets startdatum
        /// </summary>
        string Start { get; set; }
        /// <summary>
        /// Enddatum
        /// </summary>
        string End { get; set; }
        /// <summary>
        /// Avslutat
        /// </summary>
        string Ended { get; set; }
        /// <summary>
        /// Avslutat projekt
        /// </summary>
        string EndedX { get; set; }
    }
}
