namespace MiviMex.Interfaces
{
    /// <summary>
    /// Interface för CompanyResponse
    /// </summary>
    public interface ICompanyResponseV1
    {
    }
}
