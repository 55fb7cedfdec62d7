/*
 * Property-grid view for GaugeControl. It exposes the control's Face image manager as one
 * localized Image property, edited through ImageManagerEditor and shown through
 * ImageManagerConverter.
 */
using System.ComponentModel;
using System.Drawing.Design;
using ImageManager = WelmeBex.OBD2.Applications.ImageManager;
using LocalizedCategoryAttribute = WelmeBex.OBD2.Applications.LocalizedCategoryAttribute;
using LocalizedDisplayNameAttribute = WelmeBex.OBD2.Applications.LocalizedDisplayNameAttribute;
using LocalizedDescriptionAttribute = WelmeBex.OBD2.Applications.LocalizedDescriptionAttribute;

namespace App.Options
{
    public class GaugeImageDescriptor : LayoutPropertyBase
    {
        private GaugeControl control;

        internal GaugeImageDescriptor(GaugeControl control)
            : base(control)
        {
            this.control = control;
        }

        [LocalizedCategory("Category_Image"), LocalizedDisplayName("DisplayName_Image")]
        [Editor(typeof(ImageManagerEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ImageManagerConverter))]
        [LocalizedDescription("Description_Image")]
        public ImageManager Image { get { return this.control.Face; } }
    }
}
