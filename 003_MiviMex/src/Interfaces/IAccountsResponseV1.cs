namespace MiviMex.Interfaces
{
    /// <summary>
    /// Interface för AccountsResponse
    /// </summary>
    public interface IAccountsResponseV1
    {
    }
}
