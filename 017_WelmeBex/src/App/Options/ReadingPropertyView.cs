using WelmeBex.Resources.General;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

namespace App.Options
{
    /// <summary>
    /// Property grid view of a reading.
    /// </summary>
    public class ReadingPropertyView : LayoutPropertyBase
    {
        public ReadingPropertyView(IReportExporter exporter) : base(exporter)
        {
        }

        [Category("OBD-II")]
        [GeneralResourcefulDisplayName("ItemText")]
        [global::f.A("Description_PID")]
        [TypeConverter(typeof(ItemConverter))]
        [Editor(typeof(ItemEditor), typeof(UITypeEditor))]
        public SelectionResults.IListItem LoggableItem
        {
            get => host.cZCFA;
            set => host.cZCFA = value;
        }
    }

    /// <summary>
    /// Location and size properties of the exporter's control.
    /// </summary>
    public class LayoutPropertyBase
    {
        protected IReportExporter host;

        public LayoutPropertyBase(IReportExporter exporter)
        {
            host = exporter;
        }

        [global::f.b("DisplayName_Location")]
        [global::f.a("Category_Layout")]
        [global::f.A("Description_Location")]
        public Point Location
        {
            get => host.OwnerControl.Location;
            set => host.OwnerControl.Location = value;
        }

        [global::f.b("DisplayName_Size")]
        [global::f.a("Category_Layout")]
        [global::f.A("Description_Size")]
        public Size Size
        {
            get => host.OwnerControl.Size;
            set => host.OwnerControl.Size = value;
        }
    }
}
