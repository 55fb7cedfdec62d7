#nullable enable
namespace WelmeBex.OBD2
{
    /// <summary>
    /// Gets or sets the enumeration for OBD Fuel types.
    /// </summary>
    public enum FuelType
    {
        /// <summary>
        /// Gets or sets the value for Gasoline.
        /// </summary>
        [WelmeBex.Resources.General.GeneralResourcefulDescriptionAttribute ("GasolineText")]
        Gasoline = 1,
        /// <summary>
        /// Gets or sets the value for E85.
        /// </summary>
        [System.ComponentModel.Description ("E85")]
        E85 = 2,
        /// <summary>
        /// Gets or sets the value for E100.
        /// </summary>
        [System.ComponentModel.Description ("E100")]
        E100 = 3,
        /// <summary>
        /// Gets or sets the value for Diesel.
        /// </summary>
        [WelmeBex.Resources.General.GeneralResourcefulDescriptionAttribute ("DieselText")]
        Diesel = 4
    }
    /// <summary>
    /// Gets or sets the enumeration for the parameters that give the air or fuel rate.
    /// </summary>
    public enum ParameterId
    {
        /// <summary>
        /// Gets or sets the value for none.
        /// </summary>
        [WelmeBex.Resources.General.GeneralResourcefulDescriptionAttribute ("NoneText")]
        None = 0,
        /// <summary>
        /// Gets or sets the value for Mass Air Flow.
        /// </summary>
        [WelmeBex.Resources.General.GeneralResourcefulDescriptionAttribute ("MassAirFlowRate")]
        MassAirFlow = 1,
        /// <summary>
        /// Gets or sets the value for Intake Manifold Pressure.
        /// </summary>
        [WelmeBex.Resources.General.GeneralResourcefulDescriptionAttribute ("IntakeManifoldPressure")]
        IntakeManifoldPressure = 2,
        /// <summary>
        /// Gets or sets the value for Direct Fuel Rate.
        /// </summary>
        [WelmeBex.Resources.General.GeneralResourcefulDescriptionAttribute ("DirectFuelRateText")]
        DirectFuelRate = 3
    }
}
