/*
 * Declares three record types tagged with RecordTable attributes keyed by ColumnNames.ColumnKind
 * members. A FileHeader holds an array of FileSection, each with its own SensorKind and raw bytes.
 */
using App.StringDecoding;

namespace App.Entities
{
    [RecordTable(ColumnNames.ColumnKind.Name43)]
    public partial class FileHeader
    {
        private int liveDataId;
        private ushort eventDtcID;
        private ushort eventInfo;
        private SensorRange storage_type;
        private int diagnosticId;
        private string vin;
        private string activeProtocol;
        private FileSection[] phevParams;

        /// <summary>
        /// Uses the same decoded pair format as RecordRange.ToString, with DiagnosticId first and
        /// LiveDataId second.
        /// </summary>
        public override string ToString()
        {
            return string.Format((string)StringDecoder.DecodePairFormat(), DiagnosticId, LiveDataId);
        }
    }

    [RecordTable(ColumnNames.ColumnKind.Name48)]
    public class FileSection
    {
        private int paramNameID;
        private int paramValueID;
        private int paramOffset;
        private int paramLength;
        private SensorKind sensorKind;
        private byte[] data;
    }

    [RecordTable(ColumnNames.ColumnKind.Name53)]
    public class FileNote
    {
        private int favoriteListID;
        private string favoriteListName;
    }
}
