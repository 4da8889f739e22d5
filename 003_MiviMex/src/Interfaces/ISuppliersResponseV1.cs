namespace MiviMex.Interfaces
{
    /// <summary>
    /// Interface för SuppliersResponse
    /// </summary>
    public interface ISuppliersResponseV1
    {
    }
}
