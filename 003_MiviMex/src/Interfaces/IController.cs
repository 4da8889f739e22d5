using System.Threading.Tasks;

namespace MiviMex.Interfaces
{
    /// <summary>
    /// Inteface för controllers
    /// </summary>
    interface IController<T,U>
    {
        /// <summary>
        /// Sends t to the service at url using token, and returns the parsed reply.
        /// </summary>
        Task<T> Post(U t, string token, string url);
    }
}
