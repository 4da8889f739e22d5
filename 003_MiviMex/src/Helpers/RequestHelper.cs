/*
 * Sends JSON by HTTP POST with a bearer token and returns the response body, turning failure
 * statuses into exceptions. RequestException carries the status code, body, target Uri and sent
 * JSON, so callers such as Setter.PostData can report them. Only 200 and 201 count as success. A
 * 401 becomes UnauthorizedAccessException and other statuses become RequestException, and all of
 * them are logged at error level before they leave.
 */
using log4net;
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;

namespace MiviMex.Helpers
{
    /// <summary>
    /// Not every throw fills these properties: the 500 case sets none of them, and the fallback
    /// case leaves RequestData null.
    /// </summary>
    public class RequestException : Exception
    {
        public RequestException() : base() { }
        public RequestException(string message) : base(message) { }
        public RequestException(string message, Exception innerException) : base(message, innerException) { }
        public HttpStatusCode Code { get; set; }
        public string Response { get; set; }
        public Uri Uri { get; set; }
        public string RequestData { get; set; }
    }

    public class RequestHelper
    {
        private static readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Post json data to specified URI
        /// </summary>
        /// <param name="uri">URI to send data to</param>
        /// <param name="data">Json data to be sent</param>
        /// <param name="token">Bearer token</param>
        /// <returns>response data</returns>
        internal static async Task<string> PostData(Uri uri, string data, string token)
        {
            try
            {
                var starttime = DateTime.Now;
                // This sets the TLS version for the whole process, not just this client, and
                // replaces any earlier setting.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                // A new client is made per call and disposed with it.
                using var httpclient = new HttpClient();
                // BaseAddress is set, but the request below uses the absolute uri, so BaseAddress
                // plays no part in routing.
                httpclient.BaseAddress = uri;
                httpclient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
                httpclient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, uri);
                request.Content = new StringContent(data, Encoding.UTF8, "application/json");
                using (HttpResponseMessage response = await httpclient.SendAsync(request).ConfigureAwait(false))
                {
                    // The body is read before the status check so that failures can carry it in
                    // the exception.
                    var responseData = await response.Content.ReadAsStringAsync();
                    // Any other 2xx status, such as 204 No Content, is not treated as success and
                    // ends in the fallback throw below.
                    if (response.StatusCode != HttpStatusCode.Created && response.StatusCode != HttpStatusCode.OK)
                    {
                        if (response.StatusCode == HttpStatusCode.BadRequest)
                        {
                            throw new RequestException("An update request failed due to a bad request") { Code = response.StatusCode, Response = responseData, Uri = uri, RequestData = data };
                        }
                        if (response.StatusCode == HttpStatusCode.Conflict)
                        {
                            throw new RequestException("An update request failed due to conflict") { Code = response.StatusCode, Response = responseData, Uri = uri, RequestData = data };
                        }
                        if (response.StatusCode == HttpStatusCode.Unauthorized)
                        {
                            // Setter.PostData rethrows this type unchanged, unlike
                            // RequestException.
                            throw new UnauthorizedAccessException("Unauthorized");
                        }
                        if (response.StatusCode == HttpStatusCode.InternalServerError)
                        {
                            throw new RequestException("InternalServerError");
                        }
                        logger.Debug(responseData);
                        // A 404, for example, lands here: the body is logged, and the exception is
                        // thrown with Code 404 and the body as Response.
                        throw new RequestException("A create request failed") { Code = response.StatusCode, Response = responseData, Uri = uri };
                    }
                    else
                    {
                        var endtime = DateTime.Now;
                        logger.DebugFormat("POST successful for {0:s} took {1}", uri.PathAndQuery, (endtime - starttime).ToString());
                        logger.DebugFormat("Result was\n{0}", responseData);
                        return responseData;
                    }
                }
            }
            catch (RequestException re)
            {
                // Both catches log at error level and rethrow the original exception.
                logger.Error("RequestData:" + re.Message, re);
                throw;
            }
            catch (Exception e)
            {
                logger.Error("RequestData:" + e.Message, e);
                throw;
            }
        }
    }
}
