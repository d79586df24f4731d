using MW2.Database;

/// <summary>
/// A mono item as a game defines one: the component of a tower prefab.
/// </summary>
public class TowerView : DatabaseMonoItemInfo<TowerView>
{
    public int range;
}
