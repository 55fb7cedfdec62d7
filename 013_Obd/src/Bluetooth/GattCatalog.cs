/*
 * Builds a static table of adapter entries keyed by decoded strings. Each entry gives an
 * advertised name and a display name, and some entries also give the service and characteristic
 * UUIDs used for reading and writing. The field initializers decode every key first. The static
 * constructor then fills Entries through collection-initializer syntax, and BuildServiceKeys runs
 * last. Most entries carry only names, and just one sets IsFlagged. All of this state is static
 * and is built once per process, on first use of the class.
 */
using System.Collections;
using System.Collections.Generic;
using App.StringDecoding;

namespace Bluetooth
{
	internal static partial class GattCatalog
	{
		/// <summary>
		/// These are the keys for Entries. Static field initializers run in textual order before
		/// the static constructor body, so every key is already decoded when the table is built.
		/// </summary>
		private static readonly string Adapter01 = (string)StringDecoder.ajpq();
		private static readonly string Adapter02 = (string)StringDecoder.ajpr();
		private static readonly string Adapter03 = (string)StringDecoder.ajps();
		private static readonly string Adapter04 = (string)StringDecoder.ajpt();
		private static readonly string Adapter05 = (string)StringDecoder.ajpu();
		private static readonly string Adapter06 = (string)StringDecoder.ajpv();
		/// <summary>
		/// Decoded by the same call as Adapter01. Both entries also take that call's result as
		/// their DisplayName.
		/// </summary>
		private static readonly string Adapter07 = (string)StringDecoder.ajpq();
		private static readonly string Adapter08 = (string)StringDecoder.ajpw();
		private static readonly string Adapter09 = (string)StringDecoder.ajpx();
		private static readonly string Adapter10 = (string)StringDecoder.ajpy();
		private static readonly string Adapter11 = (string)StringDecoder.ajpz();
		private static readonly string Adapter12 = (string)StringDecoder.ajqa();
		private static readonly string Adapter13 = (string)StringDecoder.ajqb();
		private static readonly string Adapter14 = (string)StringDecoder.ajqc();
		private static readonly string Adapter15 = (string)StringDecoder.ajqd();
		private static readonly string Adapter16 = (string)StringDecoder.ajqe();
		private static readonly string Adapter17 = (string)StringDecoder.ajqf();
		private static readonly string Adapter18 = (string)StringDecoder.ajqg();
		private static readonly string Adapter19 = (string)StringDecoder.ajqh();
		private static readonly string Adapter20 = (string)StringDecoder.ajqi();
		private static readonly string Adapter21 = (string)StringDecoder.ajqj();
		private static readonly string Adapter22 = (string)StringDecoder.ajqk();
		private static readonly string Adapter23 = (string)StringDecoder.ajql();
		private static readonly string Adapter24 = (string)StringDecoder.ajqm();
		private static readonly string Adapter25 = (string)StringDecoder.ajqn();
		private static readonly string Adapter26 = (string)StringDecoder.ajqo();
		private static readonly string Adapter27 = (string)StringDecoder.ajqp();
		private static readonly string Adapter28 = (string)StringDecoder.ajqq();
		private static readonly string Adapter29 = (string)StringDecoder.ajqr();
		private static readonly string Adapter30 = (string)StringDecoder.ajqs();
		private static string currentAdapter;
		private static readonly string Adapter31 = (string)StringDecoder.ajqt();
		/// <summary>
		/// ServiceKey equality compares only the four UUIDs. So Adapter06 and Adapter21, which are
		/// built from the same UUID calls, are equal keys. All name-only entries are equal to one
		/// another too, because every one of their UUIDs is null.
		/// </summary>
		private static List<ServiceKey> serviceKeys;
		/// <summary>
		/// Maps each decoded adapter key to its entries. It is readonly and assigned only in the
		/// static constructor.
		/// </summary>
		private static readonly EntryMap Entries;

