/*
 * Collects the string keys that the gauge code uses for its resource text, one internal constant
 * per key, kept in alphabetical order. Most values are the constant's name with an underscore
 * after its prefix, so a key can be traced from its use to its entry. The keys fall into groups by
 * prefix: Category, Description, DisplayName, Error and ItemName. Two keys stand alone. Because
 * each key is a const, its value is copied into every use when the assembly is built, so changing
 * a value needs a rebuild.
 */
using System.Windows.Forms;

namespace App.Gauges
{
	internal static class ResourceKeys
	{
		/// <summary>
		/// Eight category keys, from Appearance to TickMarks, one for each group name.
		/// </summary>
		internal const string CategoryAppearance = "Category_Appearance";

		internal const string CategoryCustomActions = "Category_CustomActions";

		internal const string CategoryData = "Category_Data";

		internal const string CategoryFuelCalculation = "Category_FuelCalculation";

		internal const string CategoryImage = "Category_Image";

		internal const string CategoryLayout = "Category_Layout";

		internal const string CategoryNeedle = "Category_Needle";

		internal const string CategoryTickMarks = "Category_TickMarks";

		/// <summary>
		/// Description keys pair with DisplayName keys by suffix, for example Description_Min with
		/// DisplayName_Min, and most settings have both.
		/// </summary>
		internal const string DescriptionBorderWidth = "Description_BorderWidth";

		internal const string DescriptionDisplayMultiplier = "Description_DisplayMultiplier";

		internal const string DescriptionDisplayName = "Description_DisplayName";

		internal const string DescriptionDisplayValueOnly = "Description_DisplayValueOnly";

		internal const string DescriptionDoubleClickAction = "Description_DoubleClickAction";

		internal const string DescriptionFont = "Description_Font";

		internal const string DescriptionFuelDisplayType = "Description_FuelDisplayType";

		internal const string DescriptionImage = "Description_Image";

		internal const string DescriptionLocation = "Description_Location";

		internal const string DescriptionMaintainAspectRatio = "Description_MaintainAspectRatio";

		internal const string DescriptionMax = "Description_Max";

		internal const string DescriptionMin = "Description_Min";

		internal const string DescriptionNumberOfDecimalsDisplay = "Description_NumberOfDecimalsDisplay";

		internal const string DescriptionNumberOfMajorTicks = "Description_NumberOfMajorTicks";

		internal const string DescriptionNumberOfMinorTicks = "Description_NumberOfMinorTicks";

		internal const string DescriptionOrientation = "Description_Orientation";

		internal const string DescriptionPID = "Description_PID";

		internal const string DescriptionPreset = "Description_Preset";

		internal const string DescriptionRedLineStartValue = "Description_RedLineStartValue";

		internal const string DescriptionRefreshInterval = "Description_RefreshInterval";

		internal const string DescriptionShowDigitalDisplay = "Description_ShowDigitalDisplay";

		internal const string DescriptionShowTicks = "Description_ShowTicks";

		internal const string DescriptionShowUnits = "Description_ShowUnits";

		internal const string DescriptionShowValue = "Description_ShowValue";

		internal const string DescriptionSize = "Description_Size";

		internal const string DescriptionSquare = "Description_Square";

		internal const string DescriptionStartAngle = "Description_StartAngle";

		internal const string DescriptionSweepAngle = "Description_SweepAngle";

		internal const string DescriptionText = "Description_Text";

		internal const string DescriptionTextAlign = "Description_TextAlign";

		internal const string DescriptionTextColor = "Description_TextColor";

		internal const string DescriptionTickLength = "Description_TickLength";

		/// <summary>
		/// Unlike the Description group, this group has BackgroundImage, NumberFont and TitleFont
		/// with no Description partner, and it has no PID key, although Description_PID exists.
		/// </summary>
		internal const string DisplayNameBackgroundImage = "DisplayName_BackgroundImage";

		internal const string DisplayNameBorderWidth = "DisplayName_BorderWidth";

		internal const string DisplayNameDisplayMultiplier = "DisplayName_DisplayMultiplier";

		internal const string DisplayNameDisplayName = "DisplayName_DisplayName";

		internal const string DisplayNameDisplayValueOnly = "DisplayName_DisplayValueOnly";

		internal const string DisplayNameDoubleClickAction = "DisplayName_DoubleClickAction";

		internal const string DisplayNameFont = "DisplayName_Font";

		internal const string DisplayNameFuelDisplayType = "DisplayName_FuelDisplayType";

