/*
 * Fills the name label, icon, preferences button and checkbox from the plugin when the control
 * loads, and later copies the checkbox back to the plugin's IsEnabled when ApplyChanges is called.
 * The preferences button shows the plugin's own editor inside a modal PopupDialogForm. Errors
 * while loading or editing are shown through the context's status display and not rethrown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using WelmeBex.Common;
using WelmeBex.PIDPlugin;
using WelmeBex.Plugin;
using WelmeBex.Controls;
using WelmeBex.Interfaces;

namespace WelmeBex.OBD2.Applications.Plugin
{
    public partial class PluginRow : UserControl, ISupportColorThemes
    {
        /// <summary>
        /// Set only in OnLoad, so ApplyChanges on a row that never loaded leaves IsEnabled
        /// untouched.
        /// </summary>
        private bool completed;

        //
        // Private Fields
        //
        private IContext context;
        private IPlugin plugin;

        //
        // Public Constructors
        //
        public PluginRow(IContext context, IPlugin plugin)
        {
            InitializeComponent();
            this.context = context;
            this.plugin = plugin;
        }

        //
        // Public Instance Methods
        //
        /// <summary>
        /// Make any adjustments that were required
        /// </summary>
        public bool ApplyChanges()
        {
            // Returns true only when IsEnabled really changed: an enabled plugin whose box was
            // unchecked becomes disabled and gives true, while an unchanged box gives false.
            bool retVal = false;
            
            if (completed)
            {
                // Is enabled check box was changed
                if (plugin.IsEnabled != mCheckBoxDisablePlugin.Checked)
                {
                    // set it to the new value
                    plugin.IsEnabled = mCheckBoxDisablePlugin.Checked;
                    retVal = true;
                }
            }

            return retVal;
        }

        //
        // Private Instance Methods
        //
        private void HandleException(Exception e)
        {
            // Shows the error and swallows it, so a failing plugin does not break the surrounding
            // settings view.
            context.StatusDisplay.DisplayError(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            try
            {
                base.OnLoad(e);
                completed = true;

                mLabelPluginName.Text = plugin.PluginName;

                if (plugin.PreferenceEditor != null)
                {
                    mButtonBuiltinPreferences.Enabled = true;
                }
                else
                {
                    mButtonBuiltinPreferences.Enabled = false;
                }

                // With no editor the button is hidden as well as disabled, so PluginRow_Edit is
                // reached only when PreferenceEditor is not null.
                mButtonBuiltinPreferences.Visible = mButtonBuiltinPreferences.Enabled;

                // Without a plugin image, the default icon set by the designer stays.
                if (plugin.Image32x32 != null)
                {
                    mPictureBoxPlugin.BackgroundImage = plugin.Image32x32;
                }

                mCheckBoxDisablePlugin.Checked = plugin.IsEnabled;
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        private void PluginRow_Edit(object sender, EventArgs e)
        {
            try
            {
                using (PopupDialogForm popFrm = new PopupDialogForm())
                {
                    popFrm.SetUserControl(plugin.PreferenceEditor);
                    popFrm.ShowDialog();
                    // Takes the editor back out of the form before the using block disposes the
                    // form, because a form disposes the controls it still holds.
                    popFrm.RemoveUserControl();
                }
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        //
        // SupportClorThemes Methods
        //
        /// <summary>
        /// This method exists so that the forms can change themes.
        /// </summary>
        /// <param name="theme"></param>
        public void SetColorMode(ColorTheme theme)
        {
            // Always black, whatever theme is passed.
            mLabelPluginName.ForeColor = Color.Black;
        }
    } 
}
