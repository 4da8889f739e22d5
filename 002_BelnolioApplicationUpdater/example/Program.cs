using System;
using System.Reflection;
using Belnolio.ApplicationUpdater;

namespace UpdaterExample
{
    /// <summary>
    /// Example of the updater library: UpdaterExample.exe &lt;endpoint&gt; &lt;api key&gt; [&lt;file with a version&gt;]
    /// asks the service for the latest client version and, when it is newer than the file's, downloads it.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("Usage: UpdaterExample.exe <endpoint> <api key> [<file with a version>]");
                return 2;
            }
            var versionFile = args.Length > 2 ? args[2] : Assembly.GetExecutingAssembly().Location;
            var updater = UpdateController.Instance;
            if (!updater.SearchForUpdate(args[0], args[1], versionFile).Result)
            {
                Console.WriteLine("No newer version than " + System.Diagnostics.FileVersionInfo.GetVersionInfo(versionFile).FileVersion);
                return 0;
            }
            var folder = updater.GetWorkFolder("UpdaterExample", true);
            updater.FetchUpdate("UpdaterExample", folder).Wait();
            Console.WriteLine("Update available, downloaded to " + string.Join(", ", updater.FoundFiles));
            return 0;
        }
    }
}
