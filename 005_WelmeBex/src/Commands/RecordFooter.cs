/*
 * Footer-kind schema row implementing IDeviceInfo, holding ids, descriptive device strings,
 * integer flags and notes.
 */
namespace Commands
{
	[SchemaTable(Schema.ColumnKind.Footer)]
	public class RecordFooter : IDeviceInfo
	{
		private int _id;
		private int _parentId;
		private string _name;
		private string _model;
		private string _version;
		private int _flags;
		private string _notes;
	}
}
