namespace WelmeBex.Interfaces
{
    /// <summary>
    /// The program's preferences as handed to a plugin through IPluginContext.
    /// </summary>
    public interface IPreferences
    {
    }
}
