/*
 * Extension test on an invoice type code: null or empty gives false, and otherwise only "K" counts
 * after trimming and upper-casing, so " k " is also true.
 */
using System;

namespace AttestOnlineSync.Helpers
{
    public static class CreditInvoiceHelper
    {
        public static bool IsCreditInvoice(this string fkttyp)
        {
            if (string.IsNullOrEmpty(fkttyp))
            {
                return false;
            }
            return fkttyp.Trim().ToUpper() == "K";
        }
    }
}
