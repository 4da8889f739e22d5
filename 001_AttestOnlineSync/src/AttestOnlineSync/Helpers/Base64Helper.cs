/*
 * Turns a file, given either by path or as raw bytes, into a Base64 string; any failure is
 * rethrown wrapped in a new exception that keeps the original as its inner exception.
 */
using System;
using System.IO;

namespace AttestOnlineSync.Helpers
{
    public static class Base64Helper
    {
        public static string Base64EncodeFile(string filepath)
        {
            try
            {
                // A missing path returns null instead of throwing, so callers must check for null.
                if (!File.Exists(filepath))
                {
                    // Filen måste finnas
                    return null;
                }
                return Convert.ToBase64String(File.ReadAllBytes(filepath));
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Kunde inte konvertera fil: {0}", filepath), ex);
            }
        }

        public static string Base64EncodeFile(byte[] bytes)
        {
            try
            {
                return Convert.ToBase64String(bytes);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Kunde inte konvertera fil"), ex);
            }
        }
    }
}
