using App.StringDecoding;

namespace App.Engine
{
    [EntityTable(ResourceStrings.TableKind.InvoiceDocument)]
    public partial class InvoiceDocument
    {
        private int id;
        private string name;
        private EngineLoad load;
        private ushort startCode;
        private ushort endCode;
        private int firstNumber;
        private int secondNumber;
        private int thirdNumber;
        private EngineStartMode startMode;
        private EngineMode mode;
        private int fourthNumber;
        private int fifthNumber;
        private string firstText;
        private string description;

        /// <summary>
        /// Shows the description, start and end codes, and the name.
        /// </summary>
        public override string ToString()
        {
            return string.Format((string)StringDecoder.GetString010(), Description, StartCode, EndCode, Name);
        }
    }
}
