/*
 * Extension helpers for reading rows: GetVal returns a column's value as trimmed text, and
 * TryParseNullable turns a string into an int, or null when it does not parse.
 */
using System;
using System.Data;

namespace AttestOnlineSync.Helpers
{
    public static class ODBCHelper
    {
        public static string GetVal(this DataRow row, string name)
        {
            try
            {
                // The column name is trimmed and lower-cased before lookup. A DBNull cell gives an
                // empty string, while a failed lookup is logged and gives null.
                return (row[name.Trim().ToLower()] ?? string.Empty).ToString().Trim();
            }
            catch (System.Exception ex)
            {
                BELNOLIO.Logging.LogController.Instance.ItemError(String.Format("Kunde inte hämta ut värde från rad. Property: {0}", name), ex);
                return null;
            }
        }

        public static int? TryParseNullable(this string val)
        {
            int outValue;
            return int.TryParse(val, out outValue) ? (int?)outValue : null;
        }
    }
}
