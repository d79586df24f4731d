// Namespaces of the game that the database files import and take nothing from.
namespace MW2.Gameplay.Modules.Mods.Data
{
}

namespace MW2.Gameplay.FogOfWar
{
}

namespace MW2.Gameplay.InputHandling.ControlHandlers
{
}

namespace MW2.Gameplay.InputHandling.Cursor
{
}

namespace MW2.Gameplay.Modules.Traps
{
}

namespace MW2.Gameplay.Scene.Construction
{
}

namespace MW2.Gameplay.Scene.Shadows
{
}

namespace MW2.Gameplay.Achievements.Logs
{
}

namespace MW2.Quality
{
}

namespace MW2.Cheats.UI
{
}

namespace MW2.Overlay
{
}

namespace MW2.Social
{
}
