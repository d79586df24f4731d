/*
 * Three int fields with only >= and <= defined; two versions are equal when both hold, as with an
 * item bound set exactly at the build's version.
 */
namespace MW2.Database
{
    /// <summary>
    /// A product version, ordered by major, then minor, then build.
    /// </summary>
    [System.Serializable]
    public struct Version
    {
        public int major;
        public int minor;
        public int build;

        public Version(int major, int minor, int build)
        {
            this.major = major;
            this.minor = minor;
            this.build = build;
        }

        /// <summary>
        /// Stops at the first field that differs, so a lower field never outweighs a higher one:
        /// 1.2.0 against 1.1.9 is decided by minor alone.
        /// </summary>
        private int CompareTo(Version other)
        {
            if (this.major != other.major) return this.major.CompareTo(other.major);
            if (this.minor != other.minor) return this.minor.CompareTo(other.minor);
            return this.build.CompareTo(other.build);
        }

        public static bool operator >= (Version x, Version y)
        {
            return x.CompareTo(y) >= 0;
        }

        public static bool operator <= (Version x, Version y)
        {
            return x.CompareTo(y) <= 0;
        }
    }
}
