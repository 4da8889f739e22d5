/*
 * Builds a VersionNumber from the first four strings of an array, in major, minor, release, build
 * order.
 */
using Belnolio.ApplicationUpdater.Models;

namespace Belnolio.ApplicationUpdater.Helpers
{
    public static class VersionHelper
    {
        public static bool TryParse(string[] versionData, out VersionNumber versionNumber)
        {
            var version = new VersionNumber();

            // Fewer than four parts fails; extra parts are ignored, so ["1","2","3","4","5"] gives
            // 1.2.3.4.
            if (versionData.Length < 4)
            {
                versionNumber = null;
                return false;
            }

            if (int.TryParse(versionData[0], out int major) &&
                int.TryParse(versionData[1], out int minor) &&
                int.TryParse(versionData[2], out int release) &&
                int.TryParse(versionData[3], out int build))
            {
                version.Major = major;
                version.Minor = minor;
                version.Release = release;
                version.Build = build;
                versionNumber = version;
                return true;
            }

            // Any part that is not an integer, such as "3a", fails with a null result.
            versionNumber = null;
            return false;
        }
    }
}
