/*
 * Maps record classes to SQLite tables through sqlite-net attributes that take a slot from an enum
 * instead of a literal name. ResourceKeys holds a 60-member ResourceSlot enum and 60 static name
 * fields that are decoded during type initialization. TableMappingAttribute and
 * ColumnMappingAttribute pass ResourceKeys.GetName(slot) to sqlite-net's TableAttribute and
 * ColumnAttribute. Each record class below picks its table by slot, and NameEntry and TagEntry
 * display themselves by Name.
 */
using SQLite;

namespace App.Telemetry;
using App.StringDecoding;

internal partial class ResourceKeys
{
	/// <summary>
	/// Members take implicit values 0 to 59 in declaration order, so SlotEntry49 has value 49.
	/// Inserting or reordering a member shifts the value of every member after it.
	/// </summary>
	internal enum ResourceSlot
	{
		SlotEntry00,
		SlotEntry01,
		SlotEntry02,
		SlotEntry03,
		SlotEntry04,
		SlotEntry05,
		SlotEntry06,
		SlotEntry07,
		SlotEntry08,
		SlotEntry09,
		SlotEntry10,
		SlotEntry11,
		SlotEntry12,
		SlotEntry13,
		SlotEntry14,
		SlotEntry15,
		SlotEntry16,
		SlotEntry17,
		SlotEntry18,
		SlotEntry19,
		SlotEntry20,
		SlotEntry21,
		SlotEntry22,
		SlotEntry23,
		SlotEntry24,
		SlotEntry25,
		SlotEntry26,
		SlotEntry27,
		SlotEntry28,
		SlotEntry29,
		SlotEntry30,
		SlotEntry31,
		SlotEntry32,
		SlotEntry33,
		SlotEntry34,
		SlotEntry35,
		SlotEntry36,
		SlotEntry37,
		SlotEntry38,
		SlotEntry39,
		SlotEntry40,
		SlotEntry41,
		SlotEntry42,
		SlotEntry43,
		SlotEntry44,
		SlotEntry45,
		SlotEntry46,
		SlotEntry47,
		SlotEntry48,
		/// <summary>
		/// Slot passed by CounterRecord's TableMapping.
		/// </summary>
		SlotEntry49,
		SlotEntry50,
		SlotEntry51,
		SlotEntry52,
		/// <summary>
		/// Slot passed by ProfileRecord's TableMapping.
		/// </summary>
		SlotEntry53,
		SlotEntry54,
		SlotEntry55,
		SlotEntry56,
		SlotEntry57,
		/// <summary>
		/// Slot passed by NameEntry's TableMapping.
		/// </summary>
		SlotEntry58,
		/// <summary>
		/// Slot passed by TagEntry's TableMapping.
		/// </summary>
		SlotEntry59
	}

	/// <summary>
	/// Static readonly initializers run once, in declaration order, during type initialization.
	/// That finishes before any of these fields is first read, and the values stay fixed
	/// afterwards.
	/// </summary>
	private static readonly string name00 = (string)StringDecoder.DecodeAt96370Len36();

	private static readonly string name01 = (string)StringDecoder.DecodeAt2222Len4();

	private static readonly string name02 = (string)StringDecoder.DecodeAt95878Len28();

	private static readonly string name03 = (string)StringDecoder.DecodeAt30302Len18();

	private static readonly string name04 = (string)StringDecoder.DecodeAt94974Len32();

	private static readonly string name05 = (string)StringDecoder.DecodeAt93634Len32();

	private static readonly string name06 = (string)StringDecoder.DecodeAt2406Len6();

	private static readonly string name07 = (string)StringDecoder.DecodeAt92374Len10();

	private static readonly string name08 = (string)StringDecoder.DecodeAt12514Len8();

	private static readonly string name09 = (string)StringDecoder.DecodeAt13868Len8();

	private static readonly string name10 = (string)StringDecoder.DecodeAt92044Len22();

	private static readonly string name11 = (string)StringDecoder.DecodeAt35300Len26();

	private static readonly string name12 = (string)StringDecoder.DecodeAt91492Len28();

	private static readonly string name13 = (string)StringDecoder.DecodeAt20894Len22();

	private static readonly string name14 = (string)StringDecoder.DecodeAt95878Len24();

	private static readonly string name15 = (string)StringDecoder.DecodeAt11056Len8();

	private static readonly string name16 = (string)StringDecoder.DecodeAt8428Len32();

	private static readonly string name17 = (string)StringDecoder.DecodeAt89232Len54();

	private static readonly string name18 = (string)StringDecoder.DecodeAt13568Len16();

	private static readonly string name19 = (string)StringDecoder.DecodeAt24072Len6();

	private static readonly string name20 = (string)StringDecoder.DecodeAt65846Len32();

	private static readonly string name21 = (string)StringDecoder.DecodeAt67168Len28();

	private static readonly string name22 = (string)StringDecoder.DecodeAt900Len18();

	private static readonly string name23 = (string)StringDecoder.DecodeAt23384Len20();

	private static readonly string name24 = (string)StringDecoder.DecodeAt84506Len38();

	private static readonly string name25 = (string)StringDecoder.DecodeAt65868Len8();

	private static readonly string name26 = (string)StringDecoder.DecodeAt83502Len22();

