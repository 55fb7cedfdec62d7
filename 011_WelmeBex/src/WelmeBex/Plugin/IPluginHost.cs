using System;
using System.Drawing;
using System.Windows.Forms;

namespace WelmeBex.Plugin
{
    /// <summary>
    /// Host construct for a plugin to interface the host/plugin to the application
    /// </summary>
    public interface IPluginHost
    {
        Interfaces.IPluginContext Context { get; }

        /// <summary>
        /// Adds the pluginControl as a page
        /// </summary>
        void AddPage(IPlugin plugin, string name, Image image, Control control);

        /// <summary>
        /// Raised so plugins can release resources before the application exits.
        /// </summary>
        event EventHandler ApplicationClosing;
    }
}
