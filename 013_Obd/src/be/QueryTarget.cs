/*
 * Wraps a PacketRecord and unpacks its items into a typed field chosen by Source.
 */
using System.Linq;
using System.Collections;
using System.Collections.Generic;

namespace be;
using App.Data;

internal class QueryTarget
{
	private readonly PacketRecord packet;

	private readonly MeasurementRecord[] measurements;

	private readonly ReferenceKey reference;

	private readonly EntryCollection collection;

	internal QueryTarget(PacketRecord record)
	{
		packet = record;
		// Other sources leave all three fields null. Reference and Collection read Items[0], which
		// must exist and have the matching type.
		switch (record.Source)
		{
		default:
			return;
		case EventSource.Measurement:
			measurements = Enumerable.ToArray<MeasurementRecord>(Enumerable.Cast<MeasurementRecord>((IEnumerable)record.Items));
			return;
		case EventSource.Reference:
			reference = (ReferenceKey)record.Items[0];
			return;
		case EventSource.Collection:
			collection = (EntryCollection)(object)record.Items[0];
			return;
		}
	}
}
