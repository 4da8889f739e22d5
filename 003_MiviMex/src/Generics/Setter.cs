/*
 * Base class for the controllers that gives them shared loggers and PostData, which every request
 * model's JSON passes through. PostData serializes the model and writes it to the serialize log.
 * It then either sends it with RequestHelper or, in dry-run mode, throws DryRunException. Failures
 * are logged and rethrown, and request errors are turned into a plain Exception.
 */
using MiviMex.Exceptions;
using MiviMex.Helpers;
using MiviMex.Interfaces;
using log4net;
using Newtonsoft.Json.Linq;
using System;
using System.Diagnostics;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace MiviMex.Generics
{
    public class Setter
    {
        public static readonly ILog loggerserialize = log4net.LogManager.GetLogger(Defs.SERIALIZELOGNAME);
        public static readonly ILog logger = log4net.LogManager.GetLogger(Defs.LOGNAME);

        /// <summary>
        /// Method to post a serialized request object
        /// </summary>
        /// <typeparam name="T">Request object</typeparam>
        /// <param name="uri"></param>
        /// <param name="t"></param>
        /// <param name="token"></param>
        /// <returns>Response json</returns>
        internal async Task<string> PostData<T>(Uri uri, T t, string token) where T : IConvertJson<T>
        {
            try
            {
                string js = t.ToJson();
                js.Serialize(string.Format("Request for type {0}", t.GetType().FullName));
                // The DryRun setting is read on every call, so a change takes effect on the next
                // post.
                if (!Properties.Settings.Default.DryRun)
                {
                    var data = await RequestHelper.PostData(uri, js, token);

                    data.Serialize(string.Format("Response for type {0}", t.GetType().FullName));

                    return data;
                }
                else
                {
                    logger.Info("Dryrun, skickar inte någon data");
                    // This exception also reaches the general catch below, which logs it again and
                    // rethrows it unchanged.
                    throw new DryRunException();
                }
            }
            catch (UnauthorizedAccessException e)
            {
                logger.Debug("Unauthorized", e);
                throw;
            }
            catch (RequestException e)
            {
                logger.Debug("Request failed", e);
                // The new exception keeps only the response body and drops the status code, Uri
                // and inner exception. A RequestException without a body gives just "Fel: ".
                throw new Exception("Fel: " + e.Response);
            }
            catch (Exception e)
            {
                logger.Debug("Unable to Post Data", e);
                throw;
            }
        }
    }
}
