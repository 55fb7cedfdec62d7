/*
 * Record tied by TableMap to the ItemLabel table id, holding an id and text.
 */
using WelmeBex ;

namespace Records
{
   [Preserve(AllMembers =true )]
   [TableMap (SchemaConstants.TableId.ItemLabel)]
   public class ItemLabel
   {
      private int id ;
      private string text  ;

      public ItemLabel ()
      {
      }
   }
}
