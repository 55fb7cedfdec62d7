/*
 * Each instance starts with an empty dictionary mapping PacketDescriptor to EntryList.
 */
using System.Collections.Generic;

namespace be;
using App.Data;

internal class EntryIndex
{
	private readonly Dictionary<PacketDescriptor, EntryList> lists = new Dictionary<PacketDescriptor, EntryList>();

	public EntryIndex()
	{
	}
}
