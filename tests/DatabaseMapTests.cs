/*
 * Exercises DatabaseMap directly: its parallel lookup tables, its avatar numbering, and the
 * type-indexed GetFiltered and GetFilteredMono queries. Each filtering test builds its map through
 * Initialized, so headers are indexed before any query. Each one checks that results keep header
 * order. It also checks that version bounds, the signed-in profile's test variant and the isMono
 * flag decide which items appear.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI.Windows.Plugins.Localization;
using MW2.Database;
using MW2.Gameplay.Modules.Mods;
using MW2.Managers;
using MW2.UI;
using Xunit;

namespace DatabaseTests
{
    /// <summary>
    /// Shares the signed-in profile and the managers' statics with the start's tests.
    /// </summary>
    [Collection("Static state")]
    public class DatabaseMapTests
    {
        /// <summary>
        /// Initialize must run before the GetFiltered family; the table and avatar tests build maps
        /// without it and read plain arrays.
        /// </summary>
        private static DatabaseMap Initialized(params DatabaseHeader[] headers)
        {
            var map = new DatabaseMap { headers = headers };
            map.Initialize();
            return map;
        }

        private static LocalizationKey[] Keys(params string[] keys)
        {
            return keys.Select(key => new LocalizationKey { key = key }).ToArray();
        }

        [Fact]
        public void Tables_GiveTheAlignedEntry_ElseTheDefault()
        {
            // Each enum array lines up with its key or icon array by index. ModType 2 is at index
            // 1, so it maps to ice, ice.about and the second sprite.
            var map = new DatabaseMap
            {
                modTypes = new[] { (ModType)1, (ModType)2 },
                keyModTypes = DatabaseMapTests.Keys("fire", "ice"),
                keyModTypesDescription = DatabaseMapTests.Keys("fire.about", "ice.about"),
                modTypeIcons = new[] { new Sprite(), new Sprite() },
                modTypesWithRandom = new[] { (ModType)0, (ModType)2 },
                keyModTypesWithRandom = DatabaseMapTests.Keys("random", "ice.or.random"),
                keyPlayers = new[] { (AwardInfo.PlayersCount)2, (AwardInfo.PlayersCount)4 },
                keyPlayersCount = DatabaseMapTests.Keys("two", "four"),
                modes = new[] { (Map.Mode)1, (Map.Mode)3 },
                keyModes = DatabaseMapTests.Keys("duel", "siege"),
            };

            Assert.Same(map.modTypeIcons[1], map.GetModTypeIcon((ModType)2));
            Assert.Equal("ice", map.GetModTypeLocalization((ModType)2).key);
            Assert.Equal("ice.about", map.GetModTypeDescriptionLocalization((ModType)2).key);
            Assert.Equal("ice.or.random", map.GetModTypeLocalizationWithRandom((ModType)2).key);
            Assert.Equal("four", map.GetPlayersLocalization((AwardInfo.PlayersCount)4).key);
            Assert.Equal("siege", map.GetModeLocalization((Map.Mode)3).key);

            // Values absent from a table give a null icon or a default LocalizationKey whose key
            // is null, rather than throwing.
            Assert.Null(map.GetModTypeIcon((ModType)0));
            Assert.Null(map.GetModTypeLocalization((ModType)0).key);
            Assert.Null(map.GetModTypeDescriptionLocalization((ModType)0).key);
            // ModType 1 is in modTypes but not in modTypesWithRandom, so each table is searched on
            // its own.
            Assert.Null(map.GetModTypeLocalizationWithRandom((ModType)1).key);
            Assert.Null(map.GetPlayersLocalization((AwardInfo.PlayersCount)3).key);
            Assert.Null(map.GetModeLocalization((Map.Mode)2).key);
        }

        [Fact]
        public void Avatars_AreNumberedFromOne()
        {
            var map = new DatabaseMap { avatars = new[] { new Texture2D(), new Texture2D(), new Texture2D() } };

            // With three avatars, 200 draws miss some index with chance about 3·(2/3)^200, near
            // 2e-35. So the set {1,2,3} is reliable and shows that numbering starts at one.
            var drawn = Enumerable.Range(0, 200).Select(i => map.GetRandomAvatarIndex()).Distinct().OrderBy(i => i);
            Assert.Equal(new[] { 1, 2, 3 }, drawn);
            Assert.Same(map.avatars[2], map.GetAvatarByIndex(3));
            // Index 3 gave avatars[2]; 0 and negative indexes fall to the first avatar instead of
            // failing.
            Assert.Same(map.avatars[0], map.GetAvatarByIndex(0));
            Assert.Same(map.avatars[0], map.GetAvatarByIndex(-4));
        }

        [Fact]
        public void GetFiltered_FindsItemsByOwnAndBaseType_ThroughThePredicate()
        {
            var footman = new UnitInfo { health = 100 };
            var archer = new UnitInfo { health = 60 };
            var map = DatabaseMapTests.Initialized(new DatabaseHeader { item = footman }, new DatabaseHeader { item = archer });

            Assert.Equal(new[] { footman, archer }, map.GetFiltered<UnitInfo>());
            // A base type finds the same items, since GetObjectTypeIds gives each header ids for
            // its item's class chain up to ScriptableObject.
            Assert.Equal(new DatabaseItemBase[] { footman, archer }, map.GetFiltered<DatabaseItemBase>());
            Assert.Equal(new[] { archer }, map.GetFiltered<UnitInfo>(unit => unit.health < 80));
            Assert.Same(archer, map.GetFilteredFirst<DatabaseItemInfo<UnitInfo>>(unit => unit != footman));
            Assert.Same(footman, map.GetFilteredFirst<UnitInfo>());
            // A predicate that rejects everything gives an empty list, yet a type no header holds,
            // below, gives null, so callers must handle both.
            Assert.Empty(map.GetFiltered<UnitInfo>(unit => unit.health > 100));
            Assert.Null(map.GetFilteredFirst<UnitInfo>(unit => unit.health > 100));

            Assert.Null(map.GetFiltered<DatabaseItemInfo<ScriptableObject>>());
            Assert.Null(map.GetFilteredFirst<DatabaseItemInfo<ScriptableObject>>());
            Assert.Equal(3105u, DatabaseMap.GetJavaHash("ab"));
        }

        [Fact]
        public void GetFiltered_KeepsBothVersionBoundsInclusive()
        {
            var now = ProductInfo.VERSION;
            var later = new Version(now.major, now.minor, now.build + 1);
            // With VERSION 1.0.0 this is 0.1.1. It has a higher minor and build, yet it is
            // earlier, because major decides first.
            var earlier = new Version(now.major - 1, now.minor + 1, now.build + 1);
            var fromNow = new UnitInfo { versionFrom = new VersionCheck { enabled = true, version = now } };
            var untilNow = new UnitInfo { versionTo = new VersionCheck { enabled = true, version = now } };
            var fromLater = new UnitInfo { versionFrom = new VersionCheck { enabled = true, version = later } };
            var untilEarlier = new UnitInfo { versionTo = new VersionCheck { enabled = true, version = earlier } };
            // Both bounds would exclude this item, but neither is enabled, so it stays.
            var boundsOff = new UnitInfo { versionFrom = new VersionCheck { version = later }, versionTo = new VersionCheck { version = earlier } };
            var map = DatabaseMapTests.Initialized(
                new DatabaseHeader { item = fromLater },
                new DatabaseHeader { item = untilEarlier },
                new DatabaseHeader { item = fromNow },
                new DatabaseHeader { item = untilNow },
                new DatabaseHeader { item = boundsOff });

            // fromNow and untilNow sit exactly on VERSION and pass, so both bounds are inclusive.
            // fromLater (1.0.1) and untilEarlier drop out.
            Assert.Equal(new[] { fromNow, untilNow, boundsOff }, map.GetFiltered<UnitInfo>());
            Assert.Same(fromNow, map.GetFilteredFirst<UnitInfo>());
        }

        [Fact]
        public void GetFiltered_MatchesTheProfilesTestVariantAsBitNMinusOne()
        {
            // Variant 3 maps to bit 2, mask 4. The write outlives the test; the other tests here
            // leave testVariantCheck off, so they are unaffected.
            SocialUtils.GetActive().GetLocalProfile(0).testVariant = 3;
            var inVariant3 = new UnitInfo { testVariantCheck = true, testVariant = (TestVariantMask)4 };
            // Mask 8 is bit 3, variant 4, so this item is filtered out even though its header
            // comes first.
            var inVariant4 = new UnitInfo { testVariantCheck = true, testVariant = (TestVariantMask)8 };
            // The mask is ignored while testVariantCheck is false.
            var noCheck = new UnitInfo { testVariant = (TestVariantMask)8 };
            var map = DatabaseMapTests.Initialized(new DatabaseHeader { item = inVariant4 }, new DatabaseHeader { item = inVariant3 }, new DatabaseHeader { item = noCheck });

            Assert.Equal(new[] { inVariant3, noCheck }, map.GetFiltered<UnitInfo>());
            Assert.Same(inVariant3, map.GetFilteredFirst<UnitInfo>());
        }

        [Fact]
        public void MonoLookups_FindMonoHeadersByOwnAndBaseType()
        {
            var arrowTower = new TowerView { id = 1, range = 5 };
            // versionTo 0.0.0 lies below VERSION, so this tower is excluded and the id == 2 lookup
            // finds nothing.
            var oldTower = new TowerView { id = 2, versionTo = new VersionCheck { enabled = true, version = new Version(ProductInfo.VERSION.major - 1, 0, 0) } };
            // GetFiltered does not return this scriptable item because it sits in a mono header.
            var unitInMonoHeader = new UnitInfo();
            var map = DatabaseMapTests.Initialized(
                new DatabaseHeader { isMono = true, item = oldTower },
                new DatabaseHeader { isMono = true, item = arrowTower },
                new DatabaseHeader { isMono = true, item = unitInMonoHeader });

            Assert.Same(arrowTower, Assert.Single(map.GetFilteredMono<TowerView>()));
            Assert.Same(arrowTower, Assert.Single(map.GetFilteredMono<DatabaseMonoItemBase>()));
            Assert.Same(arrowTower, map.GetFilteredMonoFirst<DatabaseMonoItemInfo<TowerView>>());
            // range is 5 and the comparison is strict, so nothing passes.
            Assert.Empty(map.GetFilteredMono<TowerView>(tower => tower.range > 5));
            Assert.Null(map.GetFilteredMonoFirst<TowerView>(tower => tower.id == 2));

            Assert.Empty(map.GetFiltered<UnitInfo>());
            Assert.Null(map.GetFilteredFirst<UnitInfo>());
        }
    }
}
