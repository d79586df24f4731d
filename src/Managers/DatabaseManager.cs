/*
 * Exposes the single DatabaseMap asset through static helpers. Initialize runs as a coroutine: it
 * takes the map from StartLinks, calls the map's ResetToDefault, and builds the map's type cache
 * before handing over to the base manager's Initialize. Every static helper reads the map through
 * the manager instance. Until Initialize has assigned the map, that field is null and the helpers
 * throw NullReferenceException. The lookup helpers forward to DatabaseMap and keep its null and
 * empty-array results.
 */
using System.Collections;
using System.Collections.Generic;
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

namespace MW2.Database.Managers
{
    using System.Collections.Generic;
    using Gameplay.Modules;
    using Gameplay.Modules.Mods;
    using MW2.Managers;
    using MW2.Starter;
    using Object = UnityEngine.Object;

    public class DatabaseManager : BaseManager<Managers.DatabaseManager>, IManager
    {
        /// <summary>
        /// Assigned only in Initialize, and read by every static helper.
        /// </summary>
        private DatabaseMap database;

        public override System.Collections.IEnumerator Initialize(System.Action callback)
        {
            this.database = StartLinks.instance.databaseMap;
            // Initialize is an iterator, so this exception is raised when the coroutine is first
            // advanced, not when Initialize is called.
            if (this.database == null) throw new UnityException("Database not found!");
            this.database.ResetToDefault();

            // The cache is built before yielding to the base Initialize, so lookups work by the
            // time that runs. An empty cache would make every GetFiltered call log a warning and
            // return null.
            this.database.Initialize();

            yield return base.Initialize(callback);
        }

        public static UnityEngine.Material GetGrayscale()
        {
            return DatabaseManager.GetSource<UnityEngine.Material>(db => db.grayscale);
        }

        /// <summary>
        /// These four helpers forward unchanged. Results, ordering and the null-versus-empty
        /// distinction are those of the DatabaseMap methods with the same names.
        /// </summary>
        public static T GetFilteredMonoFirst<T>(System.Func<T, bool> predicate = null) where T : MW2.Database.DatabaseMonoItemBase
        {
            return DatabaseManager.instance.database.GetFilteredMonoFirst<T>(predicate);
        }

        public static T[] GetFilteredMono<T>(System.Func<T, bool> predicate = null) where T : MW2.Database.DatabaseMonoItemBase
        {
            return DatabaseManager.instance.database.GetFilteredMono<T>(predicate);
        }

        public static T GetFilteredFirst<T>(System.Func<T, bool> predicate = null) where T : MW2.Database.DatabaseItemBase
        {
            return DatabaseManager.instance.database.GetFilteredFirst<T>(predicate);
        }

        public static T[] GetFiltered<T>(System.Func<T, bool> predicate = null) where T : MW2.Database.DatabaseItemBase
        {
            return DatabaseManager.instance.database.GetFiltered<T>(predicate);
        }

        /// <summary>
        /// Applies selector to the map, e.g. db =&gt; db.grayscale as GetGrayscale does. Any member
        /// of DatabaseMap can be read this way.
        /// </summary>
        public static T GetSource<T>(System.Func<DatabaseMap, T> selector)
        {
            return selector(DatabaseManager.instance.database);
        }
    }
}
