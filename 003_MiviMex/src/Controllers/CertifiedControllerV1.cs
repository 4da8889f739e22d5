/*
 * Sends certification request rows to the getCertified endpoint through Setter.PostData and
 * converts the JSON reply into a CertifiedResponsesModelV1. Null or empty input fails fast with
 * NoDataException.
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
    public class CertifiedControllerV1 : Setter, IController<CertifiedResponsesModelV1, CertifiedRequestsModelV1>
    {
        private static string POST_URI = "api/getCertified";

        public async Task<CertifiedResponsesModelV1> Post(CertifiedRequestsModelV1 cert, string token, string uri)
        {
            try
            {
                if (cert == null || cert.Data.Count == 0) { throw new NoDataException(); }

                // If the base address lacks a trailing slash, the relative path replaces its last
                // segment.
                var j = await PostData(new Uri(new Uri(uri), POST_URI), cert, token);

                var resp = new CertifiedResponsesModelV1();
                return resp.FromJson(j);
            }
            catch (DryRunException)
            {
                // This specific catch comes first, so a dry run is not logged here as a failure.
                logger.Debug("Dry run, not posting data");
                throw;
            }
            catch (Exception e)
            {
                logger.Debug("Unable to post Certified data", e);
                throw;
            }
        }
    }
}
