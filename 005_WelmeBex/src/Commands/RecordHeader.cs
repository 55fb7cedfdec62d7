/*
 * Header-kind schema row pairing an id with a polarity and a timestamp.
 */
using System;

namespace Commands
{
	[SchemaTable(Schema.ColumnKind.Header)]
	public class RecordHeader
	{
		private int _id;
		private Polarity _polarity;
		private DateTime _timestamp;
	}
}
