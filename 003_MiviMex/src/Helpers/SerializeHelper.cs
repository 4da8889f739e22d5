/*
 * Writes a header and a JSON string to the serialize log when the SerializeJSON setting is on. Any
 * error while doing so is logged to the main log and swallowed, so the caller carries on.
 */
using MiviMex.Properties;
using log4net;
using System;

namespace MiviMex.Helpers
{
    public static class SerializeHelper
    {
        public static readonly ILog loggerserialize = log4net.LogManager.GetLogger(Defs.SERIALIZELOGNAME);
        public static readonly ILog logger = log4net.LogManager.GetLogger(Defs.LOGNAME);

        public static void Serialize(this string json, string header)
        {
            try
            {
                if (Settings.Default.SerializeJSON)
                {
                    loggerserialize.Debug(string.Format("{0}\r\n{1}\r\n", header, json));
                }
            }
            catch (Exception e)
            {
                // Log, if we can't serialize we can't serialize
                logger.Debug("Unable to serialize json string", e);
            }
        }
    }
}
