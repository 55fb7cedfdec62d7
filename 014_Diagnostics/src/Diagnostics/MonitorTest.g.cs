#nullable enable
namespace WelmeBex.OBD2.Definitions
{
    /// <summary>
    /// Gets or sets the enumeration for monitor tests.
    /// </summary>
    public enum MonitorTest
    {
        /// <summary>
        /// Gets or sets the value for Evaporative system leak test.
        /// </summary>
        [System.ComponentModel.Description ("Evaporative system leak test")]
        EvaporativeLeakTest = 0x01,
        /// <summary>
        /// Gets or sets the value for Diesel Particulate Filter Regeneration.
        /// </summary>
        [System.ComponentModel.Description ("Diesel Particulate Filter Regeneration")]
        DpfRegeneration = 0x02,
        /// <summary>
        /// Gets or sets the value for Inducement System Reinitialization.
        /// </summary>
        [System.ComponentModel.Description ("Inducement System Reinitialization")]
        InducementReinitialization = 0x03
    }
}
