/*
 * Sends profit-centre rows to the profit-center endpoint through the shared PostData and parses
 * the reply into a ProfitCentresResponseModelV1. A missing request, or one with zero Data rows,
 * throws NoDataException before any network traffic.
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
    public class ProfitCentreControllerV1 : Setter, IController<ProfitCentresResponseModelV1, ProfitCentresRequestModelV1>
    {
        private static string POST_URI = "api/profit-center";

        public async Task<ProfitCentresResponseModelV1> Post(ProfitCentresRequestModelV1 c, string token, string uri)
        {
            try
            {
                if (c == null || c.Data.Count == 0) { throw new NoDataException(); }

                // When the dry-run setting is on, PostData throws DryRunException here, and the
                // first catch logs it and rethrows it.
                var data = await PostData(new Uri(new Uri(uri), POST_URI), c, token);
                var resp = new ProfitCentresResponseModelV1();
                return resp.FromJson(data);
            }
            catch (DryRunException)
            {
                logger.Debug("DryRun, not posting data");
                throw;
            }
            catch (Exception e)
            {
                logger.Debug("Unable to post profit centre data", e);
                throw;
            }
        }
    }
}
