namespace MiviMex.Interfaces
{
    /// <summary>
    /// Interface för ProfitCentreRequest
    /// </summary>
    public interface IProfitCentreRequestV1
    {
        /// <summary>
        /// Resultatenhetens nummer
        /// </summary>
        string Number { get; set; }
        /// <summary>
        /// Resultenhetens namn
        /// </summary>
        string Name { get; set; }
        /// <summary>
        /// Numeriskt bokföringsår där resultatenheten gäller.
        /// </summary>
        string YearId { get; set; }

    }
}
