/*
 * Record tied by TableMap to the ItemDescriptor table id, with an id, group id, name and sort
 * order.
 */
using WelmeBex;

namespace Records
{
   [Preserve(AllMembers =true)]
   [TableMap (SchemaConstants.TableId.ItemDescriptor)]
   public class ItemDescriptor
   {
      private int id ;
      private int groupId ;
      private string name ;
      private int sortOrder = 0 ;

      public ItemDescriptor()
      {
      }
   }
}
