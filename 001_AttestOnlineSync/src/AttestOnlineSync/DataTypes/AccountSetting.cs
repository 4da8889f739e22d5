/*
 * Plain data holder pairing an optional account number with a year id.
 */
namespace AttestOnlineSync.DataTypes
{
    public class AccountSetting
    {
        public int? Number { get; set; }
        public string YearId { get; set; }
    }
}