		internal const string DisplayNameImage = "DisplayName_Image";

		internal const string DisplayNameLocation = "DisplayName_Location";

		internal const string DisplayNameMaintainAspectRatio = "DisplayName_MaintainAspectRatio";

		internal const string DisplayNameMax = "DisplayName_Max";

		internal const string DisplayNameMin = "DisplayName_Min";

		internal const string DisplayNameNumberFont = "DisplayName_NumberFont";

		internal const string DisplayNameNumberOfDecimalsDisplay = "DisplayName_NumberOfDecimalsDisplay";

		internal const string DisplayNameNumberOfMajorTicks = "DisplayName_NumberOfMajorTicks";

		internal const string DisplayNameNumberOfMinorTicks = "DisplayName_NumberOfMinorTicks";

		internal const string DisplayNameOrientation = "DisplayName_Orientation";

		internal const string DisplayNamePreset = "DisplayName_Preset";

		internal const string DisplayNameRedLineStartValue = "DisplayName_RedLineStartValue";

		internal const string DisplayNameRefreshInterval = "DisplayName_RefreshInterval";

		internal const string DisplayNameShowDigitalDisplay = "DisplayName_ShowDigitalDisplay";

		internal const string DisplayNameShowTicks = "DisplayName_ShowTicks";

		internal const string DisplayNameShowUnits = "DisplayName_ShowUnits";

		internal const string DisplayNameShowValue = "DisplayName_ShowValue";

		internal const string DisplayNameSize = "DisplayName_Size";

		internal const string DisplayNameSquare = "DisplayName_Square";

		internal const string DisplayNameStartAngle = "DisplayName_StartAngle";

		internal const string DisplayNameSweepAngle = "DisplayName_SweepAngle";

		internal const string DisplayNameText = "DisplayName_Text";

		internal const string DisplayNameTextAlign = "DisplayName_TextAlign";

		internal const string DisplayNameTextColor = "DisplayName_TextColor";

		internal const string DisplayNameTickLength = "DisplayName_TickLength";

		internal const string DisplayNameTitleFont = "DisplayName_TitleFont";

		/// <summary>
		/// A standalone key with no prefix or underscore; its value is exactly the constant name.
		/// </summary>
		internal const string EmbedImageInDashboardFileText = "EmbedImageInDashboardFileText";

		/// <summary>
		/// Error keys spell out their condition in the suffix; Min and Max each have a separate key
		/// for the same pairing.
		/// </summary>
		internal const string ErrorCannotBeZero = "Error_CannotBeZero";

		internal const string ErrorInvalidValue = "Error_InvalidValue";

		internal const string ErrorMaxMustBeGreaterThanMin = "Error_MaxMustBeGreaterThanMin";

		internal const string ErrorMinMustBeLessThanMax = "Error_MinMustBeLessThanMax";

		internal const string ErrorValueMustBeGreaterOrEqualToZero = "Error_ValueMustBeGreaterOrEqualToZero";

		internal const string ErrorValueMustBeGreaterThanThree = "Error_ValueMustBeGreaterThanThree";

		internal const string ErrorValueMustBeGreaterThanZero = "Error_ValueMustBeGreaterThanZero";

		/// <summary>
		/// Also standalone, with the value equal to the constant name.
		/// </summary>
		internal const string InvalidImageStorageFormatText = "InvalidImageStorageFormatText";

		/// <summary>
		/// Ten item-name keys, one for each kind of dashboard item, from DigitalDisplay to
		/// TripDisplay.
		/// </summary>
		internal const string ItemNameDigitalDisplay = "ItemName_DigitalDisplay";

		internal const string ItemNameFuelDisplay = "ItemName_FuelDisplay";

		internal const string ItemNameFuelEfficiencyDisplay = "ItemName_FuelEfficiencyDisplay";

		internal const string ItemNameGauge = "ItemName_Gauge";

		internal const string ItemNameImage = "ItemName_Image";

		internal const string ItemNameLabel = "ItemName_Label";

		/// <summary>
		/// The value is spelled LinearGuage, unlike the constant name; a lookup goes by the value,
		/// so editing it changes which entry is found.
		/// </summary>
		internal const string ItemNameLinearGauge = "ItemName_LinearGuage";

		internal const string ItemNamePIDLabel = "ItemName_PIDLabel";

		internal const string ItemNamePowerBar = "ItemName_PowerBar";

		internal const string ItemNameTripDisplay = "ItemName_TripDisplay";
	}
}
