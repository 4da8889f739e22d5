/*
 * Reads all booking years for a profile from Visma and converts each into a BookingYearModel. A
 * failure is logged with a Swedish message and rethrown, so callers still see the original
 * exception.
 */
using AttestOnlineSync.Models;
using AttestOnlineSync.Models.ODBC;
using BELNOLIO.Logging;
using System;
using System.Linq;

namespace AttestOnlineSync.Controllers
{
    public class BookingYearController
    {
        internal static BookingYearModel[] GetAllBookingYears(DataTypes.Profile p)
        {
            try
            {
                return VismaController.GetAllBookingYears(p)
                    .Select(x => { return BookingYearModel.CreateFrom(x); })
                    .ToArray();
            }
            catch (Exception exc)
            {
                LogController.Instance.ItemError("Kunde inte hämta bokföringsår", exc);
                throw;
            }
        }
    }
}
