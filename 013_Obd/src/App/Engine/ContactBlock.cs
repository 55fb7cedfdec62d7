using App.StringDecoding;

namespace App.Engine
{
    [EntityTable(ResourceStrings.TableKind.ContactBlock)]
    public partial class ContactBlock
    {
        private int id;
        private int number;
        private string primaryText;
        private string secondaryText;
        private string extraText;

        public override string ToString()
        {
            // Shows the number, primary text, extra text and secondary text, in that order.
            return string.Format((string)StringDecoder.GetString013(), Number, PrimaryText, ExtraText, SecondaryText);
        }
    }
}
