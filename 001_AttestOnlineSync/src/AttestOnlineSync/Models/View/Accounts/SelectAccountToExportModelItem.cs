/*
 * One selectable account row for the export choice, with DisplayName attributes giving the column
 * headers; Selected starts false.
 */
using System.ComponentModel;
using AttestOnlineSync.Helpers;
using AttestOnlineSync.Models.ODBC;

namespace AttestOnlineSync.Models.View.Accounts
{
    /// <summary>
    /// Ett konto att välja för export
    /// </summary>
    public class SelectAccountToExportModelItem
    {
        [DisplayName("Vald")]
        public bool Selected { get; set; }

        [DisplayName("Konto")]
        public int? AccountNumber { get; set; }

        [DisplayName("Benämning")]
        public string Name { get; set; }

        [DisplayName("Bokföringsår")]
        public string YearId { get; set; }

        internal static SelectAccountToExportModelItem CreateFrom(ODBCAccountsModel x)
        {
            // konto is converted with TryParseNullable, hence the nullable AccountNumber; name and
            // booking year are copied as they are.
            return new SelectAccountToExportModelItem { AccountNumber = x.konto.TryParseNullable(), Name = x.txt, YearId = x.aar_id };
        }
    }
}
