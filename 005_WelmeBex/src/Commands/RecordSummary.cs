/*
 * Summary-kind schema row recording a named count and a double value with a timestamp.
 */
using System;

namespace Commands
{
	[SchemaTable(Schema.ColumnKind.Summary)]
	public class RecordSummary
	{
		private int _id;
		private string _name;
		private int _count;
		private DateTime _timestamp;
		private double _value;
	}
}
