/*
 * Request body for the client-version update, sent as sync_version.
 */
using Newtonsoft.Json;

namespace MiviMex.Models.ClientInformation
{
    public class ClientVersionRequest
    {
        [JsonProperty("sync_version")]
        public string SyncVersion { get; set; }
    }
}
