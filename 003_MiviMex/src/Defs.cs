/*
 * Holds logger names; LOGNAME is passed to log4net's LogManager.GetLogger by the model base
 * classes.
 */
namespace MiviMex
{
    public class Defs
    {
        internal static readonly string SERIALIZELOGNAME = "SerializeAppender";
        internal static readonly string LOGNAME = "LogFileAppender";
    }
}
