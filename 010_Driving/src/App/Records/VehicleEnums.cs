/*
 * Declares vehicle and severity enums whose members carry display descriptions. Gear labels use
 * fixed English text through the standard Description attribute, while the other vehicle enums use
 * GeneralResourcefulDescription with a key string. No member has an explicit value, so each takes
 * its position counting from zero, and reordering or inserting members renumbers every member
 * after it.
 */
using System.ComponentModel;
using WelmeBex.Resources.General;

namespace App.Records
{
    /// <summary>
    /// FinalDrive comes first, so it is 0 and First through Seventh get 1 through 7, which makes a
    /// gear's number equal its value; for example, Third is 3.
    /// </summary>
    public enum GearNumber
    {
        [Description("Final Drive")]
        FinalDrive,
        [Description("1st")]
        First,
        [Description("2nd")]
        Second,
        [Description("3rd")]
        Third,
        [Description("4th")]
        Fourth,
        [Description("5th")]
        Fifth,
        [Description("6th")]
        Sixth,
        [Description("7th")]
        Seventh
    }

    public enum TransmissionType
    {
        [GeneralResourcefulDescription("AutomaticText")]
        Automatic,
        [GeneralResourcefulDescription("ManualText")]
        Manual
    }

    public enum DriveType
    {
        [GeneralResourcefulDescription("FrontWheelDrive")]
        FrontWheelDrive,
        [GeneralResourcefulDescription("RearWheelDrive")]
        RearWheelDrive,
        [GeneralResourcefulDescription("AllWheelDrive")]
        AllWheelDrive
    }

    public enum PowerTrainType
    {
        [GeneralResourcefulDescription("InternalCombustionEngineCaption")]
        InternalCombustion,
        [GeneralResourcefulDescription("HybridText")]
        Hybrid,
        [GeneralResourcefulDescription("PlugInHybridCaption")]
        PlugInHybrid,
        [GeneralResourcefulDescription("ElectricText")]
        Electric
    }

    public enum BodyStyle
    {
        [GeneralResourcefulDescription("SedanText")]
        Sedan,
        [GeneralResourcefulDescription("TruckText")]
        Truck,
        [GeneralResourcefulDescription("MinivanText")]
        Minivan,
        [GeneralResourcefulDescription("VanText")]
        Van,
        [GeneralResourcefulDescription("SportsCarCaption")]
        SportsCar,
        [GeneralResourcefulDescription("SUVText")]
        SUV,
        [GeneralResourcefulDescription("MotorcycleText")]
        Motorcycle,
        [GeneralResourcefulDescription("StationWagonCaption")]
        StationWagon
    }

    /// <summary>
    /// Low is 0, Medium 1 and High 2, so comparing the values orders the severities.
    /// </summary>
    public enum Severity
    {
        Low,
        Medium,
        High
    }
}
