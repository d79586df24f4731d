/*
 * Serves as the game's database asset: a ScriptableObject holding the item headers plus shared
 * assets and lookup tables. Initialize indexes the headers by type id into cacheItems. The
 * GetFiltered family hashes typeof(T).FullName with GetJavaHash and reads the headers stored under
 * that id. It loads each header of the right kind (by isMono) and runs the item through one shared
 * filter: type, then predicate, then test variant, then version range. The remaining getters scan
 * parallel arrays, where the same index in a type array and its key array belong together.
 */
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

namespace MW2.Database
{
    using Gameplay.Modules.Mods;
    using MapEditor;
    using Starter;
    using UI;

    public class DatabaseMap : ScriptableObject
    {
        /// <summary>
        /// The order here sets the result order of every GetFiltered call, because Initialize
        /// appends headers to each id list in this order. A null entry makes Initialize throw.
        /// </summary>
        public DatabaseHeader[] headers;

        /// <summary>
        /// modTypes, keyModTypes, keyModTypesDescription and modTypeIcons are parallel arrays:
        /// entry i of each belongs to modTypes[i]. If a companion array is shorter than modTypes, a
        /// match past its end throws IndexOutOfRangeException.
        /// </summary>
        [Header("Mod Types")]
        public ModType[] modTypes;

        public LocalizationKey[] keyModTypes;
        public LocalizationKey[] keyModTypesDescription;

        public Sprite[] modTypeIcons;

        /// <summary>
        /// These two form a separate parallel pair used only by GetModTypeLocalizationWithRandom.
        /// That method never reads modTypes.
        /// </summary>
        public ModType[] modTypesWithRandom;
        public LocalizationKey[] keyModTypesWithRandom;

        /// <summary>
        /// keyPlayers[i] pairs with keyPlayersCount[i] in GetPlayersLocalization.
        /// </summary>
        [Header("Players")]
        public AwardInfo.PlayersCount[] keyPlayers;
        public LocalizationKey[] keyPlayersCount;

        /// <summary>
        /// modes[i] pairs with keyModes[i] in GetModeLocalization.
        /// </summary>
        [Header("Modes")]
        public Map.Mode[] modes;
        public LocalizationKey[] keyModes;

        [Header("UI")]
        public LocalizationKey[] keyUISizes;

        public WindowLayoutPreferences[] uiSizes;

        public LocalizationKey[] keyUISizesMobile;
        public WindowLayoutPreferences[] uiSizesMobile;
        
        /// <summary>
        /// Accessed with one-based indexes by GetRandomAvatarIndex and GetAvatarByIndex, so index 1
        /// means avatars[0].
        /// </summary>
        [Header("Avatars")]
        public Texture2D[] avatars;

        [Header("Info Popups")]
        public InfoPopupSourceInfo popupInfoWarSpirits;
        public InfoPopupSourceInfo popupInfoWarSpiritsRestore;
        public InfoPopupSourceInfo popupInfoMission17001Click;
        public InfoPopupSourceInfo popupInfoMission17007Complete;
        public InfoPopupSourceInfo popupInfoNoWarSpirits;
        public InfoPopupSourceInfo popupInfoUpgrade;
        public InfoPopupSourceInfo popupInfoCampaignLockByRating;

        [Header("Gameplay Sources")]
        public BattleParametersInfo battleParametersDefault;

        public Point pointSource;
        public DestructibleObject destructibleObjectSource;
        public Special specialSource;
        public Material grayscale;

        // Gameplay. Towers
        public ParticleSystem towerRange1Source;
        public ParticleSystem towerRange2Source;
        public ParticleSystem towerRange3Source;
        public ParticleSystem towerRange4Source;

        // Selection shadow
        public PointUIShadow shadowPointSource;

        // Gameplay. Unit
        public ParticleSystem deathSource;
        public ParticleSystem soulsSource;
        public ParticleSystem flyingSoulsSource;

        public ParticleSystem electroShockSoulsSource;
        public ParticleSystem fireTrailSource;

        public UnitSoulView flyingSoulSource;

        // Modules
        public ParticleSystem despawnHouseMainSource;
        public ParticleSystem despawnHouseSmallSource;
        public ParticleSystem despawnSmithySource;
        public ParticleSystem despawnTowerSource;
        public ParticleSystem despawnSpecialSource;

        public Texture2D cursorNormal;
        public Texture2D cursorNormal25;
        public Texture2D cursorNormal50;
        public Texture2D cursorNormal75;
        public Texture2D cursorNormal100;

