/*
 * Detail-kind schema row holding an id, a result, a timestamp and text.
 */
using System;

namespace Commands
{
	[SchemaTable(Schema.ColumnKind.Detail)]
	public class RecordDetail
	{
		private int _id;
		private ResultKind _result;
		private DateTime _timestamp;
		private string _text;
	}
}
