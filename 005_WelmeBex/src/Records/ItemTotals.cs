/*
 * Record tied by TableMap to the ItemTotals table id, holding an id, a name and an integer total.
 */
using WelmeBex ;

namespace Records
{
   [Preserve(AllMembers =true )]
   [TableMap (SchemaConstants.TableId.ItemTotals)]
   public class ItemTotals
   {
      private int id ;
      private string name ;
      private int total   ;
      public ItemTotals()
      {
      }
   }
}
