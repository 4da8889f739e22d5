/*
 * Posts supplier invoice items to the api/invoices endpoint in batches of ten and returns one
 * response whose Data joins every batch's parsed reply in order. Post refuses a null or empty
 * request with NoDataException and lets SplitRequestByRows slice the items. Each slice is awaited
 * through the inherited PostData before the next is sent. Errors are logged at debug level with
 * the failing batch index and rethrown, and a DryRunException gets its own log line before being
 * rethrown.
 */
using MiviMex.Exceptions;
using MiviMex.Generics;
using MiviMex.Interfaces;
using MiviMex.Models;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace MiviMex.Controllers
{
    /// <summary>
    /// Controller för PostInvoices
    /// </summary>
    public class SupplierInvoiceControllerV1 : Setter
    {
        private static string POST_URI = "api/invoices";

        /// <summary>
        /// Huvudmetod för att posta fakturor till ZentaRia
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public async Task<SupplierInvoiceResponseModelV1> Post(SupplierInvoicesRequestModelV1 req, string token, string uri)
        {
            try
            {
                if (req == null || req.Data.Count == 0)
                {
                    throw new NoDataException();
                }

                var requests = SplitRequestByRows(req);
                var models = new List<SupplierInvoiceResponseModelV1>();

                for (var i = 0; i < requests.Count; i++)
                {
                    try
                    {
                        var request = requests[i];
                        var x = await PostData<SupplierInvoicesRequestModelV1>(new Uri(new Uri(uri),POST_URI), request, token);
                        var model = new SupplierInvoiceResponseModelV1().FromJson(x);

                        models.Add(model);
                    }
                    catch (Exception ex)
                    {
                        // i is zero-based, so a failure in the last of 3 batches is logged as #2
                        // of 3.
                        logger.Debug($"Unable to process request #{i} of {requests.Count}", ex);
                        throw;
                    }
                }

                var result = new SupplierInvoiceResponseModelV1() { Data = models.SelectMany(x => x.Data).ToList() };
                return result;

            }
            catch (DryRunException)
            {
                logger.Debug("DryRun not posting data");
                throw;
            }
            catch (Exception ex)
            {
                logger.Debug("Unable to post supplier invoice data", ex);
                throw;
            }
        }

        /// <summary>
        /// Delar upp supplierinvoicerequests i mindre requests
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public static List<SupplierInvoicesRequestModelV1> SplitRequestByRows(SupplierInvoicesRequestModelV1 req)
        {
            try
            {
                var rows = new List<List<ISupplierInvoicesRequestV1>>();
                var maxpost = 10;
                // With 25 items, (25 - 1) / 10 = 2, so i runs from 0 to 2 and Skip/Take yield 10,
                // 10 and 5 items. When called from Post, the null and empty check there keeps this
                // from running on no data.
                var maxlevel = (req.Data.Count - 1) / maxpost;
                for (var i = 0; i <= maxlevel; i++)
                {
                    rows.Add(req.Data.Skip(i * maxpost).Take(maxpost).ToList());
                }

                return rows.Select(x => new SupplierInvoicesRequestModelV1() { Data = x.ToList() }).ToList();
            }
            catch (Exception ex)
            {
                logger.Debug("Unable to split invoices into batches", ex);
                throw;
            }
        }


    }
}
