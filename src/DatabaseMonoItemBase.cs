/*
 * Base MonoBehaviour for database items stored as components. It carries the id, optional
 * inclusive version bounds and a test-variant mask, all of which DatabaseMap's mono filter reads.
 * While inDatabase is set, equality is by id, and GetHashCode, == and != follow the same rule. So
 * two different component instances with the same non-zero id compare equal and collide as
 * dictionary keys.
 */
using UnityEngine;
using MW2.Database;
using ME;
using ME.BSG;
using MW2.Gameplay;
using MW2.Gameplay.Modules;
using MW2.Gameplay.Modules.Mods;
using MW2.Gameplay.Modules.Mods.Data;
using Spine;
using SpineAnimation = Spine.Animation;
using CustomSpine;
using Animation = MW2.Gameplay.Scene.Animation;
using AtomosZ.UncompleteBugFix;
using MW2.Gameplay.FogOfWar;
using MW2.Gameplay.InputHandling.ControlHandlers;
using MW2.Gameplay.Modules.Traps;
using cpmStatic;
using CodeStage.AntiCheat.ObscuredTypes;
using ICSharpCode.SharpZipLib.Zip;
using EasyModding;
using MW2.Gameplay.Scene.Construction;
using MW2.Gameplay.Achievements;
using MW2.Gameplay.Achievements.Logs;
using MW2.Gameplay.InputHandling;
using MW2.Gameplay.InputHandling.Cursor;
using MW2.Managers;
using BSG;
using MW2;
using MW2.Gameplay.Scene;
using MW2.Gameplay.Scene.Shadows;
using MW2.MapEditor;
using MW2.Quality;
using MW2.Starter;
using MW2.UI;
using Photon;
using ReplayParser.Replays;
using Rewired;
using Rewired.Components;
using Rewired.Data;
using Rewired.Data.Mapping;
using Rewired.Demos;
using Rewired.Integration.UnityUI;
using Rewired.UI;
using Rewired.Utils;
using Rewired.Utils.Classes.Data;
using Rewired.Utils.Interfaces;
using cpm;
using ME.iOS;
using MW2.Cheats;
using MW2.Cheats.UI;
using MW2.Overlay;
using MW2.Social;
using ProtoBuf;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.UI.Windows;
using UnityEngine.UI.Windows.Extensions;
using UnityEngine.UI.Windows.Plugins.FlowNavigatorEditor.Examples;
using UnityEngine.UI.Windows.Plugins.Flow;
using UnityEngine.UI.Windows.Plugins.Flow.ModulesDefaults.Data;
using UnityEngine.UI.Windows.Plugins.Localization;
using UnityEngine.UI.Windows.Types;
using UnityEngine.UI.Extensions;

namespace MW2.Database
{
    public class DatabaseMonoItemBase : MonoBehaviour, IDatabaseMonoItem, IDatabaseItemBase
    {
        /// <summary>
        /// Identity key for equality and hashing while inDatabase is true. A value of 0 means no
        /// id, and Equals then compares instance ids instead.
        /// </summary>
        [ReadOnly]
        public long id;
        /// <summary>
        /// Inclusive lower and upper product-version bounds. DatabaseMap applies each one only when
        /// its enabled flag is set.
        /// </summary>
        public VersionCheck versionFrom;
        public VersionCheck versionTo;
        
        /// <summary>
        /// When true, DatabaseMap keeps the item only if testVariant has the bit for the local
        /// profile's variant.
        /// </summary>
        public bool testVariantCheck;
        [BitMask(typeof(TestVariantMask))]
        public TestVariantMask testVariant;

        /// <summary>
        /// Clearing this flag makes Equals and GetHashCode fall back to UnityEngine.Object
        /// behaviour. Only the receiver's flag is read, so x.Equals(y) and y.Equals(x) can differ
        /// when the two flags differ.
        /// </summary>
        public bool inDatabase = true;

        /// <summary>
        /// Examples with inDatabase set: ids 5 and 5 are equal, and 5 and 7 are not. Ids 0 and 0
        /// are equal only for the same instance, and 0 against 5 is not equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (inDatabase == false) return base.Equals(obj);
            
            var item = obj as DatabaseMonoItemBase;
            // item == null resolves to the operator below, which returns before calling Equals
            // because one side is null.
            if (item == null) return false;

            if (this.id == 0L && item.id == 0L) return this.GetInstanceID() == item.GetInstanceID();
            return this.id == item.id;
        }

        public override int GetHashCode()
        {
            if (inDatabase == false) return base.GetHashCode();
            return this.id.GetHashCode();
        }

        /// <summary>
        /// ReferenceEquals compares plain references. So when both operands are typed as
        /// DatabaseMonoItemBase, a destroyed component does not compare equal to null here, unlike
        /// with UnityEngine.Object's operator.
        /// </summary>
        public static bool operator == (DatabaseMonoItemBase x, DatabaseMonoItemBase y)
        {
            if (object.ReferenceEquals(x, null) && object.ReferenceEquals(y, null)) return true;
            if (object.ReferenceEquals(x, null) || object.ReferenceEquals(y, null)) return false;

            return x.Equals(y);
        }

        public static bool operator != (DatabaseMonoItemBase x, DatabaseMonoItemBase y)
        {
            if (object.ReferenceEquals(x, null) && object.ReferenceEquals(y, null)) return false;
            if (object.ReferenceEquals(x, null) || object.ReferenceEquals(y, null)) return true;
            
            return x.Equals(y) == false;
        }

        public virtual void ResetToDefault()
        {
            
        }
    }
}
