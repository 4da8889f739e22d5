/*
 * Booking-year payloads: a request carrying years with optional period start and end dates, and a
 * response that, like the accounts response, reports only whether the reply's status was SUCCESS.
 */
using MiviMex.Interfaces;
using MiviMex.Json;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MiviMex.Models
{
    public class BookingYearsResponseModelV1 : Response<BookingYearResponseModelV1, BookingYearsResponseModelV1>
    {
        public bool Success { get; set; }

        public BookingYearsResponseModelV1() : base()
        {
            Data = new List<BookingYearResponseModelV1>();
        }

        /// <summary>
        /// Reads only the top-level status and matches it regardless of case; Data of the returned
        /// instance stays empty, and errors are logged at Debug and rethrown.
        /// </summary>
        public override BookingYearsResponseModelV1 FromJson(string s)
        {
            try
            {
                var restResponse = new BookingYearsResponseModelV1();
                restResponse.Success = false;

                var result = JsonConvert.DeserializeAnonymousType(s, new { status = "" });

                if (result.status.ToUpper() == "SUCCESS")
                {
                    restResponse.Success = true;
                }
                return restResponse;
            }
            catch (System.Exception ex)
            {
                logger.Debug(string.Format("Unable to convert response from json: {0}. Data: {1}",
                GetType(), s), ex);
                throw;
            }
        }
    }

    /// <summary>
    /// Declares no properties.
    /// </summary>
    public class BookingYearResponseModelV1 : IBookingYearResponseV1
    {}

    public class BookingYearsRequestsModelV1 : Request<BookingYearRequestModelV1, BookingYearsRequestsModelV1>
    {
        public BookingYearsRequestsModelV1() : base()
        {            
            Data = new List<BookingYearRequestModelV1>();                
        }
        /// <summary>
        /// Declared again with the same name and the same LOGNAME as the base class logger; inside
        /// this class the name refers to this field.
        /// </summary>
        public static readonly log4net.ILog logger = log4net.LogManager.GetLogger(Defs.LOGNAME);
    }

    public class BookingYearRequestModelV1 : IBookingYearRequestV1
    {
        [JsonProperty("year")]
        public string Year { get; set; }

        /// <summary>
        /// Nullable, so a missing period date stays null; reading and writing both go through
        /// CustomDateTimeConverter.
        /// </summary>
        [JsonProperty("period_start")]
        [JsonConverter(typeof(CustomDateTimeConverter))]
        public DateTime? PeriodStart { get; set; }

        [JsonProperty("period_end")]
        [JsonConverter(typeof(CustomDateTimeConverter))]
        public DateTime? PeriodEnd { get; set; }
    }
}
