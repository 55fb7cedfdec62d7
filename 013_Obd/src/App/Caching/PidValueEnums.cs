/*
 * Enums that name values read back from vehicle parameters, each member tagged with a description
 * attribute that carries a resource key or fixed text. The fuel-system and secondary-air statuses
 * use single-bit values, so one byte can be tested bit by bit. Fuel type counts up from zero in
 * declaration order, while the Euro standard enum lists only a sparse set of codes.
 */
namespace App.Caching
{
    public enum AuxiliaryInputStatus
    {
        [Obd.EcuDescription("AuxiliaryInputStatus_PTOOff")]
        PTOOff = 0,

        [Obd.EcuDescription("AuxiliaryInputStatus_PTOOn")]
        PTOOn = 1
    }
}
namespace App.Caching
{
    /// <summary>
    /// Values jump from 0 straight to 14, so a cast of any code in between yields a value with no
    /// named member.
    /// </summary>
    public enum EuroStandard
    {
        [System.ComponentModel.Description("ISO/SAE Reserved")]
        ISOSAEReserved = 0,

        [System.ComponentModel.Description("Heavy Duty Vehicles (EURO IV) B1")]
        EUROIVB1 = 14,

        [System.ComponentModel.Description("Heavy Duty Vehicles (EURO V) B2")]
        EUROVB2 = 15,

        [System.ComponentModel.Description("Heavy Duty Vehicles (EURO EEV) C")]
        EUROEEVC = 16,

        [System.ComponentModel.Description("Heavy Duty Vehicles (Euro VI)")]
        EUROVI = 17
    }
}
namespace App.Caching
{
    /// <summary>
    /// Each nonzero member is a distinct single bit from 0x1 to 0x80, so a raw byte of 0x12 holds
    /// both ClosedLoopNormalSensorFeedback and ClosedLoopWithSystemFeedbackFault. The enum has no
    /// Flags attribute, so ToString on such a combination prints the number rather than the names.
    /// </summary>
    public enum FuelSystemStatus
    {
        [Obd.EcuDescription("FuelSystemStatus_Unknown")]
        Unknown = 0,

        [Obd.EcuDescription("FuelSystemStatus_OpenLoopInSufficientConditions")]
        OpenLoopInSufficientConditions = 0x1,

        [Obd.EcuDescription("FuelSystemStatus_ClosedLoopNormalSensorFeedback")]
        ClosedLoopNormalSensorFeedback = 0x2,

        [Obd.EcuDescription("FuelSystemStatus_OpenLoopDueToDrivingConditions")]
        OpenLoopDueToDrivingConditions = 0x4,

        [Obd.EcuDescription("FuelSystemStatus_OpenLoopDueToSystemFailure")]
        OpenLoopDueToSystemFailure = 0x8,

        [Obd.EcuDescription("FuelSystemStatus_ClosedLoopWithSystemFeedbackFault")]
        ClosedLoopWithSystemFeedbackFault = 0x10,

        /// <summary>
        /// The three bank-2 members reuse the description keys of their bank-1 counterparts, so
        /// only the numeric value tells them apart.
        /// </summary>
        [Obd.EcuDescription("FuelSystemStatus_OpenLoopInSufficientConditions")]
        OpenLoopInSufficientConditionsBank2 = 0x20,

        [Obd.EcuDescription("FuelSystemStatus_OpenLoopDueToDrivingConditions")]
        OpenLoopDueToDrivingConditionsBank2 = 0x40,

