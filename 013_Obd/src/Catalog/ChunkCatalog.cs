/*
 * A FuelParameter range catalog whose GetChunkSegments lazily yields five CodedPayloads, pairing
 * offsets 0 to 128 in steps of 32 with MessageParsers over Range00 to Range80.
 */
using System.Collections.Generic;
using Obd;

namespace Catalog
{
	internal class ChunkCatalog : CatalogCore.RangeCatalog<FuelParameter>
	{
		public ChunkCatalog()
		{
		}

		internal IEnumerable<CodedPayload> GetChunkSegments()
		{
			yield return new CodedPayload(0, new MessageParser(this.Range00));
			yield return new CodedPayload(32, new MessageParser(this.Range20));
			yield return new CodedPayload(64, new MessageParser(this.Range40));
			yield return new CodedPayload(96, new MessageParser(this.Range60));
			yield return new CodedPayload(128, new MessageParser(this.Range80));
		}
	}
}
