/*
 * Extension methods that classify a one-letter code without regard to case: "A" counts as
 * required, and "O" or "S" counts as optional.
 */
using System;

namespace AttestOnlineSync.Helpers
{
    public static class AccountsHelper
    {
        private static string ALLTID = "A";
        private static string EJ_TILLATET = "E";

        private static string OFTA = "O";
        private static string SALLAN = "S";

        /// <summary>
        /// A null string throws on ToUpper, and the catch turns that into false, so null is neither
        /// required nor optional.
        /// </summary>
        public static bool Required(this string str)
        {
            try
            {
                return str.ToUpper() == ALLTID;
            }
            catch { return false; }
        }

        public static bool Optional(this string str)
        {
            try
            {
                return str.ToUpper() == OFTA || str.ToUpper() == SALLAN;
            }
            catch { return false; }
        }
    }
}
