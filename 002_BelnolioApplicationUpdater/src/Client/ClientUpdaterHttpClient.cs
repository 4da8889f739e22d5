/*
 * Fetches the latest client version and its download URL from an update server as JSON with a
 * bearer token, and downloads a file into memory. Each call creates and disposes its own
 * HttpClient.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Belnolio.ApplicationUpdater.Models;
using Newtonsoft.Json;

namespace Belnolio.ApplicationUpdater.Client
{
    public class ClientUpdaterHttpClient
    {
        public async Task<LatestClientVersionResponse> GetLatestClientVersion(string uri, string token)
        {
            using var httpClient = new HttpClient
            {
                DefaultRequestHeaders =
                {
                    Authorization = new AuthenticationHeaderValue("Bearer", token)
                }
            };

            using HttpResponseMessage response = await httpClient.GetAsync(new Uri(new Uri(uri), "api/latest-client-version")).ConfigureAwait(false);
            if(!response.IsSuccessStatusCode)
                throw new Exception("Could not fetch latest version");
            return JsonConvert.DeserializeObject<LatestClientVersionResponse>(await response.Content.ReadAsStringAsync());
        }

        public async Task<System.IO.Stream> DownloadFile(string uri)
        {
            using var httpClient = new HttpClient();
            using HttpResponseMessage response = await httpClient.GetAsync(new Uri(uri)).ConfigureAwait(false);
            // The bytes are copied out, since the content's own stream closes with the response.
            if (response.StatusCode == HttpStatusCode.OK)
                return new System.IO.MemoryStream(await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false));
            // Reached for any status but 200, including other success codes, so callers must
            // handle null.
            return null;
        }
    }
}
