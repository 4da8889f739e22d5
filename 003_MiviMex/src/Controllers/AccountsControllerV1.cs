/*
 * Sends account rows to the server's accounts endpoint through the shared PostData in Setter and
 * turns the returned JSON into an AccountsResponseModelV1. Null or empty input stops before any
 * request with NoDataException, and every exception is logged and rethrown unchanged.
 */
using MiviMex.Exceptions;
using MiviMex.Generics;
using MiviMex.Interfaces;
using MiviMex.Models;
using Newtonsoft.Json.Linq;
using System;
using System.Threading.Tasks;

namespace MiviMex.Controllers
{
    using log4net;

    /// <summary>
    /// AttestOnline classes Version 1.0.1
    /// </summary>
    public class AccountsControllerV1 : Setter, IController<AccountsResponseModelV1, AccountsRequestModelV1>
    {
        private static string POST_URI = "api/accounts";

        public async Task<AccountsResponseModelV1> Post(AccountsRequestModelV1 c, string token, string uri)
        {
            try
            {
                if (c == null || c.Data.Count == 0) { throw new NoDataException(); }

                // The relative path is resolved against the base address, so a base path without a
                // trailing slash loses its last segment.
                var data = await PostData(new Uri(new Uri(uri), POST_URI), c, token);
                var resp = new AccountsResponseModelV1();
                return resp.FromJson(data);
            }
            catch (DryRunException)
            {
                logger.Debug("DryRun, not posting data");
                throw;
            }
            catch (Exception e)
            {
                logger.Debug("Unable to post accounts data", e);
                throw;
            }
        }
    }
}
