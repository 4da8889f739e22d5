namespace MiviMex.Interfaces
{
    /// <summary>
    /// Interface för CompanyRequest
    /// </summary>
    public interface ICompanyRequestV1
    {
    }
}
