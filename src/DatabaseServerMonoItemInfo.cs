/*
 * Extends DatabaseMonoItemInfo with one serialized integer, clientId. Such components therefore
 * carry a title, a description, icons, the DatabaseMonoItemBase identity and filter fields, and
 * this number. The class adds no behaviour of its own.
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
    public class DatabaseServerMonoItemInfo<T> : MW2.Database.DatabaseMonoItemInfo<T> where T : UnityEngine.MonoBehaviour
    {
        /// <summary>
        /// Independent of the inherited long id. Equals, GetHashCode and the equality operators
        /// read only id, so two items with the same clientId but different ids are not equal.
        /// </summary>
        [Header("Server Client ID")]
        public int clientId;
    }
}
