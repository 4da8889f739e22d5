/*
 * Reports the running program's file version to the server with a PUT to the client-version
 * endpoint. The version is read from the AssemblyFileVersionAttribute of the executing assembly
 * and sent as JSON under sync_version with a bearer token. It uses its own HttpClient rather than
 * Setter.PostData, so the dry-run setting does not stop it.
 */
using MiviMex.Generics;
using MiviMex.Interfaces;
using MiviMex.Models;
using MiviMex.Models.ClientInformation;
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace MiviMex.Controllers
{
    using log4net;
    using System.Reflection;

    /// <summary>
    /// AttestOnline classes Version 1.0.1
    /// </summary>
    public class ClientVersionControllerV1 : Setter
    {
        private static string PUT_CLIENT_VERSION = "api/client-version";

        public async Task Put(string token, string uri)
        {
            using var client = new HttpClient
            {
                DefaultRequestHeaders =
                {
                    Authorization = new AuthenticationHeaderValue("Bearer", token ),
                }
            };
            using HttpResponseMessage resp = await client.PutAsync(new Uri(new Uri(uri), PUT_CLIENT_VERSION), new StringContent(JsonConvert.SerializeObject(new ClientVersionRequest() { SyncVersion = ((AssemblyFileVersionAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyFileVersionAttribute), false)).Version })));

            // A rejected update is only logged, while exceptions from the request itself propagate
            // to the caller.
            if (!resp.IsSuccessStatusCode)
            {
                logger.Debug("Could not update the client version");
            }
        }
    }
}
