/*
 * Tests the updater library against a version.json written into the sample server's data folder.
 * An update is offered only when the served four-part version is higher than the one read from the
 * library's own assembly file. A found update can then be fetched into a folder.
 */
using System.IO;
using System.Threading.Tasks;
using Belnolio.ApplicationUpdater;
using Xunit;

namespace AttestOnlineSync.Tests
{
    /// <summary>
    /// The updater library against the approval-service stand-in's version endpoint.
    /// </summary>
    public class UpdaterTests
    {
        /// <summary>
        /// The cases below assume this file carries 1.0.0.0. An equal or lower version gives false,
        /// and a higher part in any of the four positions gives true.
        /// </summary>
        private static readonly string VersionFile = typeof(UpdateController).Assembly.Location;

        [Theory]
        [InlineData("2.0.0.0", true)]
        [InlineData("1.1.0.0", true)]
        [InlineData("1.0.1.0", true)]
        [InlineData("1.0.0.9", true)]
        [InlineData("1.0.0.0", false)]
        [InlineData("0.9.9.9", false)]
        public async Task AnUpdateIsOfferedWhenAnyPartIsHigher(string version, bool offered)
        {
            using (var s = new Sample())
            {
                File.WriteAllText(Path.Combine(s.ServiceData, "version.json"), "{\"version\": \"" + version + "\", \"file\": \"setup.exe\"}");
                Assert.Equal(offered, await new UpdateController().SearchForUpdate(s.Profile.Endpoint, Sample.Key, VersionFile));
            }
        }

        [Fact]
        public async Task FetchUpdateWritesTheServedFile()
        {
            using (var s = new Sample())
            {
                Directory.CreateDirectory(Path.Combine(s.ServiceData, "downloads"));
                File.WriteAllText(Path.Combine(s.ServiceData, "downloads", "setup.exe"), "installer");
                File.WriteAllText(Path.Combine(s.ServiceData, "version.json"), "{\"version\": \"9.0.0.0\", \"file\": \"setup.exe\"}");
                var updater = new UpdateController();
                Assert.True(await updater.SearchForUpdate(s.Profile.Endpoint, Sample.Key, VersionFile));
                var folder = Path.Combine(s.Dir, "update");
                Directory.CreateDirectory(folder);
                // FetchUpdate is called on the same instance after SearchForUpdate, whose result
                // came from the version.json naming setup.exe.
                await updater.FetchUpdate("test", folder);
                Assert.Equal("installer", File.ReadAllText(Path.Combine(folder, "setup.exe")));
            }
        }
    }
}
