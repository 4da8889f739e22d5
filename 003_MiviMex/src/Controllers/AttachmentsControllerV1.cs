/*
 * Uploads attachment rows in batches and also calls the signed-upload endpoints. The Post that
 * takes a request model splits the rows with SplitIntoBatches, sends each batch in turn through
 * Setter.PostData, and merges the parsed responses into one. The overload that takes
 * S3ObjectUploadRequest items fetches signed upload entries. Attach sends
 * S3ObjectUploadItemResponse items, which is the type that overload returns, to the attach
 * endpoint. These two calls build their own HttpClient with a bearer token instead of using
 * PostData, so the dry-run setting and request logging do not apply to them, and a failure status
 * gives an empty result rather than an exception.
 */
using MiviMex.Exceptions;
using MiviMex.Generics;
using MiviMex.Interfaces;
using MiviMex.Models;
using MiviMex.Models.S3;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace MiviMex.Controllers
{
    /// <summary>
    /// AttestOnline classes Version 1.0.1
    /// </summary>
    public class AttachmentsControllerV1 : Setter, IController<AttachmentsResponseModelV1, AttachmentsRequestModelV1>
    {
        private static string POST_URI = "api/attachments";

        private static string GET_SIGNED_UPLOAD_URL = "api/get-signed-upload-url";
        private static string ATTACH_SIGNED_UPLOAD_TO_INVOICE = "api/attach-signed-upload-to-invoice";

        /// <summary>
        /// Items per batch for Post; null falls back to the AttachmentsBatchSize setting, and zero
        /// or less sends everything in one request.
        /// </summary>
        public int? BatchSize { get; set; }

        public async Task<AttachmentsResponseModelV1> Post(AttachmentsRequestModelV1 att, string token, string uri)
        {
            try
            {
                if (att == null || att.Data.Count == 0) { throw new NoDataException(); }

                var requests = SplitIntoBatches(att, BatchSize);

                var models = new List<AttachmentsResponseModelV1>();
                // Batches go out one at a time in order; if one fails, the loop stops and
                // rethrows, and the batches before it have already been sent.
                for (var i = 0; i < requests.Length; i++)
                {
                    try
                    {
                        var request = requests[i];
                        var j = await PostData(new Uri(new Uri(uri), POST_URI), request, token);

                        var resp = new AttachmentsResponseModelV1();
                        var model = resp.FromJson(j);

                        models.Add(model);
                    }
                    catch (Exception e)
                    {
                        // The logged request number is zero-based.
                        logger.Debug(string.Format("Unable to process request #{0} of {1}. Aborting. You need to send the attachments manually.", i, requests.Length), e);
                        throw;
                    }
                }

                // Merges the rows from every batch into one response, in batch order.
                var result = new AttachmentsResponseModelV1()
                {
                    Data = models.SelectMany(x => x.Data).ToList()
                };
                return result;
            }
            catch (DryRunException)
            {
                logger.Debug("DryRun, not posting data");
                throw;
            }
            catch (Exception e)
            {
                logger.Debug("Unable to post attachments data", e);
                throw;
            }
        }

        public async Task<AttachmentsResponseModelV1> Attach(List<S3ObjectUploadItemResponse> att, string token, string uri)
        {
            using var client = new HttpClient
            {
                DefaultRequestHeaders =
                {
                    Authorization = new AuthenticationHeaderValue("Bearer", token ),
                }
            };
            using HttpResponseMessage resp = await client.PostAsync(new Uri(new Uri(uri), ATTACH_SIGNED_UPLOAD_TO_INVOICE), new StringContent(JsonConvert.SerializeObject(att)));
            if (resp.IsSuccessStatusCode)
                return JsonConvert.DeserializeObject<AttachmentsResponseModelV1>(await resp.Content.ReadAsStringAsync());
            // A failure status is not thrown; the caller gets a freshly constructed response that
            // holds nothing from the server.
            return new AttachmentsResponseModelV1();
        }

        /// <summary>
        /// Groups the rows by index divided by numbatches, so numbatches is the number of rows per
        /// request, not the number of requests. With five rows and numbatches 2, indexes 0–1, 2–3
        /// and 4 form three requests of 2, 2 and 1 rows, in their original order.
        /// </summary>
        public static AttachmentsRequestModelV1[] SplitIntoBatches(AttachmentsRequestModelV1 req, int? numbatches = null)
        {
            numbatches = numbatches != null ? numbatches : Properties.Settings.Default.AttachmentsBatchSize;
            if (numbatches.GetValueOrDefault(0) <= 0)
            {
                //Om satt till 0 lämnar vi arrayen som den är
                return new[] { req };
            }

            var result = req
                .Data
                .Select((x, i) => new { Index = i, Value = x })
                .GroupBy(x => numbatches != null ? x.Index / numbatches : null)
                .Select(x => x.Select(v => v.Value).ToArray())
                .Select(x => new AttachmentsRequestModelV1
                {
                    Data = x.ToList()
                })
                .ToArray();
            return result;
        }

        public async Task<List<S3ObjectUploadItemResponse>> Post(List<S3ObjectUploadRequest> req, string token, string uri)
        {
            using var client = new HttpClient
            {
                DefaultRequestHeaders =
                {
                    Authorization = new AuthenticationHeaderValue("Bearer", token ),
                }
            };
            using HttpResponseMessage resp = await client.PostAsync(new Uri(new Uri(uri), GET_SIGNED_UPLOAD_URL), new StringContent(JsonConvert.SerializeObject(req)));

            if (resp.IsSuccessStatusCode)
                return JsonConvert.DeserializeObject<List<S3ObjectUploadItemResponse>>(await resp.Content.ReadAsStringAsync());
            // A failure status returns an empty list instead of throwing.
            return new List<S3ObjectUploadItemResponse>();
        }
    }
}
