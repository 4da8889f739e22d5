/*
 * Drops the first four characters of a method's name, so a getter named "get_Amount" gives
 * "Amount"; null gives an empty string.
 */
using System;
using System.Reflection;

namespace AttestOnlineSync.Helpers
{
    public static class PropertyNameHelper
    {
        public static String PropertyName(this MethodBase t)
        {
            if (null == t)
            {
                return String.Empty;
            }
            String str = String.Empty;
            try
            {
                // A name shorter than four characters throws here; the catch swallows it, leaving
                // an empty string.
                str = t.Name.Substring(4);
            }
            catch
            {
            }
            return str;
        }
    }
}
