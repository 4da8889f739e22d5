/*
 * Reads accounts from Visma through VismaController and converts them. One method returns every
 * account. The other returns only the accounts a profile has chosen, as AccountModel objects. Both
 * log a Swedish error message and rethrow, so callers still see the original exception.
 */
using AttestOnlineSync.Models;
using AttestOnlineSync.Models.ODBC;
using BELNOLIO.Logging;
using Enums.Visma;
using System;
using System.Linq;

namespace AttestOnlineSync.Controllers
{
    public class AccountsController
    {
        /// <summary>
        /// Returns the raw ODBC rows unconverted, using the ALL filter.
        /// </summary>
        public static ODBCAccountsModel[] GetAllAccounts(DataTypes.Profile p)
        {
            try
            {
                return VismaController.GetAccountsUsingFilter(p, VismaAccountFilters.ALL);
            }
            catch (Exception exc)
            {
                LogController.Instance.ItemError("Kunde inte hämta ut alla konton", exc);
                throw;
            }
        }

        /// <summary>
        /// Returns all chosen accounts
        /// </summary>
        public static AccountModel[] GetAccountsToExport(DataTypes.Profile p)
        {
            try
            {
                // Every account is fetched, then matched in memory against the profile's chosen
                // accounts. A match needs both year id and account number to be equal, ignoring
                // case. A profile account listed twice yields the Visma row twice, and a null year
                // id or account number throws inside the try.
                var accountsvisma = VismaController.GetAccountsUsingFilter(p, VismaAccountFilters.ALL);

                // chosen accounts for profile p
                var accounts = p.Accounts
                    .SelectMany(x => accountsvisma, (x, y) => new {x, y })
                    .Where(a => a.x.YearId.ToUpper() == a.y.aar_id.ToUpper() && a.x.Number.ToString().ToUpper() == a.y.konto.ToUpper())
                    .Select(a => a.y)
                    .ToArray();

                if (accounts == null)
                {
                    return null;
                }

                return accounts
                    .Select(x => { return AccountModel.CreateFrom(x); })
                    .ToArray();
            }
            catch (Exception exc)
            {
                LogController.Instance.ItemError("Kunde inte hämta valda konton", exc);
                throw;
            }
        }


    }
}
