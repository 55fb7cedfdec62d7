using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using App.Text;
using ImageManager = WelmeBex.OBD2.Applications.ImageManager;
using ImageSetup = WelmeBex.OBD2.Applications.ImageSetup;

namespace App.Options
{
    /// <summary>
    /// Property-grid editor for an ImageManager value. It edits the passed object in place and hands
    /// the same instance back, so the grid sees no new reference.
    /// </summary>
    public class ImageManagerEditor : UITypeEditor
    {
        /// <summary>
        /// Edits value of object.
        /// </summary>
        /// <param name="context">An <see cref="T:System.ComponentModel.ITypeDescriptorContext"/> that can be used to gain additional context information.</param>
        /// <param name="provider">An <see cref="T:System.IServiceProvider"/> that this editor can use to obtain services.</param>
        /// <param name="value">The object to edit.</param>
        /// <returns>The new value of the object. If the value of the object has not changed, this should return the same object it was passed.</returns>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Ensure values are valid:
            if (provider != null && provider.GetService(typeof(IWindowsFormsEditorService)) != null && value is ImageManager && value != null)
            {
                // Get image manager value:
                ImageManager bu = value as ImageManager;

                // Create form:
                using (WelmeBex.PopupDialogForm fDialog = new WelmeBex.PopupDialogForm())
                {
                    // Panel control:
                    ImageSetup up = new ImageSetup();

                    // Apply values:
                    up.ImageLayout = bu.ImageLayout;
                    // Only ImageLayout, ImageFileName and ImageStorageFormat go through the dialog; any other
                    // state on the image manager is left untouched.
                    up.ImageFileName = bu.ImageFileName;
                    up.ImageStorageFormat = bu.ImageStorageFormat;

                    // Add to form:
                    fDialog.SetUserControl(up);

                    // Show dialog:
                    if (fDialog.ShowDialog() == DialogResult.OK)
                    {
                        // Get new values from dialog:
                        bu.ImageLayout = up.ImageLayout;
                        // Values are copied back only on OK; cancelling leaves the original object
                        // exactly as it was.
                        bu.ImageFileName = up.ImageFileName;
                        bu.ImageStorageFormat = up.ImageStorageFormat;
                    }
                }
            }

            // Return value:
            return value;
        }

        // Indicates editing style to property grid
        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Modal makes the grid show an ellipsis button that calls EditValue.
            return (UITypeEditorEditStyle.Modal);
        }
    }

    /// <summary>
    /// Converter that lets the property grid show an ImageManager as a single line of text. Conversion
    /// from any other type is not offered.
    /// </summary>
    class ImageManagerConverter : TypeConverter
    {
        // Constructors

        public ImageManagerConverter()
        {
        }

        // Overrides

        /// <summary>
        /// Says which classes this type converter is able to convert from.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="sourceType"></param>
        /// <returns></returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return (sourceType == typeof(ImageManager));
        }

        /// <summary>
        ///  Says which classes this type converter can convert to.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="destinationType"></param>
        /// <returns></returns>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return (destinationType == typeof(ImageManager) || destinationType == typeof(string));
        }

        /// <summary>
        /// Required override. Converts a variable of source type to an ImageManager object.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="culture"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            // An ImageManager is passed through as the same instance; anything else gives null.
            if (value is ImageManager)
            {
                return value as ImageManager;
            }
            return null;
        }

        /// <summary>
        /// Converts an ImageManager object (source) to a variable of destination type.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="culture"></param>
        /// <param name="value"></param>
        /// <param name="destinationType"></param>
        /// <returns></returns>
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            // Same-type conversion returns the value unchanged.
            if (destinationType == typeof(ImageManager))
            {
                return value;
            }
            else if (destinationType == typeof(string))
            {
                // 'value' is of type ImageManager:
                if (value is ImageManager)
                {
                    // Image is null:
                    if ((value as ImageManager).Image == null)
                    {
                        // Display no source text:
                        return StringDecoder.DecodeNoSourceText();
                    }
                    else
                    {
                        // Display file name:
                        return System.IO.Path.GetFileName((value as ImageManager).ImageFileName);
                    }
                }
                else
                {
                    // Non-ImageManager input yields an empty string.
                    return string.Empty;
                }
            }
            return false;
        }
    }
}
