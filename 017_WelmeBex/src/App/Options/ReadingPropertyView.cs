/*
 * Adapters that expose a dashboard item's properties to a property grid. The base class maps
 * Location and Size directly onto the item's owner control, and the derived view adds the reading
 * shown by the item, read and written through the item's Value. The attributes supply the grid's
 * category, localized name and description, and the converter and editor used to display and pick
 * the reading. Nothing is cached, so every get and set goes to the live item.
 */
using WelmeBex.Resources.General;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using LocalizedCategoryAttribute = WelmeBex.OBD2.Applications.LocalizedCategoryAttribute;
using LocalizedDisplayNameAttribute = WelmeBex.OBD2.Applications.LocalizedDisplayNameAttribute;
using LocalizedDescriptionAttribute = WelmeBex.OBD2.Applications.LocalizedDescriptionAttribute;

namespace App.Options
{
    /// <summary>
    /// Property grid view of a reading.
    /// </summary>
    public class ReadingPropertyView : LayoutPropertyBase
    {
        public ReadingPropertyView(IDashboardItem item) : base(item)
        {
        }

        [Category("OBD-II")]
        [GeneralResourcefulDisplayName("ItemText")]
        [LocalizedDescription("Description_PID")]
        [TypeConverter(typeof(ItemConverter))]
        [Editor(typeof(ItemEditor), typeof(UITypeEditor))]
        public WelmeBex.Utilities.LoggableItem LoggableItem
        {
            get => host.Value;
            set => host.Value = value;
        }
    }

    /// <summary>
    /// Location and size properties of the dashboard item's control.
    /// </summary>
    public class LayoutPropertyBase
    {
        protected IDashboardItem host;

        /// <summary>
        /// The dashboard item whose properties these are.
        /// </summary>
        internal IDashboardItem Item => host;

        public LayoutPropertyBase(IDashboardItem item)
        {
            host = item;
        }

        [LocalizedDisplayName("DisplayName_Location")]
        [LocalizedCategory("Category_Layout")]
        [LocalizedDescription("Description_Location")]
        public Point Location
        {
            // A set moves or resizes the control at once; nothing is applied later.
            get => host.OwnerControl.Location;
            set => host.OwnerControl.Location = value;
        }

        [LocalizedDisplayName("DisplayName_Size")]
        [LocalizedCategory("Category_Layout")]
        [LocalizedDescription("Description_Size")]
        public Size Size
        {
            get => host.OwnerControl.Size;
            set => host.OwnerControl.Size = value;
        }
    }
}
