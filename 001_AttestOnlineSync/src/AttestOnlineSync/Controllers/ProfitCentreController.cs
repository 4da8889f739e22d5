using AttestOnlineSync.Models;
using AttestOnlineSync.Models.ODBC;
using BELNOLIO.Logging;
using System;
using System.Linq;

namespace AttestOnlineSync.Controllers
{
    public class ProfitCentreController
    {
        /// <summary>
        /// Reads every profit centre of the profile from Visma and converts each to a
        /// ProfitCentreModel, keeping their order. Errors are logged in Swedish and rethrown
        /// unchanged to the caller.
        /// </summary>
        public static ProfitCentreModel[] GetAllProfitCentres(DataTypes.Profile p)
        {
            try
            {
                return VismaController.GetAllProfitCentres(p)
                    .Select(x => { return ProfitCentreModel.CreateFrom(x); })
                    .ToArray();
            }
            catch (Exception exc)
            {
                LogController.Instance.ItemError("Kunde inte hämta ut alla resultatenheter", exc);
                throw;
            }
        }
    }
}
