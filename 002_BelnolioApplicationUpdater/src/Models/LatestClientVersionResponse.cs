/*
 * JSON reply from the update server, mapped from the "version" and "downloadUrl" keys to the
 * properties.
 */
using System;
using Newtonsoft.Json;

namespace Belnolio.ApplicationUpdater.Models
{
    public class LatestClientVersionResponse
    {
        [JsonProperty("version")]
        public string Version { get; set; }
        [JsonProperty("downloadUrl")]
        public string DownloadUrl { get; set; }
    }
}
