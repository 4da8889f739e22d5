using System.Collections.Generic;

namespace MiviMex.Interfaces
{
    /// <summary>
    /// Interface för ProjectsRequest
    /// </summary>
    public interface IProjectsRequestV1
    {
        /// <summary>
        /// Lista med data
        /// </summary>
        List<IProjectRequestV1> Data { get; set; }
    }
}
