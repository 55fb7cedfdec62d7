/*
 * Item-kind schema row that pairs a name with an integer value under an id.
 */
namespace Commands
{
	[SchemaTable(Schema.ColumnKind.Item)]
	public class RecordItem
	{
		private int _id;
		private string _name;
		private int _value;
	}
}
