/*
 * Turns a booking-year row read over ODBC into a model with parsed period dates, and turns that
 * model into the version-1 booking-year request.
 */
using MiviMex.Models;
using AttestOnlineSync.Models.ODBC;
using System;

namespace AttestOnlineSync.Models
{
    public class BookingYearModel
    {
        public string Year { get; set; }
        public DateTime? PeriodStart { get; set; }
        public DateTime? PeriodEnd { get; set; }
        internal static BookingYearModel CreateFrom(ODBCBookingYearModel x)
        {
            var yearModel = new BookingYearModel();
            yearModel.Year = x.aar_id;
            // DateTime.TryParse uses the current culture; start or end text it cannot read leaves
            // that bound null rather than failing the whole row.
            if(DateTime.TryParse(x.boerjan, out var compareDateStart))
            {
                yearModel.PeriodStart = compareDateStart;
            }
            if (DateTime.TryParse(x.slut, out var compareDateEnd))
            {
                yearModel.PeriodEnd = compareDateEnd;
            }
            return yearModel;
        }

        internal BookingYearRequestModelV1 ConvertToAOL()
        {
            return new BookingYearRequestModelV1()
            {
                Year = Year,
                PeriodStart = PeriodStart,
                PeriodEnd = PeriodEnd,
            };
        }
    }
}
