using System.Drawing;
using System.Windows.Forms;

namespace WelmeBex.Plugin
{
    public interface IPlugin
    {
        /// <summary>
        /// Required interface implementation for the initialization of the plugin. This method will
        /// be called by the host before any other plugin method.
        /// </summary>
        bool Initialize(IPluginHost pluginHost);

        /// <summary>
        /// Gets the plugin name
        /// </summary>
        string PluginName { get; }

        /// <summary>
        /// Gets an instance of the preference editor UI
        /// </summary>
        Control PreferenceEditor { get; }

        /// <summary>
        /// Gets the image resource for use in visualizing the plugin, e.g. on a tab control in a
        /// Windows Forms application.
        /// </summary>
        Image Image32x32 { get; }

        /// <summary>
        /// Lets the host switch the plugin on or off after it is initialized.
        /// </summary>
        bool IsEnabled { get; set; }
    }
}
