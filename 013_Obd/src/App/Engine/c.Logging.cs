/*
 * Declares SQLite-mapped record types along with the attribute and name-table classes that give
 * those types their table and column names. An attribute such as EntityTable takes an enum value
 * and passes it to ResourceStrings.gfg (or SchemaNames.gsn); the returned string becomes the name
 * in the sqlite-net TableAttribute or ColumnAttribute. Each name table fills its readonly string
 * fields once, in its static constructor, from StringDecoder calls. The record classes build
 * display text in their ToString overrides from their properties. EntryInfo and DelimitedEntry
 * store and split constructor strings, and ConnectionBase holds the source string and SQLite
 * connection that its lookup subclasses build on.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SQLite;
using App.StringDecoding;
using App.Engine;
using Domain;
using Entities;
using Identity;
using Channels;
using Connections;
using Obd;
namespace App.Engine
{
	internal partial class ResourceStrings
	{
		/// <summary>
		/// Has 114 members, Code0 to Code113, the same count as the Name fields below. Attribute
		/// arguments must be compile-time constants, so the attributes take one of these enum
		/// values; the static readonly strings themselves could not be passed.
		/// </summary>
		internal enum TableKind
		{
			Code0,
			Code1,
			Code2,
			Code3,
			Code4,
			Code5,
			Code6,
			Code7,
			Code8,
			Code9,
			Code10,
			Code11,
			Code12,
			Code13,
			Code14,
			Code15,
			Code16,
			Code17,
			Code18,
			Code19,
			Code20,
			Code21,
			Code22,
			Code23,
			Code24,
			Code25,
			Code26,
			Code27,
			Code28,
			Code29,
			Code30,
			Code31,
			Code32,
			Code33,
			Code34,
			Code35,
			Code36,
			Code37,
			Code38,
			Code39,
			Code40,
			Code41,
			Code42,
			Code43,
			Code44,
			Code45,
			Code46,
			Code47,
			Code48,
			Code49,
			Code50,
			Code51,
			Code52,
			Code53,
			Code54,
			Code55,
			Code56,
			Code57,
			Code58,
			Code59,
			Code60,
			Code61,
			Code62,
			Code63,
			Code64,
			Code65,
			Code66,
			Code67,
			Code68,
			Code69,
			Code70,
			Code71,
			Code72,
			Code73,
			Code74,
			Code75,
			Code76,
			Code77,
			Code78,
			Code79,
			Code80,
			Code81,
			Code82,
			Code83,
			Code84,
			Code85,
			Code86,
			Code87,
			Code88,
			Code89,
			Code90,
			Code91,
			Code92,
			Code93,
			Code94,
			Code95,
			Code96,
			Code97,
			Code98,
			Code99,
			Code100,
			Code101,
			Code102,
			Code103,
			Code104,
			Code105,
			Code106,
			Code107,
			Code108,
			Code109,
			Code110,
			Code111,
			Code112,
			Code113
		}

		/// <summary>
		/// Name0 to Name113 are readonly, so the static constructor below is the only place they
		/// are assigned.
		/// </summary>
		private static readonly string Name0;

		private static readonly string Name1;

		private static readonly string Name2;

		private static readonly string Name3;

		private static readonly string Name4;

		private static readonly string Name5;

		private static readonly string Name6;

		private static readonly string Name7;

		private static readonly string Name8;

		private static readonly string Name9;

		private static readonly string Name10;

		private static readonly string Name11;

		private static readonly string Name12;

		private static readonly string Name13;

		private static readonly string Name14;

		private static readonly string Name15;

		private static readonly string Name16;

		private static readonly string Name17;

		private static readonly string Name18;

		private static readonly string Name19;

		private static readonly string Name20;

		private static readonly string Name21;

		private static readonly string Name22;

		private static readonly string Name23;

		private static readonly string Name24;

		private static readonly string Name25;

		private static readonly string Name26;

		private static readonly string Name27;

		private static readonly string Name28;

		private static readonly string Name29;

		private static readonly string Name30;

		private static readonly string Name31;

		private static readonly string Name32;

		private static readonly string Name33;

		private static readonly string Name34;

		private static readonly string Name35;

		private static readonly string Name36;

		private static readonly string Name37;

		private static readonly string Name38;

		private static readonly string Name39;

		private static readonly string Name40;

		private static readonly string Name41;

		private static readonly string Name42;

		private static readonly string Name43;

		private static readonly string Name44;

		private static readonly string Name45;

		private static readonly string Name46;

		private static readonly string Name47;

		private static readonly string Name48;

		private static readonly string Name49;

		private static readonly string Name50;

		private static readonly string Name51;

		private static readonly string Name52;

		private static readonly string Name53;

		private static readonly string Name54;

		private static readonly string Name55;

		private static readonly string Name56;

		private static readonly string Name57;

		private static readonly string Name58;

		private static readonly string Name59;

		private static readonly string Name60;

		private static readonly string Name61;

		private static readonly string Name62;

		private static readonly string Name63;

		private static readonly string Name64;

		private static readonly string Name65;

		private static readonly string Name66;

		private static readonly string Name67;

		private static readonly string Name68;

		private static readonly string Name69;

		private static readonly string Name70;

		private static readonly string Name71;

		private static readonly string Name72;

		private static readonly string Name73;

		private static readonly string Name74;

		private static readonly string Name75;

		private static readonly string Name76;

		private static readonly string Name77;

		private static readonly string Name78;

		private static readonly string Name79;

		private static readonly string Name80;

		private static readonly string Name81;

		private static readonly string Name82;

		private static readonly string Name83;

		private static readonly string Name84;

		private static readonly string Name85;

		private static readonly string Name86;

		private static readonly string Name87;

		private static readonly string Name88;

		private static readonly string Name89;

		private static readonly string Name90;

		private static readonly string Name91;

		private static readonly string Name92;

		private static readonly string Name93;

		private static readonly string Name94;

		private static readonly string Name95;

		private static readonly string Name96;

		private static readonly string Name97;

		private static readonly string Name98;

		private static readonly string Name99;

		private static readonly string Name100;

		private static readonly string Name101;

		private static readonly string Name102;

		private static readonly string Name103;

		private static readonly string Name104;

		private static readonly string Name105;

		private static readonly string Name106;

		private static readonly string Name107;

		private static readonly string Name108;

		private static readonly string Name109;

		private static readonly string Name110;

		private static readonly string Name111;

		private static readonly string Name112;

		private static readonly string Name113;

		/// <summary>
		/// All state in this class is static, so instances carry nothing.
		/// </summary>
		public ResourceStrings()
		{
		}

		/// <summary>
		/// Runs once, before the first access to any static member, and assigns the fields in order
		/// from Name0 to Name113. If any StringDecoder call throws, the runtime wraps the failure
		/// in a TypeInitializationException, and every later use of ResourceStrings fails the same
		/// way.
		/// </summary>
		static ResourceStrings()
		{
			Name0 = (string)StringDecoder.DecodeAt91492Len28();
			Name1 = (string)StringDecoder.DecodeAt2222Len4();
			Name2 = (string)StringDecoder.DecodeAt20894Len22();
			Name3 = (string)StringDecoder.alob();
			Name4 = (string)StringDecoder.DecodeAt78236Len16();
			Name5 = (string)StringDecoder.DecodeAt14832Len22();
			Name6 = (string)StringDecoder.DecodeAt7140Len12();
			Name7 = (string)StringDecoder.aloc();
			Name8 = (string)StringDecoder.alod();
			Name9 = (string)StringDecoder.aloe();
			Name10 = (string)StringDecoder.alof();
			Name11 = (string)StringDecoder.alog();
			Name12 = (string)StringDecoder.aloh();
			Name13 = (string)StringDecoder.aloi();
			Name14 = (string)StringDecoder.aloj();
			Name15 = (string)StringDecoder.DecodeAt11042Len14();
			Name16 = (string)StringDecoder.DecodeAt2406Len6();
			Name17 = (string)StringDecoder.alok();
			Name18 = (string)StringDecoder.DecodeAt13868Len8();
			Name19 = (string)StringDecoder.alol();
			Name20 = (string)StringDecoder.DecodeAt35300Len26();
			Name21 = (string)StringDecoder.alom();
			Name22 = (string)StringDecoder.alon();
			Name23 = (string)StringDecoder.aloo();
			Name24 = (string)StringDecoder.akur();
			Name25 = (string)StringDecoder.DecodeAt10422Len12();
			Name26 = (string)StringDecoder.DecodeAt8444Len16();
			Name27 = (string)StringDecoder.DecodeAt8398Len14();
			Name28 = (string)StringDecoder.DecodeAt11056Len8();
			Name29 = (string)StringDecoder.DecodeAt67168Len28();
			Name30 = (string)StringDecoder.DecodeAt900Len18();
			Name31 = (string)StringDecoder.DecodeAt84506Len38();
			Name32 = (string)StringDecoder.DecodeAt80410Len8();
			Name33 = (string)StringDecoder.DecodeAt27262Len8();
			Name34 = (string)StringDecoder.alop();
			Name35 = (string)StringDecoder.DecodeAt14530Len12();
			Name36 = (string)StringDecoder.DecodeAt34188Len16();
			Name37 = (string)StringDecoder.DecodeAt63010Len34();
			Name38 = (string)StringDecoder.aloq();
			Name39 = (string)StringDecoder.DecodeAt16830Len8();
			Name40 = (string)StringDecoder.alor();
			Name41 = (string)StringDecoder.alos();
			Name42 = (string)StringDecoder.alot();
			Name43 = (string)StringDecoder.alou();
			Name44 = (string)StringDecoder.alov();
			Name45 = (string)StringDecoder.DecodeAt12514Len8();
			Name46 = (string)StringDecoder.alow();
			Name47 = (string)StringDecoder.alox();
			Name48 = (string)StringDecoder.aloy();
			Name49 = (string)StringDecoder.aloz();
			Name50 = (string)StringDecoder.alpa();
			Name51 = (string)StringDecoder.alpb();
			Name52 = (string)StringDecoder.alpc();
			Name53 = (string)StringDecoder.alpd();
			Name54 = (string)StringDecoder.alpe();
			Name55 = (string)StringDecoder.alpf();
			Name56 = (string)StringDecoder.alpg();
			Name57 = (string)StringDecoder.alph();
			Name58 = (string)StringDecoder.alpi();
			Name59 = (string)StringDecoder.alpj();
			Name60 = (string)StringDecoder.alpk();
			Name61 = (string)StringDecoder.alpl();
			Name62 = (string)StringDecoder.alpm();
			Name63 = (string)StringDecoder.alpn();
			Name64 = (string)StringDecoder.alpo();
			Name65 = (string)StringDecoder.alpp();
			Name66 = (string)StringDecoder.alpq();
			Name67 = (string)StringDecoder.alpr();
			Name68 = (string)StringDecoder.alps();
			Name69 = (string)StringDecoder.alpt();
			Name70 = (string)StringDecoder.alpu();
			Name71 = (string)StringDecoder.alpv();
			Name72 = (string)StringDecoder.DecodeAt758Len8();
			Name73 = (string)StringDecoder.alpw();
			Name74 = (string)StringDecoder.alpx();
			Name75 = (string)StringDecoder.alpy();
			Name76 = (string)StringDecoder.alpz();
			Name77 = (string)StringDecoder.DecodeAt18586Len28();
			Name78 = (string)StringDecoder.alqa();
			Name79 = (string)StringDecoder.alqb();
			Name80 = (string)StringDecoder.alqc();
			Name81 = (string)StringDecoder.DecodeAt68540Len16();
			Name82 = (string)StringDecoder.alqd();
			Name83 = (string)StringDecoder.alqe();
			Name84 = (string)StringDecoder.DecodeAt15000Len10();
			Name85 = (string)StringDecoder.alqf();
			Name86 = (string)StringDecoder.alqg();
			Name87 = (string)StringDecoder.DecodeAt11042Len22();
			Name88 = (string)StringDecoder.alqh();
			Name89 = (string)StringDecoder.alqi();
			Name90 = (string)StringDecoder.DecodeAt790Len6();
			Name91 = (string)StringDecoder.DecodeAt608Len6();
			Name92 = (string)StringDecoder.alqj();
			Name93 = (string)StringDecoder.alqk();
			Name94 = (string)StringDecoder.alql();
			Name95 = (string)StringDecoder.alqm();
			Name96 = (string)StringDecoder.alqn();
			Name97 = (string)StringDecoder.alqo();
			Name98 = (string)StringDecoder.alqp();
			Name99 = (string)StringDecoder.DecodeAt49836Len22();
			Name100 = (string)StringDecoder.alqq();
			Name101 = (string)StringDecoder.alqr();
			Name102 = (string)StringDecoder.alqs();
			Name103 = (string)StringDecoder.alqt();
			Name104 = (string)StringDecoder.alqu();
			Name105 = (string)StringDecoder.alng();
			Name106 = (string)StringDecoder.alqv();
			Name107 = (string)StringDecoder.DecodeAt126586Len22();
			Name108 = (string)StringDecoder.akgd();
			Name109 = (string)StringDecoder.alqw();
			Name110 = (string)StringDecoder.alnh();
			Name111 = (string)StringDecoder.alqx();
			Name112 = (string)StringDecoder.alqy();
			Name113 = (string)StringDecoder.alqz();
		}
	}

	/// <summary>
	/// The table name is whatever ResourceStrings.gfg returns for the enum value. Calling gfg is a
	/// static access, so it also triggers the ResourceStrings static constructor if that has not
	/// run yet.
	/// </summary>
	internal class EntityTableAttribute : TableAttribute
	{
		internal EntityTableAttribute(ResourceStrings.TableKind p)
			: base(ResourceStrings.gfg(p))
		{
		}
	}

	/// <summary>
	/// Same path as EntityTableAttribute, except that the string becomes a sqlite-net column name.
	/// </summary>
	internal class EntityColumnAttribute : ColumnAttribute
	{
		internal EntityColumnAttribute(ResourceStrings.TableKind p)
			: base(ResourceStrings.gfg(p))
		{
		}
	}

	[EntityTable(ResourceStrings.TableKind.Code44)]
	public partial class CacheKey
	{
		/// <summary>
		/// The mapped fields of CacheKey. ToString prints four values through aazv to aazy.
		/// </summary>
		private int id;

		private int groupId;

		private string key;

		private string text;

		private string extra;

		public override string ToString()
		{
			// Uses the same StringDecoder.almx format string as the four-value case of
			// EntryInfo.ToString, so both produce the same layout.
			return string.Format((string)StringDecoder.almx(), aazv, aazw, aazx, aazy);
		}
	}
}
namespace Domain
{
	[EntityTable(ResourceStrings.TableKind.Code92)]
	public partial class Note : RecordBase
	{
		private int id;

		private string title;

		private string body;

		public override string ToString()
		{
			// Joins two StringDecoder pieces with abaa and abab, alternating. In C#, a null
			// operand in string concatenation adds nothing, so a null abaa or abab simply drops
			// out of the result.
			return (string)StringDecoder.alnz() + abaa + (string)StringDecoder.aloa() + abab;
		}
	}

	/// <summary>
	/// Note, RecordList and Measurement derive from this class, and Posting keeps a field of this
	/// type. Its only constructor is protected, so it can be built only through a subclass.
	/// </summary>
	public abstract class RecordBase
	{
		protected RecordBase()
			: base()
		{
		}
	}
	/// <summary>
	/// Has no ToString override of its own. Its fields mix counters, a byte of flags and several
	/// strings.
	/// </summary>
	[EntityTable(ResourceStrings.TableKind.Code110)]
	public class Summary : INamed
	{
		private int id;

		private int number;

		private int count;

		private string name;

		private byte flags;

		private int kind;

		private string label;

		private int order;

		private string text;
	}
	[EntityTable(ResourceStrings.TableKind.Code113)]
	public partial class Caption
	{
		private int id;

		private string text;

		public override string ToString()
		{
			// Returns abam unchanged, so a null value there gives a null result.
			return abam;
		}
	}
	public partial class RecordList : RecordBase
	{
		private int id;

		/// <summary>
		/// Lines are held in a List. ToString walks them through abao.
		/// </summary>
		private List<Line> lines;

		public override string ToString()
		{
			// Puts a line break between items, but never before the first item or after the last;
			// an empty list gives an empty string. For example, items printing "a" and "b" give
			// "a", Environment.NewLine, "b".
			StringBuilder stringBuilder = new StringBuilder();
			foreach (Line item in abao)
			{
				// The separator depends on the length built so far, not on the item's position. If
				// the first item prints as empty, no break is written before the second item.
				if (stringBuilder.Length > 0)
				{
					stringBuilder.AppendLine();
				}
				// Append(object) uses the item's ToString. A null item appends nothing and leaves
				// Length unchanged.
				stringBuilder.Append(item);
			}
			return stringBuilder.ToString();
		}
	}
	[EntityTable(ResourceStrings.TableKind.Code95)]
	public partial class Line
	{
		private int id;

		private int parentId;

		private string text;

		private int order;

		private int kind;

		public override string ToString()
		{
			// Formats abav first and abau second with the alny format string.
			return string.Format((string)StringDecoder.alny(), abav, abau);
		}
	}
	[EntityTable(ResourceStrings.TableKind.Code97)]
	public class Tag
	{
		/// <summary>
		/// Maps just an id and a name; it has no behaviour.
		/// </summary>
		private int id;

		private string name;
	}
	[EntityTable(ResourceStrings.TableKind.Code98)]
	public partial class Measurement : RecordBase
	{
		private int id;

		private EnableState state;

		private EngineAngle angle;

		private double value;

		private double offset;

		public override string ToString()
		{
			// A positive abbd picks the first sign string; zero, a negative value or NaN picks the
			// second.
			string text = ((abbd > 0.0) ? ((string)StringDecoder.akrk()) : ((string)StringDecoder.DecodeAt8832Len2()));
			// Rounds to 4 decimals, for example 12.345678 becomes 12.3457. Math.Round's default
			// midpoint rule rounds halves to the even digit.
			double num = Math.Round(abbc, 4);
			// When abbd is exactly 0, the short format is used with only num and abbb. Otherwise
			// the sign goes into the text and the magnitude through Math.Abs, so abbd = -2.5
			// prints the second sign string followed by 2.5.
			string text2 = ((!(abbd == 0.0)) ? string.Format((string)StringDecoder.alnv(), num, text, Math.Abs(abbd), abbb) : string.Format((string)StringDecoder.alnw(), num, abbb));
			// The suffix is added only in the Enabled state, after whichever format was chosen.
			if (abba == EnableState.Enabled)
			{
				text2 += (string)StringDecoder.alnx();
			}
			return text2;
		}
	}
	[EntityTable(ResourceStrings.TableKind.Code100)]
	public partial class Posting : IPacketHeader
	{
		private int id;

		private string name;

		private byte service;

		/// <summary>
		/// The service field is a byte and the pid field a ushort, so values above 255 and 65535
		/// respectively cannot be stored.
		/// </summary>
		private ushort pid;

		private int minimum;

		private int maximum;

		private int length;

		private int offset;

		private int scale;

		private ValueKind kind;

		private int precision;

		private RecordBase record;

		private int position;

		private int order;

		private string unit;

		private string formula;

		public override string ToString()
		{
			// Formats abbs first and abbh second.
			return string.Format((string)StringDecoder.alnu(), abbs, abbh);
		}
	}
	[EntityTable(ResourceStrings.TableKind.Code104)]
	public class Marker
	{
		/// <summary>
		/// Maps an id and a name only.
		/// </summary>
		private int id;

		private string name;
	}
	[EntityTable(ResourceStrings.TableKind.Code105)]
	public class Range
	{
		private int id;

		/// <summary>
		/// No code here checks that start is not greater than end.
		/// </summary>
		private int start;

		private int end;
	}
}
namespace Entities
{
	/// <summary>
	/// Adds a split of the fourth constructor argument into prefix and suffix on top of what
	/// EntryInfo stores.
	/// </summary>
	internal abstract class DelimitedEntry : EntryInfo
	{
		private readonly string prefix;

		private readonly string suffix;

		private bool parsed;

		private AddressBlock address;

		private List<int> values;

		/// <summary>
		/// Passes all four arguments to EntryInfo first, so the base fields are set before the
		/// split happens.
		/// </summary>
		protected DelimitedEntry(int p, string x, string y, string @as)
			: base(p, x, y, @as)
		{
			if (!string.IsNullOrEmpty(@as))
			{
				// Only the first space matters. "AB CD EF" gives prefix "AB" and suffix "CD EF".
				int num = @as.IndexOf(' ');
				if (num >= 0)
				{
					prefix = @as.Substring(0, num);
					// The length argument is the count of characters after the space. " X" gives
					// prefix "" and suffix "X"; "X " gives prefix "X" and suffix "".
					suffix = @as.Substring(num + 1, @as.Length - num - 1);
				}
				else
				{
					// With no space, the whole string becomes the prefix and suffix stays null.
					prefix = @as;
				}
			}
			else
			{
				// A null or empty argument is copied as it is into prefix, and suffix stays null.
				prefix = @as;
			}
		}
	}

	internal partial class NamedKey : LookupBase
	{
		/// <summary>
		/// Four static names, filled by the static constructor below.
		/// </summary>
		internal static readonly string DefaultName;

		private static readonly string SecondName;

		private static readonly string ThirdName;

		private static readonly string FourthName;

		internal NamedKey(string p)
			: base(p)
		{
		}

		static NamedKey()
		{
			// Comes from the same StringDecoder call as TextLookup.Heading.
			DefaultName = (string)StringDecoder.DecodeAt31676Len2();
			SecondName = (string)StringDecoder.akfq();
			ThirdName = (string)StringDecoder.alnr();
			FourthName = (string)StringDecoder.alns();
		}
	}

	internal class IntEntry : DelimitedEntry
	{
		/// <summary>
		/// Both fields are nullable, so "not set" stays distinct from 0 or false.
		/// </summary>
		private int? value;

		private bool? enabled;

		internal IntEntry(int p, string x, string y, string @as)
			: base(p, x, y, @as)
		{
		}
	}

	internal partial class TextLookup : LookupBase
	{
		/// <summary>
		/// Four static texts, filled by the static constructor below.
		/// </summary>
		internal static readonly string Heading;

		private static readonly string FirstText;

		private static readonly string SecondText;

		private static readonly string ThirdText;

		internal TextLookup(string p)
			: base(p)
		{
		}

		static TextLookup()
		{
			Heading = (string)StringDecoder.DecodeAt31676Len2();
			// FirstText and SecondText use the same StringDecoder calls, alng and alnh, as
			// ResourceStrings Name105 and Name110.
			FirstText = (string)StringDecoder.alng();
			SecondText = (string)StringDecoder.alnh();
			ThirdText = (string)StringDecoder.akge();
		}
	}

	internal class FlaggedEntry : DelimitedEntry
	{
		/// <summary>
		/// Unlike IntEntry, this type adds a non-nullable flagged field, which starts as false.
		/// </summary>
		private int? value;

		private bool flagged;

		private bool? enabled;

		internal FlaggedEntry(int p, string x, string y, string @as)
			: base(p, x, y, @as)
		{
		}
	}

	/// <summary>
	/// Passes its string straight to ConnectionBase, where it is kept as Source. NamedKey and
	/// TextLookup derive from this class.
	/// </summary>
	internal abstract class LookupBase : ConnectionBase
	{
		protected LookupBase(string p)
			: base(p)
		{
		}
	}
}
namespace Identity
{
	public class PackageManifest
	{
		/// <summary>
		/// A nested type has its own static constructor, so these labels are decoded only when one
		/// of them is first read, separately from the static constructor of PackageManifest.
		/// </summary>
		private static class ManifestLabels
		{
			internal static readonly string LabelName;

			internal static readonly string LabelVersion;

			internal static readonly string LabelAuthor;

			internal static readonly string LabelDescription;

			internal static readonly string LabelLicense;

			internal static readonly string LabelSource;

			internal static readonly string LabelTarget;

			internal static readonly string LabelTitle;

			internal static readonly string LabelSummary;

			internal static readonly string LabelTag;

			static ManifestLabels()
			{
				LabelName = (string)StringDecoder.DecodeAt91076Len16();
				LabelVersion = (string)StringDecoder.DecodeAt702Len14();
				LabelAuthor = (string)StringDecoder.aiwm();
				LabelDescription = (string)StringDecoder.aiwn();
				LabelLicense = (string)StringDecoder.aiwo();
				LabelSource = (string)StringDecoder.DecodeAt114548Len34();
				LabelTarget = (string)StringDecoder.aiwp();
				LabelTitle = (string)StringDecoder.aiwq();
				LabelSummary = (string)StringDecoder.aiwr();
				LabelTag = (string)StringDecoder.aiws();
			}
		}

		/// <summary>
		/// A const string, so the compiler copies this value into each place that uses it.
		/// </summary>
		public const string ManifestFileName = "manifest.xml";

		private string name;

		private string version;

		private string author;

		private string description;

		private string license;

		/// <summary>
		/// Targets are held as an int array; nothing in the constructor sets it, so it starts as
		/// null.
		/// </summary>
		private int[] targets;

		private string title;

		private string summary;

		private static readonly string RootName;

		private static readonly string ItemName;

		public PackageManifest()
			: base()
		{
		}

		/// <summary>
		/// Fills RootName and ItemName only. The label fields live in ManifestLabels and are filled
		/// separately.
		/// </summary>
		static PackageManifest()
		{
			RootName = (string)StringDecoder.almz();
			ItemName = (string)StringDecoder.alna();
		}
	}
	public class FileItem : INamed
	{
		private readonly string path;

		public FileItem(string p)
			: base()
		{
			// Stores the given path as it is, with no null or format check.
			path = p;
		}
	}
	internal abstract partial class EntryInfo
	{
		private readonly int id;

		private readonly string code;

		private readonly string name;

		private string description;

		/// <summary>
		/// Sets the readonly id, code and name fields. The fourth argument goes through abdd, which
		/// can change later, unlike the other three.
		/// </summary>
		protected EntryInfo(int p, string x, string y, string @as)
			: base()
		{
			id = p;
			code = x;
			name = y;
			abdd = @as;
		}

		public override string ToString()
		{
			// A non-empty abdd selects the four-value format; a null or empty one drops back to
			// three values with almy.
			if (!string.IsNullOrEmpty(abdd))
			{
				return string.Format((string)StringDecoder.almx(), abda, abdb, abdc, abdd);
			}
			return string.Format((string)StringDecoder.almy(), abda, abdb, abdc);
		}
	}
}
namespace Decoding
{
	internal struct Measure
	{
		private readonly double value;

		private readonly string unit;

		/// <summary>
		/// Leaves unit null. A default(Measure) also has unit null and value 0.
		/// </summary>
		internal Measure(double p)
		{
			value = p;
			unit = null;
		}

		internal Measure(double p, string x)
		{
			value = p;
			unit = x;
		}
	}

	internal struct Coordinate
	{
		private readonly double x;

		private readonly double y;

		/// <summary>
		/// The first parameter, p, goes to field x, and the parameter named x goes to field y;
		/// this.x is needed because that parameter hides the field. Coordinate(1, 2) gives x = 1
		/// and y = 2.
		/// </summary>
		internal Coordinate(double p, double x)
		{
			this.x = p;
			y = x;
		}
	}
}
namespace Channels
{
	/// <summary>
	/// Gets its table name from SchemaNames through the Variant0 value, not from ResourceStrings.
	/// </summary>
	[SchemaTable(SchemaNames.SchemaKind.Variant0)]
	public class Sample
	{
		private int id;

		private int value;

		private int time;
	}

	internal partial class SchemaNames
	{
		/// <summary>
		/// Four members, matching the four Name fields below.
		/// </summary>
		internal enum SchemaKind
		{
			Variant0,
			Variant1,
			Variant2,
			Variant3
		}

		private static readonly string Name0;

		private static readonly string Name1;

		private static readonly string Name2;

		private static readonly string Name3;

		public SchemaNames()
			: base()
		{
		}

		/// <summary>
		/// Name1 comes from the same StringDecoder call as ResourceStrings Name1. A throw here
		/// makes SchemaNames unusable, just as it does for ResourceStrings.
		/// </summary>
		static SchemaNames()
		{
			Name0 = (string)StringDecoder.almh();
			Name1 = (string)StringDecoder.DecodeAt2222Len4();
			Name2 = (string)StringDecoder.almi();
			Name3 = (string)StringDecoder.almj();
		}
	}

	/// <summary>
	/// Resolves the table name through SchemaNames.gsn, which runs the SchemaNames static
	/// constructor on first use.
	/// </summary>
	internal class SchemaTableAttribute : TableAttribute
	{
		internal SchemaTableAttribute(SchemaNames.SchemaKind p)
			: base(SchemaNames.gsn(p))
		{
		}
	}

	internal class SchemaColumnAttribute : ColumnAttribute
	{
		internal SchemaColumnAttribute(SchemaNames.SchemaKind p)
			: base(SchemaNames.gsn(p))
		{
		}
	}
}
namespace Connections
{
	internal abstract partial class ConnectionBase : IDisposable
	{
		/// <summary>
		/// Source is fixed at construction. Connection is left null by the constructor, and it is
		/// not readonly.
		/// </summary>
		protected readonly string Source;

		protected SQLiteConnection Connection;

		protected const int MaxBatchSize = 999;

		protected ConnectionBase(string p)
		{
			Source = p;
		}

		/// <summary>
		/// Delegates all cleanup to gsu. The class declares no finalizer, so that cleanup runs only
		/// if Dispose is called.
		/// </summary>
		public void Dispose()
		{
			gsu();
		}

		/// <summary>
		/// Four values, one int and three strings, in the same order as the EntryInfo constructor
		/// parameters.
		/// </summary>
		internal abstract EntryInfo CreateEntry(int p0, string p1, string p2, string p3);

		internal abstract Version GetVersion();

		/// <summary>
		/// A default parameter value is bound at the call site from the static type used, so
		/// callers that omit the argument pass true.
		/// </summary>
		internal abstract SQLiteConnection OpenConnection(bool p0 = true);
	}
}
namespace Obd
{
	public class Binding
	{
		private readonly Settings settings;

		private readonly ConnectionSettings connectionSettings;

		/// <summary>
		/// Keeps both references as given, with no null checks.
		/// </summary>
		public Binding(Settings p, ConnectionSettings x)
			: base()
		{
			settings = p;
			connectionSettings = x;
		}
	}
	public partial class Settings
	{
		private byte value;

		private bool firstOption;

		private bool secondOption;

		private bool thirdOption;

		private ReportInterval interval;

		public Settings()
		{
			// The parameterless constructor starts from gtr(154, false).
			gtr(154, false);
		}

		public Settings(bool p, bool x, ReportInterval y, Settings @as)
			: base()
		{
			// When @as is null, gtr is never called, unlike in the parameterless constructor.
			if (@as != null)
			{
				gtr(@as.value, @as.abdx);
			}
			// These three assignments run after gtr, so p, x and y are set last.
			abdy = p;
			abdz = x;
			abea = y;
		}
	}
}
