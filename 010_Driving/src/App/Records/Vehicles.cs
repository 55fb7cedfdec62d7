/*
 * Two empty classes get all behaviour from their base types and attributes.
 */
namespace App.Records
{
    [Model((StringTable.Kind)46)]
    public class StandardVehicle : CaptionLabel, IStandardSpec
    {
    }

    [Model((StringTable.Kind)52)]
    public class HeavyVehicle : ReportNotes, IHeavySpec
    {
    }
}
