/*
 * Sets up a database map by hand, links it through a Starter, drives the start coroutine with Run,
 * then prints what the static DatabaseManager queries return. The queries work only after Run has
 * finished, because Starter.Start publishes StartLinks.instance and then yields
 * DatabaseManager.Initialize, which Run executes as a nested coroutine.
 */
using System;
using System.Collections;
using System.Linq;
using UnityEngine;
using UnityEngine.UI.Windows.Plugins.Localization;
using MW2.Database;
using MW2.Database.Managers;
using MW2.Gameplay.Modules.Mods;
using MW2.Starter;

/// <summary>
/// Plays Unity's part: it loads the database asset, builds the start scene, runs the starter's
/// coroutine and then asks the database manager.
/// </summary>
public static class Program
{
    public static void Main()
    {
        var footman = new UnitInfo { title = new LocalizationKey { key = "unit.footman" }, health = 100 };
        var archer = new UnitInfo { title = new LocalizationKey { key = "unit.archer" }, health = 60 };
        var tower = new TowerView { id = 1, title = new LocalizationKey { key = "tower.arrow" }, range = 5 };
        // The third header sets isMono, so the tower is reached through GetFilteredMono.
        // keyModTypes lines up with modTypes index by index.
        var map = new DatabaseMap
        {
            headers = new[]
            {
                new DatabaseHeader { item = footman },
                new DatabaseHeader { item = archer },
                new DatabaseHeader { isMono = true, item = tower },
            },
            modTypes = new[] { (ModType)1, (ModType)2 },
            keyModTypes = new[] { new LocalizationKey { key = "mod.fire" }, new LocalizationKey { key = "mod.ice" } },
            grayscale = new Material(),
        };

        var starter = new Starter
        {
            startLinks = new StartLinks { databaseMap = map },
            databaseManager = new DatabaseManager(),
        };
        Program.Run(starter.Start());

        var units = DatabaseManager.GetFiltered<UnitInfo>();
        Console.WriteLine("GetFiltered<UnitInfo>(): " + string.Join(", ", units.Select(u => u.title.key + " (" + u.health + ")")));
        // The footman has 100 and is skipped, so the first match in header order is the archer.
        var weak = DatabaseManager.GetFilteredFirst<UnitInfo>(u => u.health < 80);
        Console.WriteLine("GetFilteredFirst<UnitInfo>(health < 80): " + weak.title.key);
        var towers = DatabaseManager.GetFilteredMono<TowerView>();
        Console.WriteLine("GetFilteredMono<TowerView>(): " + string.Join(", ", towers.Select(t => t.title.key + " (id " + t.id + ", range " + t.range + ")")));
        // GetSource hands the linked map to the lambda. ModType 2 sits at index 1 of modTypes, so
        // this prints mod.ice.
        var modName = DatabaseManager.GetSource(db => db.GetModTypeLocalization((ModType)2));
        Console.WriteLine("GetSource(db => db.GetModTypeLocalization(2)): " + modName.key);
        Console.WriteLine("GetGrayscale() is the linked material: " + (DatabaseManager.GetGrayscale() == map.grayscale));
    }

    /// <summary>
    /// Runs a coroutine to its end as Unity does: a yielded IEnumerator runs nested first.
    /// </summary>
    public static void Run(IEnumerator routine)
    {
        // Drives the enumerator until MoveNext returns false. Yielded values that are not
        // enumerators, such as null, are skipped with no frame wait.
        while (routine.MoveNext() == true)
        {
            var nested = routine.Current as IEnumerator;
            // The nested routine runs to its end before the outer one resumes, depth first, and
            // Starter.Start relies on this for Initialize.
            if (nested != null) Program.Run(nested);
        }
    }
}
