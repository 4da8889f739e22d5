/*
 * Writes pairs of name and Base64 text to disk, one file per pair named after the key with a
 * ".dat" extension, and creates the folder when it is missing.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace AttestOnlineSync.Helpers
{
    public class DebugHelper
    {
        public static void SaveBase64String(String folder, KeyValuePair<String, String>[] bs)
        {
            try
            {
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }

                foreach (KeyValuePair<String, String> kv in bs)
                {
                    string filepath = Path.Combine(folder, kv.Key + ".dat");
                    // A file left from earlier is removed before writing; if the array holds the
                    // same key twice, the last value wins.
                    if (System.IO.File.Exists(filepath))
                    {
                        System.IO.File.Delete(filepath);
                    }
                    System.IO.File.WriteAllText(filepath, kv.Value);
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged at debug level and then rethrown unchanged.
                BELNOLIO.Logging.LogController.Instance.ItemDebug("Failed to save as base64 string", ex);
                throw;
            }

        }
    }
}
