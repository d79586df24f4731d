namespace MW2.Gameplay.Modules.Mods
{
    /// <summary>
    /// Declared for DatabaseMap's mod-type tables; the code that names its values lies outside the
    /// database layer.
    /// </summary>
    public enum ModType
    {
    }
}
