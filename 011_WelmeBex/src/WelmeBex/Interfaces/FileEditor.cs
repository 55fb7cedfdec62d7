/*
 * Gives EditableFileInfo properties a modal file-open dialog in the property grid. EditValue reads
 * any FileFilterAttribute on the property, shows one OpenFileDialog that is created on first use
 * and kept for later edits, and returns a new EditableFileInfo built from the chosen file name or,
 * on Cancel, from the value it was given. _editValue holds the value only for the length of one
 * call.
 */
using System;
using System.IO;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.Windows.Forms;
using WelmeBex.Interfaces.Properties;

namespace WelmeBex.Interfaces
{
    /// <summary>
    /// This class provides the a means of specifying a UI for our FileInfo class.
    /// </summary>
    public class FileEditor : UITypeEditor
    {
        #region Public Methods

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Get the FileFilterAttribute from the property
            Attribute attrib = context.PropertyDescriptor.Attributes[typeof(FileFilterAttribute)];

            // Store the initial value - which will be returned unchanged should the user click Cancel.
            _editValue = value;

            // Get an instance of the service that provides direct access to the Properties Dialog
            if (provider != null &&
                (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService)) != null)
            {
                // Initialize the OpenFileDialog with appropriate filters
                if (_openFileDialog == null)
                {
                    // Title, filter and starting folder are set only here, when the dialog is
                    // first made; later edits reuse them.
                    _openFileDialog = new OpenFileDialog();
                    _openFileDialog.Title = Properties.Resources.SelectFileText;
                    _openFileDialog.CheckPathExists = true;

                    if (attrib != null)
                    {
                        _openFileDialog.Filter = ((FileFilterAttribute)attrib).Filter;
                    }
                    else
                    {
                        _openFileDialog.Filter = String.Format("{0} (*.*)|*.*", Properties.Resources.AllFilesText);
                    }

                    if (value != null && value.ToString() != String.Empty)
                    {
                        // Starts the dialog in the folder of the current file, taken from the
                        // value's text; an empty value skips this.
                        _openFileDialog.InitialDirectory = Path.GetDirectoryName(_editValue.ToString());
                    }
                }

                // Show the dialog modally. If the user selects a new file, store it
                string currentFile = _editValue != null ? _editValue.ToString() : null;
                // Preselects the current file so the dialog opens on it.
                if (currentFile != null) _openFileDialog.FileName = _editValue.ToString();

                // Only OK replaces the stored value; Cancel or closing the dialog keeps the
                // incoming value.
                if (_openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    _editValue = _openFileDialog.FileName;
                }
            }
            // Without a provider or editor service no dialog appears, and the incoming value's
            // text passes through here.
            value = _editValue;
            // Cleared so the field holds nothing between edits.
            _editValue = null;
            // A fresh instance is always returned, even on Cancel; a null value becomes an empty
            // path.
            return new EditableFileInfo(value != null ? value.ToString() : String.Empty);
        }

        /// <summary>
        /// Indicates that the text editor pops up a modal dialog
        /// </summary>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        #endregion

        #region Private Members

        private object _editValue;
        private OpenFileDialog _openFileDialog;

        #endregion
    }
}
