using App.StringDecoding;
using Channels;

namespace App.Engine
{
    [EntityTable(ResourceStrings.TableKind.ShipmentRecord)]
    public partial class ShipmentRecord : IPacketHeader
    {
        private int id;
        private byte mode;
        private ushort header;
        private int firstNumber;
        private int secondNumber;
        private int thirdNumber;
        private byte[] data;
        private string name;
        private EngineStage stage;
        private int recordId;
        /// <summary>
        /// Which record type this holds depends on the stage; IndexRange checks the type.
        /// </summary>
        private RecordBase record;
        private int fourthNumber;
        private int fifthNumber;
        /// <summary>
        /// Kept as text and turned into integers when an IndexRange is built.
        /// </summary>
        private string startAddress;
        private string endAddress;

        public override string ToString()
        {
            return string.Format((string)StringDecoder.GetString012(), Id, Name, Stage, StartAddress, EndAddress);
        }
    }
}
