// Stand-in for the platform sign-in service (not rebuilt): it gives the signed-in local profiles,
// whose test variant is set by whoever signs the player in.
using System.Collections.Generic;

namespace MW2.Managers
{
    public class SocialUtils
    {
        private static readonly SocialUtils active = new SocialUtils();

        private readonly List<Profile> localProfiles = new List<Profile>();

        public static SocialUtils GetActive()
        {
            return SocialUtils.active;
        }

        public Profile GetLocalProfile(int index)
        {
            while (this.localProfiles.Count <= index)
            {
                this.localProfiles.Add(new Profile());
            }

            return this.localProfiles[index];
        }

        public class Profile
        {
            public int testVariant;
        }
    }
}
