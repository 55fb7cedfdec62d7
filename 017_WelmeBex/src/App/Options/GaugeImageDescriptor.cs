using System.ComponentModel;
using System.Drawing.Design;

namespace App.Options
{
    /// <summary>
    /// Property grid view of a picture element; it exposes only the face, which is edited in place,
    /// so there is no setter.
    /// </summary>
    public class GaugeImageDescriptor : LayoutPropertyBase
    {
        private GaugeControl control;

        internal GaugeImageDescriptor(GaugeControl control)
            : base(control)
        {
            this.control = control;
        }

        [global::f.a("Category_Image"), global::f.b("DisplayName_Image")]
        [Editor(typeof(FuelDisplayEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(AlTypeConverter))]
        [global::f.A("Description_Image")]
        public ColorZones Image { get { return this.control.Face; } }
    }
}
