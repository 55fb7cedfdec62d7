using App.StringDecoding;

namespace App.Engine
{
    [EntityTable(ResourceStrings.TableKind.QuantityBlock)]
    public partial class QuantityBlock
    {
        private int id;
        private int documentId;
        private int quantity;
        private int position;
        private string unit;

        public override string ToString()
        {
            // Shows the quantity and unit through a format string; position is not shown.
            return string.Format((string)StringDecoder.GetString009(), Quantity, Unit);
        }
    }
}
