/*
 * Record tied by TableMap to the ItemStatus table id, with an id, text, numeric code and sort
 * order.
 */
using WelmeBex ;

namespace Records
{
   [Preserve(AllMembers = true )]
   [TableMap (SchemaConstants.TableId.ItemStatus)]
   public class ItemStatus
   {
      private int id;
      private string text;
      private int code ;
      private int sortOrder =0 ;

      public ItemStatus ()
      {
      }
   }
}