        [Obd.EcuDescription("FuelSystemStatus_OpenLoopDueToSystemFailure")]
        OpenLoopDueToSystemFailureBank2 = 0x80
    }
}
namespace App.Caching
{
    /// <summary>
    /// Members take implicit values 0, 1, 2 and so on in declaration order, so Diesel is 4, and
    /// inserting or reordering a member renumbers everything after it. A few common fuels use the
    /// general resource attribute and the rest use the ECU description attribute.
    /// </summary>
    public enum FuelType
    {
        [WelmeBex.Resources.General.GeneralResourcefulDescription("NotAvailableText")]
        NotAvailable,
        [WelmeBex.Resources.General.GeneralResourcefulDescription("GasolineText")]
        Gasoline,
        [Obd.EcuDescription("FuelType_Methanol")]
        Methanol,
        [Obd.EcuDescription("FuelType_Ethanol")]
        Ethanol,
        [WelmeBex.Resources.General.GeneralResourcefulDescription("DieselText")]
        Diesel,
        [Obd.EcuDescription("FuelType_LPG")]
        LPG,
        [Obd.EcuDescription("FuelType_CNG")]
        CNG,
        [Obd.EcuDescription("FuelType_Propane")]
        Propane,
        [Obd.EcuDescription("FuelType_Battery")]
        Battery,
        [Obd.EcuDescription("FuelType_BiFuelGasoline")]
        BiFuelGasoline,
        [Obd.EcuDescription("FuelType_BiFuelMethanol")]
        BiFuelMethanol,
        [Obd.EcuDescription("FuelType_BiFuelEthanol")]
        BiFuelEthanol,
        [Obd.EcuDescription("FuelType_BiFuelLPG")]
        BiFuelLPG,
        [Obd.EcuDescription("FuelType_BiFuelCNG")]
        BiFuelCNG,
        [Obd.EcuDescription("FuelType_BiFuelPropane")]
        BiFuelPropane,
        [Obd.EcuDescription("FuelType_BiFuelBattery")]
        BiFuelBattery,
        [Obd.EcuDescription("FuelType_BiFuelBatteryCombustion")]
        BiFuelBatteryCombustion,
        [Obd.EcuDescription("FuelType_HybridGasoline")]
        HybridGasoline,
        [Obd.EcuDescription("FuelType_HybridEthanol")]
        HybridEthanol,
        [Obd.EcuDescription("FuelType_HybridDiesel")]
        HybridDiesel,
        [Obd.EcuDescription("FuelType_HybridBattery")]
        HybridBattery,
        [Obd.EcuDescription("FuelType_HybridBatteryCombustion")]
        HybridBatteryCombustion,
        [Obd.EcuDescription("FuelType_HybridRegeneration")]
        HybridRegeneration,
        [Obd.EcuDescription("FuelType_BiFuelDiesel")]
        BiFuelDiesel,
        [Obd.EcuDescription("FuelType_BiFuelNaturalGas")]
        BiFuelNaturalGas,
        /// <summary>
        /// BiFuelDiesel2 has its own number but the same description key as BiFuelDiesel.
        /// </summary>
        [Obd.EcuDescription("FuelType_BiFuelDiesel")]
        BiFuelDiesel2,
        [Obd.EcuDescription("FuelType_NaturalGas")]
        NaturalGas,
        [Obd.EcuDescription("FuelType_DualFuelDieselAndCNG")]
        DualFuelDieselAndCNG,
        [Obd.EcuDescription("FuelType_DualFuelDieselAndNG")]
        DualFuelDieselAndNG,
        [Obd.EcuDescription("FuelType_FuelCellUtilizingHydrogen")]
        FuelCellUtilizingHydrogen,
        [Obd.EcuDescription("FuelType_HydrogenInternalCombustionEngine")]
        HydrogenInternalCombustionEngine,
        [Obd.EcuDescription("FuelType_Kerosene")]
        Kerosene,
        [Obd.EcuDescription("FuelType_HeavyFuelOil")]
        HeavyFuelOil,
    }
}
namespace App.Caching
{
    /// <summary>
    /// Only zero and one are named, so any other value has no member.
    /// </summary>
    internal enum OnOffState
    {
        Off = 0x00,
        Value1 = 0x01
    }
}
namespace App.Caching
{
    /// <summary>
    /// Nonzero members are single bits from 0x1 to 0x8, following the same bit-per-state layout as
    /// the fuel-system enum.
    /// </summary>
    public enum SecondaryAirStatus
    {
        [Obd.EcuDescription("SecondaryAirStatus_Unknown")]
        Unknown = 0,

        [Obd.EcuDescription("SecondaryAirStatus_Upstream")]
        Upstream = 0x1,

        [Obd.EcuDescription("")]
        Downstream = 0x2,

        [Obd.EcuDescription("SecondaryAirStatus_AtmosphereOff")]
        AtmosphereOff = 0x4,

        [Obd.EcuDescription("SecondaryAirStatus_PumpOn")]
        PumpOn = 0x8
    }
}