		static GattCatalog()
		{
			// A collection initializer on EntryMap compiles to one Add(string, ServiceInfo) call
			// per pair, in the order listed. The entries come in three shapes. Some have names
			// only. Adapter01, 02 and 18 use one service UUID and one characteristic UUID for both
			// reading and writing. Adapter05, 06, 21, 25 and 27 share one service UUID but have
			// separate read and write characteristics.
			Entries = new EntryMap
			{
				{ Adapter01, new ServiceInfo
					{
						AdvertisedName = (string)StringDecoder.ajqu(),
						DisplayName = (string)StringDecoder.ajpq(),
						ReadServiceUuid = (string)StringDecoder.ajqv(),
						WriteServiceUuid = (string)StringDecoder.ajqv(),
						ReadCharacteristicUuid = (string)StringDecoder.ajqw(),
						WriteCharacteristicUuid = (string)StringDecoder.ajqw()
					} },
				{ Adapter07, new ServiceInfo { AdvertisedName = (string)StringDecoder.ajqx(), DisplayName = (string)StringDecoder.ajpq() } },
				{ Adapter02, new ServiceInfo
					{
						AdvertisedName = (string)StringDecoder.ajqy(),
						DisplayName = (string)StringDecoder.ajpr(),
						ReadServiceUuid = (string)StringDecoder.ajqv(),
						WriteServiceUuid = (string)StringDecoder.ajqv(),
						ReadCharacteristicUuid = (string)StringDecoder.ajqw(),
						WriteCharacteristicUuid = (string)StringDecoder.ajqw()
					} },
				{ Adapter03, new ServiceInfo { AdvertisedName = (string)StringDecoder.ajps(), DisplayName = (string)StringDecoder.ajps() } },
				{ Adapter08, new ServiceInfo { AdvertisedName = (string)StringDecoder.ajqz(), DisplayName = (string)StringDecoder.ajra() } },
				{ Adapter10, new ServiceInfo { AdvertisedName = (string)StringDecoder.ajrb(), DisplayName = (string)StringDecoder.ajrc() } },
				{ Adapter22, new ServiceInfo { AdvertisedName = (string)StringDecoder.ajrd(), DisplayName = (string)StringDecoder.ajqk() } },
				{ Adapter04, new ServiceInfo { AdvertisedName = (string)StringDecoder.ajpt(), DisplayName = (string)StringDecoder.ajpt() } },
				{ Adapter09, new ServiceInfo { AdvertisedName = (string)StringDecoder.ajre(), DisplayName = (string)StringDecoder.ajre() } },
				{ Adapter11, new ServiceInfo { AdvertisedName = (string)StringDecoder.ajpz(), DisplayName = (string)StringDecoder.ajpz() } },
				{ Adapter12, new ServiceInfo { AdvertisedName = (string)StringDecoder.ajqa(), DisplayName = (string)StringDecoder.ajqa() } },
				{ Adapter13, new ServiceInfo { AdvertisedName = (string)StringDecoder.ajrf(), DisplayName = (string)StringDecoder.ajrf() } },
				{ Adapter14, new ServiceInfo { AdvertisedName = (string)StringDecoder.ajqc(), DisplayName = (string)StringDecoder.ajqc() } },
				{ Adapter15, new ServiceInfo { AdvertisedName = (string)StringDecoder.ajqd(), DisplayName = (string)StringDecoder.ajqd() } },
				{ Adapter05, new ServiceInfo
					{
						AdvertisedName = (string)StringDecoder.ajrg(),
						DisplayName = (string)StringDecoder.ajrh(),
						ReadServiceUuid = (string)StringDecoder.ajri(),
						WriteServiceUuid = (string)StringDecoder.ajri(),
						ReadCharacteristicUuid = (string)StringDecoder.ajrj(),
						WriteCharacteristicUuid = (string)StringDecoder.ajrk()
					} },
				{ Adapter06, new ServiceInfo
					{
						AdvertisedName = (string)StringDecoder.ajrl(),
						DisplayName = (string)StringDecoder.ajrm(),
						ReadServiceUuid = (string)StringDecoder.ajrn(),
						WriteServiceUuid = (string)StringDecoder.ajrn(),
						ReadCharacteristicUuid = (string)StringDecoder.ajro(),
						WriteCharacteristicUuid = (string)StringDecoder.ajrp()
					} },
				{ Adapter16, new ServiceInfo { AdvertisedName = (string)StringDecoder.ajqe(), DisplayName = (string)StringDecoder.ajqe() } },
				{ Adapter17, new ServiceInfo { AdvertisedName = (string)StringDecoder.ajqf(), DisplayName = (string)StringDecoder.ajrq() } },
				{ Adapter18, new ServiceInfo
					{
						AdvertisedName = (string)StringDecoder.ajqg(),
						DisplayName = (string)StringDecoder.ajqg(),
						ReadServiceUuid = (string)StringDecoder.ajqv(),
						WriteServiceUuid = (string)StringDecoder.ajqv(),
						ReadCharacteristicUuid = (string)StringDecoder.ajqw(),
						WriteCharacteristicUuid = (string)StringDecoder.ajqw()
					} },
				{ Adapter19, new ServiceInfo { AdvertisedName = (string)StringDecoder.ajqh(), DisplayName = (string)StringDecoder.ajqh() } },
				{ Adapter20, new ServiceInfo { AdvertisedName = (string)StringDecoder.ajqi(), DisplayName = (string)StringDecoder.ajqi() } },
				{ Adapter21, new ServiceInfo
					{
						AdvertisedName = (string)StringDecoder.ajqj(),
						DisplayName = (string)StringDecoder.ajrr(),
						ReadServiceUuid = (string)StringDecoder.ajrn(),
						WriteServiceUuid = (string)StringDecoder.ajrn(),
						ReadCharacteristicUuid = (string)StringDecoder.ajro(),
						WriteCharacteristicUuid = (string)StringDecoder.ajrp()
					} },
				{ Adapter23, new ServiceInfo { AdvertisedName = (string)StringDecoder.ajrs(), DisplayName = (string)StringDecoder.ajrs() } },
				{ Adapter24, new ServiceInfo { AdvertisedName = (string)StringDecoder.ajqm(), DisplayName = (string)StringDecoder.ajqm() } },
				{ Adapter25, new ServiceInfo
					{
						AdvertisedName = (string)StringDecoder.ajrt(),
						DisplayName = (string)StringDecoder.ajrt(),
						ReadServiceUuid = (string)StringDecoder.ajru(),
						WriteServiceUuid = (string)StringDecoder.ajru(),
						ReadCharacteristicUuid = (string)StringDecoder.ajrv(),
						WriteCharacteristicUuid = (string)StringDecoder.ajrw()
					} },
				{ Adapter26, new ServiceInfo { AdvertisedName = (string)StringDecoder.ajrx(), DisplayName = (string)StringDecoder.ajry() } },
				{ Adapter27, new ServiceInfo
					{
						AdvertisedName = (string)StringDecoder.ajqp(),
						DisplayName = (string)StringDecoder.ajrz(),
						ReadServiceUuid = (string)StringDecoder.ajsa(),
						WriteServiceUuid = (string)StringDecoder.ajsa(),
						ReadCharacteristicUuid = (string)StringDecoder.ajsb(),
						WriteCharacteristicUuid = (string)StringDecoder.ajsc()
					} },
				{ Adapter28, new ServiceInfo { AdvertisedName = (string)StringDecoder.ajqq(), DisplayName = (string)StringDecoder.ajqq() } },
				{ Adapter29, new ServiceInfo { AdvertisedName = (string)StringDecoder.ajqr(), DisplayName = (string)StringDecoder.ajji() } },
				{ Adapter30, new ServiceInfo { AdvertisedName = (string)StringDecoder.ajqs(), DisplayName = (string)StringDecoder.ajqs(), IsFlagged = true } }
			};
			// Called last, once Entries is assigned and every entry has been added. Entries is
			// still null before that point in the constructor.
			BuildServiceKeys();
		}

		private partial class EntryMap : IEnumerable
		{
			/// <summary>
			/// Each key maps to a list of entries rather than a single one. Keys are compared with
			/// the default string comparer, which is ordinal and case-sensitive.
			/// </summary>
			private readonly Dictionary<string, List<ServiceInfo>> map = new Dictionary<string, List<ServiceInfo>>();

			/// <summary>
			/// IEnumerable is needed for the collection-initializer syntax to compile. Enumerating
			/// yields KeyValuePair&lt;string, List&lt;ServiceInfo&gt;&gt; items, boxed as object
			/// through the non-generic interface.
			/// </summary>
			public IEnumerator GetEnumerator()
			{
				return map.GetEnumerator();
			}
		}
	}
}
