using MW2.Database;

/// <summary>
/// A scriptable item as a game defines one: the settings of a unit.
/// </summary>
public class UnitInfo : DatabaseItemInfo<UnitInfo>
{
    public int health;
}