        public Texture2D cursorHovered;
        public Texture2D cursorHovered25;
        public Texture2D cursorHovered50;
        public Texture2D cursorHovered75;
        public Texture2D cursorHovered100;

        public Texture2D cursorHoveredWrong;
        public Texture2D cursorHoveredWrong25;
        public Texture2D cursorHoveredWrong50;
        public Texture2D cursorHoveredWrong75;
        public Texture2D cursorHoveredWrong100;

        public Texture2D cursorAction;
        public Texture2D cursorAction25;
        public Texture2D cursorAction50;
        public Texture2D cursorAction75;
        public Texture2D cursorAction100;

        public Texture2D cursorSkill;

        public Texture2D cursorDraggable;
        public Texture2D cursorDraggable25;
        public Texture2D cursorDraggable50;
        public Texture2D cursorDraggable75;
        public Texture2D cursorDraggable100;

        [Header("Audio")]
        public MW2.Managers.AudioManager.Audio audio;

        [Header("Editor")]
        public SplineVisualizer editorRouteSource;
        public ZoneVisualizer editorZoneSource;

        /// <summary>
        /// Maps each type id to every header that lists it, in headers order. Only Initialize fills
        /// it. A header that lists the same id twice is stored twice, and its item then appears
        /// twice in GetFiltered results.
        /// </summary>
        private Dictionary<long, List<DatabaseHeader>> cacheItems = new Dictionary<long, List<DatabaseHeader>>();
        
        /// <summary>
        /// Rebuilds the type-id cache from headers. It must run before any GetFiltered call, or
        /// lookups log a warning and return nothing. Mono and scriptable headers share the cache;
        /// each lookup keeps only its own kind by isMono.
        /// </summary>
        public void Initialize()
        {
            // Clearing first means calling Initialize again rebuilds the cache without duplicating
            // entries.
            this.cacheItems.Clear();
            for (int i = 0; i < this.headers.Length; ++i)
            {
                var header = this.headers[i];
                
                // One header can list several ids, so several types can reach it. Lookups match
                // these ids against GetJavaHash of the requested type's full name.
                var arr = header.GetObjectTypeIds();
                for (int k = 0; k < arr.Length; ++k)
                {
                    var id = arr[k];
                    List<DatabaseHeader> list;
                    if (this.cacheItems.TryGetValue(id, out list) == true)
                    {
                        list.Add(header);
                    }
                    else
                    {
                        this.cacheItems.Add(id, new List<DatabaseHeader>() { header });
                    }
                }
            }
        }

