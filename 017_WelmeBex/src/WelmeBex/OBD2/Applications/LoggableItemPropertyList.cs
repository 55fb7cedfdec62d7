/*
 * Property-grid wrapper that adds the logged reading a dashboard item shows (moved here from
 * DashboardControl.cs, whose dashboard item reader stays out of the build).
 */
using System.ComponentModel;
using System.Drawing.Design;
using App.Options;

namespace WelmeBex.OBD2.Applications
{
    #region LoggableItemPropertyList
    /// <summary>
    /// Property-grid wrapper that exposes which logged reading a dashboard item shows; the value is
    /// read from and written to the item itself (its Value).
    /// </summary>
    public class LoggableItemPropertyList : PropertyList
    {
        public LoggableItemPropertyList(IDashboardItem dashboardItem)
            : base(dashboardItem)
        { }

        #region Property LoggableItem =============================================
        /// <summary>
        /// The converter turns the item into grid text, the editor provides the picker, and the
        /// property appears as Item under the OBD-II category with a localized description looked
        /// up by Description_PID.
        /// </summary>
        [TypeConverter(typeof(ItemConverter))]
        [Editor(typeof(ItemEditor), typeof(UITypeEditor))]
        [DisplayName("Item")]
        [LocalizedDescription("Description_PID")]
        [Category("OBD-II")]
        public WelmeBex.Utilities.LoggableItem LoggableItem
        {
            get { return _dashboardItem.Value; }
            set { _dashboardItem.Value = value; }
        }
        #endregion
    }
    #endregion
}
