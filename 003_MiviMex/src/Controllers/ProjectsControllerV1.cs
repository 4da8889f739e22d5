/*
 * Posts project records to the api/projects endpoint under a given base URL, at most 1000 per
 * request, and merges the replies into one response. Post rejects a null or empty request, lets
 * SplitRequestByRows cut the data into consecutive chunks, and sends each chunk in turn through
 * the inherited PostData with the token. It then parses each reply with FromJson and concatenates
 * the Data lists in batch order. Every failure is logged at debug level and rethrown.
 */
using MiviMex.Exceptions;
using MiviMex.Generics;
using MiviMex.Interfaces;
using MiviMex.Models;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace MiviMex.Controllers
{
    /// <summary>
    /// Controller för PostProjects
    /// </summary>
    public class ProjectsControllerV1 : Setter, IController<ProjectsResponseModelV1, ProjectsRequestModelV1>
    {
        /// <summary>
        /// Combined with the base URL through new Uri(base, relative), which replaces whatever
        /// follows the base's last slash, so the base needs a trailing slash to keep its own path.
        /// </summary>
        private static string POST_URI = "api/projects";

        /// <summary>
        /// Huvudmetod för PostProjects
        /// </summary>
        /// <param name="c"></param>
        /// <param name="token"></param>
        /// <param name="url"></param>
        /// <returns></returns>
        public async Task<ProjectsResponseModelV1> Post(ProjectsRequestModelV1 c, string token, string url)
        {
            try
            {
                if (c == null || c.Data.Count == 0)
                {
                    throw new NoDataException();
                }

                var requests = SplitRequestByRows(c);
                var models = new List<ProjectsResponseModelV1>();

                // Batches go out one at a time. If one fails, the earlier batches have already
                // been posted, and their parsed replies are dropped because the exception
                // propagates.
                for (var i = 0; i < requests.Count; i++)
                {
                    try
                    {
                        var request = requests[i];
                        var x = await PostData<ProjectsRequestModelV1>(new Uri(new Uri(url), POST_URI), request, token);
                        var model = new ProjectsResponseModelV1().FromJson(x);

                        models.Add(model);
                    }
                    catch (Exception ex)
                    {
                        logger.Debug($"Unable to process request #{i} of {requests.Count}", ex);
                        throw;
                    }
                }

                var result = new ProjectsResponseModelV1() { Data = models.SelectMany(x => x.Data).ToList() };
                return result;

            }
            catch (DryRunException)
            {
                logger.Debug("DryRun not posting data");
                throw;
            }
            catch (Exception ex)
            {
                logger.Debug("Unable to post projects data", ex);
                throw;
            }
        }

        /// <summary>
        /// Delar upp ProjectRequestModel i flera request med max 1000 poster i varje item för att underlätta hanteringen
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public static List<ProjectsRequestModelV1> SplitRequestByRows(ProjectsRequestModelV1 req)
        {
            try
            {
                var rows = new List<List<IProjectRequestV1>>();
                var maxpost = 1000;
                // Index of the last batch: 2500 rows give 2499 / 1000 = 2, so there are three
                // batches of 1000, 1000 and 500. An empty list gives -1 / 1000 = 0 in integer
                // division, which yields one empty batch.
                var maxlevel = (req.Data.Count - 1) / maxpost;
                for (var i = 0; i <= maxlevel; i++)
                {
                    rows.Add(req.Data.Skip(i * maxpost).Take(maxpost).ToList());
                }

                return rows.Select(x => new ProjectsRequestModelV1() { Data = x.ToList() }).ToList();
            }
            catch (Exception ex)
            {
                logger.Debug("Unable to split invoices into batches", ex);
                throw;
            }
        }
    }
}
