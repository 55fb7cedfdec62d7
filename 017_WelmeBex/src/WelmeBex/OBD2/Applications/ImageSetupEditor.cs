/*
 * Opens the image settings panel in a modal popup when a property holding an ImageManager is
 * edited in a property grid. It copies the three settings back only if the user confirms.
 */
namespace WelmeBex.OBD2.Applications
{
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    /// <summary>
    /// Summary description for ImageSetupEditor.
    /// </summary>
    public class ImageSetupEditor : UITypeEditor
    {
        public override object EditValue(ITypeDescriptorContext context, 
            IServiceProvider provider, object value)
        {
            // The dialog only opens when the host offers a Windows Forms editor service and the
            // value is an ImageManager. Otherwise the value comes back untouched.
            if ((provider != null) && 
                (provider.GetService(typeof(IWindowsFormsEditorService)) 
                 is IWindowsFormsEditorService) && 
                (value is ImageManager) && 
                (value != null))
            {
                ImageManager image = (ImageManager)value;
                // create a popup form and put the Image Setup UserControl in it.
                PopupDialogForm pdf = new PopupDialogForm();
                try
                {
                    ImageSetup imageSetup = new ImageSetup();
                    // give the setup control the edited Image's current layout and filename
                    imageSetup.ImageLayout = image.ImageLayout;
                    imageSetup.ImageFileName = image.ImageFileName;
                    imageSetup.ImageStorageFormat = image.ImageStorageFormat;
                    pdf.SetUserControl(imageSetup);
                    // if user confirmed changes, update the Image's properties
                    if (pdf.ShowDialog() == DialogResult.OK)
                    {
                        image.ImageLayout = imageSetup.ImageLayout;
                        // Setting ImageFileName reloads the file and resets the storage format to
                        // FilePath. The storage format must therefore be assigned after it, or an
                        // embedded choice would be lost.
                        image.ImageFileName = imageSetup.ImageFileName;
                        image.ImageStorageFormat = imageSetup.ImageStorageFormat;
                    }
                }
                finally
                {
                    if (pdf != null)
                    {
                        pdf.Dispose();
                    }
                }
            }
            // The ImageManager is changed in place, so the same reference is returned whether the
            // user confirmed or cancelled.
            return value;
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // make this modal (window editors aren't usually modal) just
            // to keep it from looking stupid.
            return UITypeEditorEditStyle.Modal;
        }
    }
}
