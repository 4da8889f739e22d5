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
            var httpClient = new HttpClient
            {
                DefaultRequestHeaders =
                {
                    Authorization = new AuthenticationHeaderValue("Bearer", token)
                }
            };

            HttpResponseMessage response = await httpClient.GetAsync(new Uri(new Uri(uri), "api/latest-client-version")).ConfigureAwait(false);
            if(!response.IsSuccessStatusCode)
                throw new Exception("Could not fetch latest version");
            return JsonConvert.DeserializeObject<LatestClientVersionResponse>(await response.Content.ReadAsStringAsync());
        }

        public async Task<System.IO.Stream> DownloadFile(string uri)
        {
            var httpClient = new HttpClient();
            HttpResponseMessage response = await httpClient.GetAsync(new Uri(uri)).ConfigureAwait(false);
            if (response.StatusCode == HttpStatusCode.OK)
                return await response.Content.ReadAsStreamAsync().ConfigureAwait(false);
            return null;
        }
    }
}
