using System;

namespace WelmeBex.PIDPlugin
{
    /// <summary>
    /// Receives the errors a PID plugin cannot handle itself.
    /// </summary>
    public interface IErrorHandler
    {
        void DisplayException(Exception ex);
    }

    /// <summary>
    /// What the host hands to each PID plugin when it initializes it.
    /// </summary>
    public interface IPIDPluginContext
    {
        IErrorHandler ErrorHandlerSelf { get; }

        /// <summary>
        /// The folder a plugin keeps its own files in.
        /// </summary>
        string PluginDataFolder { get; }

        /// <summary>
        /// Raised when the host shows a page.
        /// </summary>
        event EventHandler PageActivated;
    }
}
