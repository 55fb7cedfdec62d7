/*
 * Six kinds of text, valued 0 to 5. Each attribute gives the general-resource key for that
 * member's display text, so renaming a member leaves its text unchanged.
 */
using WelmeBex.Resources.General;

namespace DataMapEditing
{
	internal enum TextKind
	{
		[GeneralResourcefulDescription("AllText")]
		AllText = 0,
		[GeneralResourcefulDescription("SAENumericText")]
		SaeNumericText = 1,
		[GeneralResourcefulDescription("FuelText")]
		FuelText = 2,
		[GeneralResourcefulDescription("AdapterText")]
		AdapterText = 3,
		[GeneralResourcefulDescription("UserDefinedText")]
		UserDefinedText = 4,
		[GeneralResourcefulDescription("CalculatedText")]
		CalculatedText = 5
	}
}
