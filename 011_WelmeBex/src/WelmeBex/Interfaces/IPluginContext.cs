namespace WelmeBex.Interfaces
{
    public interface IPluginContext
    {
        /// <summary>
        /// Gets the error message status bar for displaying error messages
        /// </summary>
        IErrorDisplay ErrorDisplay { get; }

        IColorTheme ColorTheme { get; }

        IWindowManager WindowManager { get; }

        string MyDocumentsPath { get; }

        string ApplicationDataDirectory { get; }

        IPreferences IPreferences { get; }
    }
}
