/*
 * Runs Starter.Start through Program.Run as the engine would. It then checks that the static
 * DatabaseManager queries answer from the map linked in StartLinks, and that a start with no map
 * linked throws.
 */
using UnityEngine;
using MW2.Database;
using MW2.Database.Managers;
using MW2.Starter;
using Xunit;

namespace DatabaseTests
{
    [Collection("Static state")]
    public class StarterTests
    {
        [Fact]
        public void Start_LeavesTheDatabaseManagerAnsweringFromTheLinkedMap()
        {
            var unit = new UnitInfo();
            // The two avatar slots are null; only the array's identity is checked, showing that
            // GetSource returns the map's own array.
            var map = new DatabaseMap { headers = new[] { new DatabaseHeader { item = unit } }, grayscale = new Material(), avatars = new Texture2D[2] };
            var starter = new Starter { startLinks = new StartLinks { databaseMap = map }, databaseManager = new DatabaseManager() };

            Program.Run(starter.Start());

            Assert.Same(unit, Assert.Single(DatabaseManager.GetFiltered<UnitInfo>()));
            Assert.Same(unit, DatabaseManager.GetFilteredFirst<UnitInfo>());
            Assert.Same(map.avatars, DatabaseManager.GetSource(db => db.avatars));
            Assert.Same(map.grayscale, DatabaseManager.GetGrayscale());
        }

        [Fact]
        public void Start_WithNoMapLinked_Throws()
        {
            var starter = new Starter { startLinks = new StartLinks(), databaseManager = new DatabaseManager() };

            // The exception surfaces from inside Program.Run, which drives the Initialize that
            // Start yields.
            var error = Assert.Throws<UnityException>(() => Program.Run(starter.Start()));
            Assert.Equal("Database not found!", error.Message);
        }
    }
}
