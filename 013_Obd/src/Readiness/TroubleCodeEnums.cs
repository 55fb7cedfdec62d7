/*
 * Enums that classify diagnostic trouble codes: the powertrain component area, the code's type and
 * status, and the bit-level status byte of UDS codes. All but the UDS status number their members
 * implicitly from 0, so declaration order fixes their values. The UDS status is a Flags enum in
 * which each member is one bit.
 */
namespace Readiness
{
    /// <summary>
    /// Members run from 0 to 6 in declaration order.
    /// </summary>
    public enum PowerTrainComponent
    {
        [Obd.EcuDescription("PowerTrainCodeComponent_AirAndFuelMetering")]
        AirAndFuelMetering,

        [Obd.EcuDescription("PowerTrainCodeComponent_IgnitionSystem")]
        IgnitionSystem,

        [Obd.EcuDescription("PowerTrainCodeComponent_AdditionalEmissionControl")]
        AdditionalEmissionControl,

        [Obd.EcuDescription("PowerTrainCodeComponent_SpeedAndIdleRegulation")]
        SpeedAndIdleRegulation,

        [Obd.EcuDescription("PowerTrainCodeComponent_ComputerOutputCircuit")]
        ComputerOutputCircuit,

        [Obd.EcuDescription("PowerTrainCodeComponent_Transmission")]
        Transmission,

        [Obd.EcuDescription("PowerTrainCodeComponent_ControlModules")]
        ControlModules,
    }
}
namespace Readiness
{
    /// <summary>
    /// Stored has the value 1 and carries the description key for a confirmed code.
    /// </summary>
    public enum TroubleCodeStatus
    {
        [Obd.EcuDescription("TroubleCodeStatus_None")]
        None,

        [Obd.EcuDescription("TroubleCodeStatus_Confirmed")]
        Stored,

        [Obd.EcuDescription("TroubleCodeStatus_Pending")]
        Pending,

        [Obd.EcuDescription("TroubleCodeStatus_Permanent")]
        Permanent,

        [Obd.EcuDescription("TroubleCodeStatus_Historical")]
        Historical,

        [Obd.EcuDescription("TroubleCodeStatus_Current")]
        Current,
    }
}
namespace Readiness
{
    /// <summary>
    /// None takes 0, so Powertrain, Body, Chassis and Network are 1 to 4.
    /// </summary>
    public enum TroubleCodeType
    {
        [Obd.EcuDescription("TroubleCodeType_None")]
        None,

        [Obd.EcuDescription("TroubleCodeType_PowerTrain")]
        Powertrain,

        [Obd.EcuDescription("TroubleCodeType_Body")]
        Body,

        [Obd.EcuDescription("TroubleCodeType_Chassis")]
        Chassis,

        [Obd.EcuDescription("TroubleCodeType_Network")]
        Network,
    }
}
namespace Readiness
{
    /// <summary>
    /// Bits combine: a status byte of 0x09 reads as TestFailed plus ConfirmedDTC, and 0x00 reads as
    /// None. Every bit from 0x01 to 0x80 is named, so any byte value maps to a set of named flags.
    /// </summary>
    [System.Flags]
    public enum UdsTroubleCodeStatus
    {
        [WelmeBex.Resources.General.GeneralResourcefulDescription("NoneText")]
        None = 0x0,

        [Obd.EcuDescription("UDSTroubleCodeStatus_TestFailed")]
        TestFailed = 0x1,

        [Obd.EcuDescription("UDSTroubleCodeStatus_TestFailedThisOperationCycle")]
        TestFailedThisOperationCycle = 0x2,

        [Obd.EcuDescription("UDSTroubleCodeStatus_PendingDTC")]
        PendingDTC = 0x4,

        [Obd.EcuDescription("UDSTroubleCodeStatus_ConfirmedDTC")]
        ConfirmedDTC = 0x8,

        [Obd.EcuDescription("UDSTroubleCodeStatus_TestNotCompletedSinceLastClear")]
        TestNotCompletedSinceLastClear = 0x10,

        [Obd.EcuDescription("UDSTroubleCodeStatus_TestFailedSinceLastClear")]
        TestFailedSinceLastClear = 0x20,

        [Obd.EcuDescription("UDSTroubleCodeStatus_TestNotCompletedThisOperationCycle")]
        TestNotCompletedThisOperationCycle = 0x40,

        [Obd.EcuDescription("UDSTroubleCodeStatus_WarningIndicatorRequested")]
        WarningIndicatorRequested = 0x80,
    }
}
