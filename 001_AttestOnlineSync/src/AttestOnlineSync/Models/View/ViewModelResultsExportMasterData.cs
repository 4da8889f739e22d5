using Enums.AOL;
using MiviMex.Models;

namespace AttestOnlineSync.Models.View
{
    /// <summary>
    /// Resultat av export av bokföringsår; NA tills ett svar har tagits emot
    /// </summary>
    public class ViewModelResultsExportBookingYear
    {
        public AOLBookingYearResponseResults Result { get; set; } = AOLBookingYearResponseResults.NA;

        internal static ViewModelResultsExportBookingYear CreateFrom(BookingYearsResponseModelV1 resp)
        {
            return new ViewModelResultsExportBookingYear() { Result = resp.Success ? AOLBookingYearResponseResults.OK : AOLBookingYearResponseResults.Failed };
        }
    }

    /// <summary>
    /// Resultat av export av konton; NA tills ett svar har tagits emot
    /// </summary>
    public class ViewModelResultsExportAccounts
    {
        public AOLAccountsResponseResults Result { get; set; } = AOLAccountsResponseResults.NA;

        internal static ViewModelResultsExportAccounts CreateFrom(AccountsResponseModelV1 resp)
        {
            return new ViewModelResultsExportAccounts() { Result = resp.Success ? AOLAccountsResponseResults.OK : AOLAccountsResponseResults.Failed };
        }
    }

    /// <summary>
    /// Resultat av export av resultatenheter; NA tills ett svar har tagits emot
    /// </summary>
    public class ViewModelResultsExportProfitCentres
    {
        public AOLProfitCentresResponseResults Result { get; set; } = AOLProfitCentresResponseResults.NA;

        internal static ViewModelResultsExportProfitCentres CreateFrom(ProfitCentresResponseModelV1 resp)
        {
            return new ViewModelResultsExportProfitCentres() { Result = resp.Success ? AOLProfitCentresResponseResults.OK : AOLProfitCentresResponseResults.Failed };
        }
    }
}
