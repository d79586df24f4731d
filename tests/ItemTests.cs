/*
 * Checks the icon fallbacks shared by the three item info classes, and the equality and operators
 * of DatabaseMonoItemBase. Icons are written by reflection into the non-public fields the engine's
 * loader would fill, and the small icon is left unset.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.UI.Windows;
using MW2.Database;
using Xunit;

namespace DatabaseTests
{
    public class ItemTests
    {
        [Fact]
        public void GetIcon_GivesTheSizedIcon_ElseTheNormalOne()
        {
            var info = new DatabaseItemBaseInfo<ScriptableObject>();
            ItemTests.AssertIcons<Sprite>(info, info.GetIcon);

            var resourceInfo = new DatabaseItemResourceBaseInfo<ScriptableObject>();
            ItemTests.AssertIcons<ResourceAuto>(resourceInfo, resourceInfo.GetIcon);

            var monoInfo = new DatabaseMonoItemInfo<MonoBehaviour>();
            ItemTests.AssertIcons<Sprite>(monoInfo, monoInfo.GetIcon);
        }

        /// <summary>
        /// Sets the serialized icons the way Unity's loader does, with no small icon, and checks
        /// each fallback.
        /// </summary>
        private static void AssertIcons<TIcon>(object item, System.Func<IconSize, TIcon> getIcon) where TIcon : class, new()
        {
            var normal = new TIcon();
            var large = new TIcon();
            // GetField on the runtime type does not return a base class's private fields, so these
            // names must be declared on the item's own class or be non-private. After a rename,
            // GetField returns null and SetValue throws.
            item.GetType().GetField("icon", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(item, normal);
            item.GetType().GetField("iconLarge", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(item, large);

            Assert.Same(large, getIcon(IconSize.Large));
            // No small icon is set, so Small falls back to the normal one; so does 99, which is no
            // IconSize member.
            Assert.Same(normal, getIcon(IconSize.Small));
            Assert.Same(normal, getIcon((IconSize)99));
        }

        [Fact]
        public void MonoItems_InTheDatabase_AreEqualById_ElseByReference()
        {
            var first = new DatabaseMonoItemBase { id = 5 };
            var copy = new DatabaseMonoItemBase { id = 5 };
            Assert.True(first.Equals(copy));
            Assert.Equal(first.GetHashCode(), copy.GetHashCode());
            Assert.False(first.Equals(new DatabaseMonoItemBase { id = 6 }));

            // With no id assigned, an item equals only itself, so two fresh items differ.
            var unassigned = new DatabaseMonoItemBase();
            Assert.True(unassigned.Equals(unassigned));
            Assert.False(unassigned.Equals(new DatabaseMonoItemBase()));

            // With inDatabase false the comparison is by reference: the shared id 5 no longer
            // makes it equal to first or to a twin.
            var outside = new DatabaseMonoItemBase { id = 5, inDatabase = false };
            Assert.True(outside.Equals(outside));
            Assert.False(outside.Equals(first));
            Assert.False(outside.Equals(new DatabaseMonoItemBase { id = 5, inDatabase = false }));
        }

        [Fact]
        public void MonoItemOperators_HandleNullOnEitherSide()
        {
            var item = new DatabaseMonoItemBase { id = 5 };
            DatabaseMonoItemBase none = null;

            Assert.True(item == new DatabaseMonoItemBase { id = 5 });
            Assert.False(item != new DatabaseMonoItemBase { id = 5 });
            Assert.True(item != new DatabaseMonoItemBase { id = 6 });
            // Null on either side gives false for == and true for != without throwing; two nulls
            // compare equal.
            Assert.False(item == none);
            Assert.False(none == item);
            Assert.True(item != none);
            Assert.True(none != item);
            Assert.True(none == null);
            Assert.False(none != null);
        }
    }
}
