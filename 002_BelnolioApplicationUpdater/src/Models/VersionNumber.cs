/*
 * Four-part version number held as plain integers. Every part defaults to zero, and values are not
 * checked, so negatives are kept.
 */
namespace Belnolio.ApplicationUpdater.Models
{
    public class VersionNumber
    {
        private int major;
        private int minor;
        private int release;
        private int build;


        public int Major { get => this.major; set => this.major = value; }
        public int Minor { get => this.minor; set => this.minor = value; }
        public int Release { get => this.release; set => this.release = value; }
        public int Build { get => this.build; set => this.build = value; }
    }
}
