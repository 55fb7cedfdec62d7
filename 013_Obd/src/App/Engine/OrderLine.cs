using App.StringDecoding;

namespace App.Engine
{
    [EntityTable(ResourceStrings.TableKind.OrderLine)]
    public partial class OrderLine : IEngineInfo
    {
        private int id;
        private int documentId;
        private EngineLoad load;
        private ushort header;
        private string code;
        private string firstText;
        private string secondText;
        private EngineState state;
        private string description;

        /// <summary>
        /// Shows the code and description, joined by a separator string.
        /// </summary>
        public override string ToString()
        {
            return string.Concat(Code, StringDecoder.DecodeAt8830Len6(), Description);
        }
    }
}
