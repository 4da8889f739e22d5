/*
 * String extensions. Truncate cuts a string to at most maxLength characters and returns null,
 * empty or short strings unchanged; for example, "abcdef" with 4 gives "abcd".
 */
using System;
using System.Text;

namespace AttestOnlineSync.Helpers
{
    public static class StringTruncateHelper
    {
        public static string Truncate(this string value, int maxLength)
        {
            if (!string.IsNullOrEmpty(value) && value.Length > maxLength)
            {
                return value.Substring(0, maxLength);
            }
            return value;
        }

        public static string Convert(this string str, Encoding to)
        {
            if (string.IsNullOrEmpty(str))
                return str;

            // https://stackoverflow.com/a/51910571
            var fromByteArray = Encoding.UTF8.GetBytes(str);
            // The string's UTF-8 bytes are converted to the target encoding and decoded back, so
            // characters the target lacks come back as that encoding's replacement.
            var convertedByteArray = Encoding.Convert(Encoding.UTF8, to, fromByteArray);
            return to.GetString(convertedByteArray);
        }
    }
}
