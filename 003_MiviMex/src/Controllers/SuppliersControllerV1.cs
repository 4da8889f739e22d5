/*
 * Posts supplier records to the api/suppliers endpoint in batches sized by the
 * ExportSuppliersMaxSize setting, and returns one parsed response per batch rather than a merged
 * one. Post rejects a null or empty request with NoDataException, splits it, then awaits each
 * batch through the inherited PostData in turn. SplitRequestByRows builds batches with a counter
 * that resets whenever a batch fills. Failures are logged at debug level and rethrown.
 */
using MiviMex.Exceptions;
using MiviMex.Generics;
using MiviMex.Models;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace MiviMex.Controllers
{
    /// <summary>
    /// Controller för PostSuppliers
    /// </summary>
    public class SuppliersControllerV1 : Setter
    {
        private static string POST_URI = "api/suppliers";

        /// <summary>
        /// Huvudmetoden för PostSuppliers
        /// </summary>
        /// <param name="req"></param>
        /// <param name="token"></param>
        /// <param name="uri"></param>
        /// <returns></returns>
        public async Task<List<SuppliersResponseModelV1>> Post(SuppliersRequestModelV1 req, string token, string uri)
        {
            var response = new List<SuppliersResponseModelV1>();
            try
            {
                if (req == null || req.Data.Count == 0)
                {
                    throw new NoDataException();
                }

                // Passes the setting explicitly; SplitRequestByRows also falls back to this same
                // setting when it is given null.
                var reqs = SplitRequestByRows(req, Properties.Settings.Default.ExportSuppliersMaxSize);

                foreach (var r in reqs)
                {

                    var x = await PostData(new Uri(new Uri(uri), POST_URI), r, token);
                    var model = new SuppliersResponseModelV1().FromJson(x);

                    response.Add(model);
                }
            }
            catch (DryRunException)
            {
                logger.Debug("DryRun, not posting data");
                throw;
            }
            catch (Exception ex)
            {
                logger.Debug("Unable to post leverantörers data", ex);
                throw;
            }

            return response;
        }

        /// <summary>
        /// Huvudmetoden för att dela upp leverantörsrequest i flera mindre requests
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public static SuppliersRequestModelV1[] SplitRequestByRows(SuppliersRequestModelV1 req, int? numbatches = default)
        {
            try
            {
                var batches = numbatches ?? Properties.Settings.Default.ExportSuppliersMaxSize;

                // A size of 0 turns batching off, and the original request is returned unsplit as
                // the only batch.
                if (batches == 0)
                {
                    return new SuppliersRequestModelV1[] { req };
                }

                var count = 0;
                var resultlist = new List<SuppliersRequestModelV1[]>();
                var subrequest = new List<SuppliersRequestModelV1>();

                for (var i = 0; i < req.Data.Count; i++)
                {
                    var item = req.Data[i];
                    count = count + 1;

                    // When the counter passes the batch size, the full batch is stored, the
                    // counter is reset and i is stepped back so the same item starts the next
                    // batch. With size 2 and items a, b, c: a and b fill the batch, c makes count
                    // 3, [a, b] is stored, and c is then revisited into a new batch.
                    if (count <= batches)
                    {
                        subrequest.Add(item);
                    }
                    else
                    {
                        resultlist.Add(subrequest.ToArray());
                        count = 0;
                        i--;
                        subrequest = new List<SuppliersRequestModelV1>();
                    }
                    
                }

                if (subrequest != null)
                {
                    // Adds the last, possibly partial batch; with an empty Data list this yields a
                    // single empty batch.
                    resultlist.Add(subrequest.ToArray());
                }


                return resultlist.Select(x => new SuppliersRequestModelV1() { Data = x.ToList() }).ToArray();
            }
            catch (Exception ex)
            {
                logger.Debug("Unable to split invoices into batches", ex);
                throw;
            }
        }


    }
}
