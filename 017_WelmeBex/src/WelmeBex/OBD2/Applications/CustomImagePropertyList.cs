/*
 * Adds the background image manager of a GaugeControl to the layout properties, edited
 * through ImageSetupEditor and displayed via ImageManagerConverter. The property has no setter, so
 * the grid can never assign a new manager; any change must go through the returned instance.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using WelmeBex.OBD2.Applications;
using WelmeBex.PIDPlugin;
using App.Options;

namespace WelmeBex.OBD2.Applications
{
   public class CustomImagePropertyList : PropertyList
   {
      /// <summary>
      /// Keeps the panel's own type, because the base class holds the item only as an
      /// IDashboardItem.
      /// </summary>
      private GaugeControl _myDbItem;

      internal CustomImagePropertyList(GaugeControl dashboardItem)
         : base(dashboardItem)
      {
         _myDbItem = dashboardItem;
      }

      [Editor( typeof( ImageSetupEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
      [DisplayName ("Image" )]
      [LocalizedCategory( "Category_Image" )]
      [LocalizedDisplayName( "DisplayName_Image" )]
      [LocalizedDescription( "Description_Image" )]
      [TypeConverter(typeof( App.Options.ImageManagerConverter ))]
      public ImageManager BackgroundImageManager
      {
         get
         {
            return _myDbItem.Face;
         }
      }
   }
}