        /// <summary>
        /// Accepts item only if all of these hold: it is a T, the predicate (when given) returns
        /// true, its test-variant mask allows the local profile's variant, and ProductInfo.VERSION
        /// lies within the enabled bounds, both of which are inclusive. The checks run in that
        /// order and stop at the first failure. As a result, the predicate only sees items of type
        /// T, and the social profile is queried only for items with testVariantCheck set.
        /// </summary>
        private bool FilterItemPredicate_INTERNAL<T>(MW2.Database.DatabaseItemBase item, System.Func<T, bool> predicate)
            where T : MW2.Database.DatabaseItemBase
        {
            Version v = MW2.Database.ProductInfo.VERSION;
            if (item is T)
            {
                if (predicate == null || predicate.Invoke(item as T) == true)
                {
                    // The profile's variant is one-based. For example, variant 3 gives 1 << 2 = 4,
                    // so the item passes only if bit 2 of testVariant is set.
                    if (item.testVariantCheck == false || (item.testVariant & (TestVariantMask)(1 << ((int)MW2.Managers.SocialUtils.GetActive().GetLocalProfile(0).testVariant) - 1)) != 0)
                    {
                        // A disabled bound is open: with only versionFrom enabled, every version
                        // from it upward passes.
                        if (item.versionFrom.enabled == false || v >= item.versionFrom.version)
                        {
                            if (item.versionTo.enabled == false || v <= item.versionTo.version)
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }
        
        /// <summary>
        /// Applies the same rules as the overload above to MonoBehaviour-based items. The compiler
        /// picks the overload from the static type of the item passed in.
        /// </summary>
        private bool FilterItemPredicate_INTERNAL<T>(MW2.Database.DatabaseMonoItemBase item, System.Func<T, bool> predicate)
            where T : MW2.Database.DatabaseMonoItemBase
        {
            Version v = MW2.Database.ProductInfo.VERSION;
            if (item is T)
            {
                if (predicate == null || predicate.Invoke(item as T) == true)
                {
                    if (item.testVariantCheck == false || (item.testVariant & (TestVariantMask)(1 << ((int)MW2.Managers.SocialUtils.GetActive().GetLocalProfile(0).testVariant) - 1)) != 0)
                    {
                        if (item.versionFrom.enabled == false || v >= item.versionFrom.version)
                        {
                            if (item.versionTo.enabled == false || v <= item.versionTo.version)
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }
        
        /// <summary>
        /// Returns every ScriptableObject item of type T that passes the filter, in headers order.
        /// When no header lists T's id, it logs a warning and returns null. When some headers list
        /// it but none pass, it returns an empty array, so callers must handle both cases. Every
        /// non-mono header under the id is loaded before the filter runs.
        /// </summary>
        public T[] GetFiltered<T>(System.Func<T, bool> predicate = null) where T : MW2.Database.DatabaseItemBase
        {
            // Uses the exact type's FullName, not a base type's, so only headers listing this
            // type's hash are considered. The uint hash widens to a non-negative long key.
            var id = DatabaseMap.GetJavaHash(typeof(T).FullName);
            List<DatabaseHeader> targetCache;
            if (this.cacheItems.TryGetValue(id, out targetCache) == true)
            {
                // ToArray runs before Release, so the result is taken before the list goes back to
                // the pool.
                var items = ME.ListPool<T>.Get();
                for (int i = 0, cnt = targetCache.Count; i < cnt; ++i)
                {
                    var header = targetCache[i];
                    if (header.isMono == true) continue;
                    var item = header.Load<T>();
                    if (this.FilterItemPredicate_INTERNAL<T>(item, predicate) == true) items.Add(item);
                }
                
                var arr = items.ToArray();
                ME.ListPool<T>.Release(items);
                return arr;
            }
            UnityEngine.Debug.LogWarning("Trying to get element which not registered in DB");
            return null;
        }

        /// <summary>
        /// Stops at the first header whose loaded item passes, so later headers are never loaded.
        /// Null means either that no header lists T (logged as a warning) or that none passed (not
        /// logged).
        /// </summary>
        public T GetFilteredFirst<T>(System.Func<T, bool> predicate = null) where T : MW2.Database.DatabaseItemBase
        {
            var id = DatabaseMap.GetJavaHash(typeof(T).FullName);
            List<DatabaseHeader> targetCache;
            if (this.cacheItems.TryGetValue(id, out targetCache) == true)
            {
                for (int i = 0, cnt = targetCache.Count; i < cnt; ++i)
                {
                    var header = targetCache[i];
                    if (header.isMono == true) continue;
                    var item = header.Load<T>();
                    if (this.FilterItemPredicate_INTERNAL<T>(item, predicate) == true) return item;
                }
            }
            else
            {
                UnityEngine.Debug.LogWarning("Trying to get element which not registered in DB");
            }
            return null;
        }
        
        /// <summary>
        /// Mono counterpart of GetFiltered, with the same null-versus-empty results. It keeps only
        /// headers with isMono set.
        /// </summary>
        public T[] GetFilteredMono<T>(System.Func<T, bool> predicate = null) where T : MW2.Database.DatabaseMonoItemBase
        {
            var id = DatabaseMap.GetJavaHash(typeof(T).FullName);
            List<DatabaseHeader> targetCache;
            if (this.cacheItems.TryGetValue(id, out targetCache) == true)
            {
                var items = ME.ListPool<T>.Get();
                for (int i = 0, cnt = targetCache.Count; i < cnt; ++i)
                {
                    var header = targetCache[i];
                    if (header.isMono == false) continue;
                    var item = header.Load<T>();
                    if (this.FilterItemPredicate_INTERNAL<T>(item, predicate) == true) items.Add(item);
                }
                
                var arr = items.ToArray();
                ME.ListPool<T>.Release(items);
                return arr;
            }
            UnityEngine.Debug.LogWarning("Trying to get element which not registered in DB");
            return null;
        }

        /// <summary>
        /// Mono counterpart of GetFilteredFirst, with the same early stop and the same two meanings
        /// of null.
        /// </summary>
        public T GetFilteredMonoFirst<T>(System.Func<T, bool> predicate = null) where T : MW2.Database.DatabaseMonoItemBase
        {
            var id = DatabaseMap.GetJavaHash(typeof(T).FullName);
            List<DatabaseHeader> targetCache;
            if (this.cacheItems.TryGetValue(id, out targetCache) == true)
            {
                for (int i = 0, cnt = targetCache.Count; i < cnt; ++i)
                {
                    var header = targetCache[i];
                    if (header.isMono == false) continue;
                    var item = header.Load<T>();
                    if (this.FilterItemPredicate_INTERNAL<T>(item, predicate) == true) return item;
                }
            }
            else
            {
                UnityEngine.Debug.LogWarning("Trying to get element which not registered in DB");
            }
            return null;
        }

        public void ResetToDefault()
        {

        }

        /// <summary>
        /// The integer overload of Random.Range excludes its upper bound, so with 4 avatars this
        /// returns 1 to 4. With no avatars it returns 1, and GetAvatarByIndex(1) then throws on the
        /// empty array.
        /// </summary>
        public int GetRandomAvatarIndex()
        {
            return UnityEngine.Random.Range(0, this.avatars.Length) + 1;
        }

        /// <summary>
        /// Takes the one-based index produced by GetRandomAvatarIndex. Zero or a negative value is
        /// clamped to 1, so 0 returns avatars[0]. An index above avatars.Length throws.
        /// </summary>
        public Texture2D GetAvatarByIndex(int index)
        {
            if (index <= 0) index = 1;
            return this.avatars[index - 1];
        }

        /// <summary>
        /// Linear scan where the first matching modTypes entry wins, so a duplicate later in the
        /// array is never reached. Returns null when type is absent.
        /// </summary>
        public UnityEngine.Sprite GetModTypeIcon(ModType type)
        {
            for (int i = 0; i < this.modTypes.Length; ++i)
            {
                if (this.modTypes[i] == type) return this.modTypeIcons[i];
            }

            return null;
        }

        /// <summary>
        /// Uses the same scan as GetModTypeIcon but returns the key at the matched index, or
        /// default(LocalizationKey) when type is absent.
        /// </summary>
        public LocalizationKey GetModTypeLocalization(ModType type)
        {
            for (int i = 0; i < this.modTypes.Length; ++i)
            {
                if (this.modTypes[i] == type) return this.keyModTypes[i];
            }

            return default(LocalizationKey);
        }

        /// <summary>
        /// Scans only modTypesWithRandom. A type that is in modTypes but not in this array yields
        /// the default key.
        /// </summary>
        public LocalizationKey GetModTypeLocalizationWithRandom(ModType type)
        {
            for (int i = 0; i < this.modTypesWithRandom.Length; ++i)
            {
                if (this.modTypesWithRandom[i] == type) return this.keyModTypesWithRandom[i];
            }

            return default(LocalizationKey);
        }

        /// <summary>
        /// Takes its index from modTypes, so keyModTypesDescription must line up with modTypes
        /// entry by entry.
        /// </summary>
        public LocalizationKey GetModTypeDescriptionLocalization(ModType type)
        {
            for (int i = 0; i < this.modTypes.Length; ++i)
            {
                if (this.modTypes[i] == type) return this.keyModTypesDescription[i];
            }

            return default(LocalizationKey);
        }

        /// <summary>
        /// The first match in keyPlayers picks the key; if there is no match, the default key is
        /// returned.
        /// </summary>
        public LocalizationKey GetPlayersLocalization(AwardInfo.PlayersCount playersCount)
        {
            for (int i = 0; i < this.keyPlayers.Length; ++i)
            {
                if (this.keyPlayers[i] == playersCount) return this.keyPlayersCount[i];
            }

            return default(LocalizationKey);
        }

        public LocalizationKey GetModeLocalization(Map.Mode mode)
        {
            for (int i = 0; i < this.modes.Length; ++i)
            {
                if (this.modes[i] == mode) return this.keyModes[i];
            }

            return default(LocalizationKey);
        }
        
        /// <summary>
        /// Uses the same recurrence as Java's String.hashCode, h = 31 * h + c for each UTF-16 char,
        /// kept as an unsigned 32-bit value that wraps on overflow. Example for "ab": 'a' gives 97,
        /// then 31 * 97 + 98 = 3105. An empty string gives 0 and a null string throws. A header's
        /// type ids must equal this value for a type's full name, or GetFiltered will not find it.
        /// </summary>
        public static uint GetJavaHash(string s)
        {
            uint hash = 0;
            foreach (char c in s)
                hash = 31 * hash + c;
            return hash;
        }
    }
}
