/*
 * Posts booking-year rows to the booking-year endpoint through Setter.PostData and parses the
 * reply into a BookingYearsResponseModelV1. A null request, or one with no Data rows, throws
 * NoDataException before any network call. Every failure is logged at debug level and rethrown.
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
    public class BookingYearControllerV1 : Setter, IController<BookingYearsResponseModelV1, BookingYearsRequestsModelV1>
    {
        private static string POST_URI = "api/booking-year";

        public async Task<BookingYearsResponseModelV1> Post(BookingYearsRequestsModelV1 c, string token, string uri)
        {
            try
            {
                if (c == null || c.Data.Count == 0) { throw new NoDataException(); }

                var data = await PostData(new Uri(new Uri(uri), POST_URI), c, token);
                var resp = new BookingYearsResponseModelV1();
                return resp.FromJson(data);
            }
            catch (DryRunException)
            {
                // A dry run is rethrown as its own type, so callers can tell a skipped post from a
                // failed one.
                logger.Debug("DryRun, not posting data");
                throw;
            }
            catch (Exception e)
            {
                logger.Debug("Unable to post booking year data", e);
                throw;
            }
        }
    }
}
