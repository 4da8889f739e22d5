namespace MiviMex.Interfaces
{
    /// <summary>
    /// Interface för AccountsRequest
    /// </summary>
    public interface IAccountsRequestV1
    {
        /// <summary>
        /// Kontonummer
        /// </summary>
         string Number { get; set; }
        /// <summary>
        /// Kontonamn
        /// </summary>
         string Name { get; set; }
        /// <summary>
        /// Är kontot aktivt?
        /// </summary>
         bool Active { get; set; }
        /// <summary>
        /// Kontot måste ha projektkonto
        /// </summary>
         bool ProjectRequired { get; set; }
        /// <summary>
        /// Projektkonto är valfritt
        /// </summary>
         bool ProjectOptional { get; set; }
        /// <summary>
        /// Kontot måste ha resultatenhet
        /// </summary>
         bool ProfitCentreRequired { get; set; }
        /// <summary>
        /// Resultatenhet är valfri
        /// </summary>
         bool ProfitCentreOptional { get; set; }
    }
}
