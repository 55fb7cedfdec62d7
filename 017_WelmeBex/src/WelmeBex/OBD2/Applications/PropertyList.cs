/*
 * Wraps a dashboard item so that a property grid can edit the position and size of its control.
 * Every read and write goes straight to the item's Control, and the attributes supply the keys for
 * the localized category, name and description.
 */
using System.Drawing;
using System.Drawing.Design;
using App.Options;

namespace WelmeBex.OBD2.Applications
{
   public class PropertyList
   {
      /// <summary>
      /// Derived lists keep this reference and add their own properties alongside Location and
      /// Size.
      /// </summary>
      protected IDashboardItem _dashboardItem;

      public PropertyList(IDashboardItem dashboardItem)
      {
         _dashboardItem = dashboardItem;
      }

      [LocalizedCategory( "Category_Layout")]
      [LocalizedDescription( "Description_Location" )]
      [LocalizedDisplayName( "DisplayName_Location" )]
      public Point Location
      {
         get
         {
            return _dashboardItem.OwnerControl.Location;
         }
         set
         {
            _dashboardItem.OwnerControl.Location = value;
         }
      }

      [LocalizedCategory( "Category_Layout")]
      [LocalizedDisplayName( "DisplayName_Size" )]
      [LocalizedDescription( "Description_Size" )]
      public Size Size
      {
         get
         {
            return _dashboardItem.OwnerControl.Size;
         }
         set
         {
            _dashboardItem.OwnerControl.Size = value;
         }
      }
   }
}
