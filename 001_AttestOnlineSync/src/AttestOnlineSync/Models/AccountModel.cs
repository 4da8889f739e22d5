/*
 * Maps one account row read over ODBC into an account model, and that model into the version-1
 * account request sent to the service. CreateFrom parses the text fields it needs and copies the
 * rest. ConvertToAOL then builds the request from the model's properties.
 */
using MiviMex.Models;
using AttestOnlineSync.Models.ODBC;

namespace AttestOnlineSync.Models
{
    public class AccountModel
    {
        public bool? Selected { get; set; }
        public string AccountNumber { get; set; }
        public string Name { get; set; }
        public bool Active { get; set; }
        public int? Year { get; set; }
        public string AccountType { get; set; }
        public string YearId { get; private set; }
        public bool ProjectRequired { get; private set; }
        public bool ProjectOptional { get; private set; }
        public bool ProfitCentreRequired { get; private set; }
        public bool ProfitCentreOptional { get; private set; }

        internal static AccountModel CreateFrom(ODBCAccountsModel x)
        {
            var accountModel = new AccountModel();
            accountModel.AccountNumber = x.konto;
            // The source holds an inactive flag, so it is inverted: "True" gives Active false.
            // Text that bool.TryParse rejects, such as "1" or empty, leaves Active at its default
            // of false.
            if (bool.TryParse(x.ej_aktivt, out var inactive))
            {
                accountModel.Active = !inactive;
            }
            accountModel.Name = x.txt;
            // Year stays null when the year text is not a whole number.
            if(int.TryParse(x.ar ,out var year))
            {
                accountModel.Year = year;
            }
            accountModel.AccountType = x.ktyp;
            accountModel.YearId = x.aar_id;
            accountModel.ProjectRequired = x.ProjectRequired;
            accountModel.ProjectOptional = x.ProjectOptional;
            accountModel.ProfitCentreRequired = x.ProfitCentreRequired;
            accountModel.ProfitCentreOptional = x.ProfitCentreOptional;
            return accountModel;
        }

        internal AccountRequestModelV1 ConvertToAOL()
        {
            // The request gets only the name, number, active flag and the four project and
            // profit-centre flags; Year, AccountType and YearId are not passed on.
            return new AccountRequestModelV1()
            {
                Active = Active,
                Name = Name,
                Number = AccountNumber.ToString(),
                ProfitCentreOptional = ProfitCentreOptional,
                ProfitCentreRequired = ProfitCentreRequired,
                ProjectRequired = ProjectRequired,
                ProjectOptional = ProjectOptional
            };
        }
    }
}
