using App.StringDecoding;

namespace App.Engine
{
    [EntityTable(ResourceStrings.TableKind.AddressBlock)]
    public partial class AddressBlock
    {
        private int id;
        private int number;
        private string firstText;
        private string secondText;
        private string thirdText;
        private string fourthText;

        public override string ToString()
        {
            // Number is passed twice, so the format string can put it in two places.
            return string.Format((string)StringDecoder.GetString008(), Number, ThirdText, FourthText, Number, FirstText, SecondText);
        }
    }
}
