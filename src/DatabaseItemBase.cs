using UnityEngine;
using ME;

namespace MW2.Database
{
    /// <summary>
    /// Base for scriptable database entries. It carries the same version bounds and test variant
    /// filter as DatabaseMonoItemBase.
    /// </summary>
    public class DatabaseItemBase : ScriptableObject, IDatabaseItemBase
    {
        public VersionCheck versionFrom;
        public VersionCheck versionTo;

        public bool testVariantCheck;
        [BitMask(typeof(TestVariantMask))]
        public TestVariantMask testVariant;
    }
}