	private static readonly string name27 = (string)StringDecoder.DecodeAt758Len8();

	private static readonly string name28 = (string)StringDecoder.DecodeAt8398Len14();

	private static readonly string name29 = (string)StringDecoder.DecodeAt82826Len24();

	private static readonly string name30 = (string)StringDecoder.DecodeAt82076Len22();

	private static readonly string name31 = (string)StringDecoder.DecodeAt81014Len22();

	private static readonly string name32 = (string)StringDecoder.DecodeAt27262Len8();

	private static readonly string name33 = (string)StringDecoder.DecodeAt80410Len8();

	private static readonly string name34 = (string)StringDecoder.DecodeAt50470Len28();

	private static readonly string name35 = (string)StringDecoder.DecodeAt49836Len22();

	private static readonly string name36 = (string)StringDecoder.DecodeAt7140Len12();

	private static readonly string name37 = (string)StringDecoder.DecodeAt78236Len16();

	private static readonly string name38 = (string)StringDecoder.DecodeAt77728Len26();

	private static readonly string name39 = (string)StringDecoder.DecodeAt68540Len16();

	private static readonly string name40 = (string)StringDecoder.DecodeAt34188Len16();

	private static readonly string name41 = (string)StringDecoder.DecodeAt63010Len34();

	private static readonly string name42 = (string)StringDecoder.DecodeAt72830Len28();

	private static readonly string name43 = (string)StringDecoder.DecodeAt126586Len22();

	private static readonly string name44 = (string)StringDecoder.DecodeAt74340Len16();

	private static readonly string name45 = (string)StringDecoder.DecodeAt73982Len18();

	private static readonly string name46 = (string)StringDecoder.DecodeAt174190Len46();

	private static readonly string name47 = (string)StringDecoder.DecodeAt72830Len42();

	private static readonly string name48 = (string)StringDecoder.DecodeAt11042Len14();

	/// <summary>
	/// Shares its numeric suffix with SlotEntry49, the slot CounterRecord uses.
	/// </summary>
	private static readonly string name49 = (string)StringDecoder.DecodeAt4396Len14();

	private static readonly string name50 = (string)StringDecoder.DecodeAt16830Len8();

	private static readonly string name51 = (string)StringDecoder.DecodeAt70080Len14();

	private static readonly string name52 = (string)StringDecoder.DecodeAt69904Len16();

	/// <summary>
	/// Shares its numeric suffix with SlotEntry53, the slot ProfileRecord uses.
	/// </summary>
	private static readonly string name53 = (string)StringDecoder.DecodeAt167864Len38();

	private static readonly string name54 = (string)StringDecoder.DecodeAt68556Len18();

	private static readonly string name55 = (string)StringDecoder.DecodeAt67940Len28();

	private static readonly string name56 = (string)StringDecoder.DecodeAt150854Len14();

	private static readonly string name57 = (string)StringDecoder.DecodeAt67168Len32();

	private static readonly string name58 = (string)StringDecoder.DecodeAt32134Len24();

	private static readonly string name59 = (string)StringDecoder.DecodeAt66130Len26();
}
/// <summary>
/// Lets a class name a slot instead of a table-name string. The text GetName returns for that slot
/// becomes the sqlite-net table name for the class.
/// </summary>
internal class TableMappingAttribute : TableAttribute
{
	/// <summary>
	/// Attribute constructors run when the attribute is read through reflection, so GetName is
	/// called at mapping time. Because the constructor is internal, only this assembly can apply
	/// the attribute.
	/// </summary>
	internal TableMappingAttribute(ResourceKeys.ResourceSlot slot)
		: base(ResourceKeys.GetName(slot))
	{
	}
}
/// <summary>
/// Column counterpart of TableMappingAttribute: the name resolved for the slot becomes the
/// ColumnAttribute name.
/// </summary>
internal class ColumnMappingAttribute : ColumnAttribute
{
	internal ColumnMappingAttribute(ResourceKeys.ResourceSlot slot)
		: base(ResourceKeys.GetName(slot))
	{
	}
}
/// <summary>
/// Table name is whatever GetName returns for SlotEntry49.
/// </summary>
[TableMapping(ResourceKeys.ResourceSlot.SlotEntry49)]
public class CounterRecord
{
	private int id;

	private int firstValue;

	private int secondValue;

	private int thirdValue;
}
/// <summary>
/// Table name is whatever GetName returns for SlotEntry53.
/// </summary>
[TableMapping(ResourceKeys.ResourceSlot.SlotEntry53)]
public class ProfileRecord
{
	private int id;

	private int parentId;

	private string name;

	private string description;

	private int kind;

	private string code;

	private int minimum;

	private int maximum;

	private PackageInfo package;

	private string firstText;

	private string secondText;
}

[TableMapping(ResourceKeys.ResourceSlot.SlotEntry58)]
public partial class NameEntry
{
	private int id;

	private string name;

	/// <summary>
	/// Displays only Name, with no id.
	/// </summary>
	public override string ToString()
	{
		return Name;
	}
}
[TableMapping(ResourceKeys.ResourceSlot.SlotEntry59)]
public partial class TagEntry
{
	private int id;

	private string name;

	/// <summary>
	/// Same display rule as NameEntry: Name alone.
	/// </summary>
	public override string ToString()
	{
		return Name;
	}
}
