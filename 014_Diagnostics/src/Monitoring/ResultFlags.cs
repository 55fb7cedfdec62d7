#nullable enable
namespace Monitoring
{
    /// <summary>
    /// Gets or sets the enumeration for result flags.
    /// </summary>
    public enum ResultFlags
    {
        /// <summary>
        /// Gets or sets the value for zero.
        /// </summary>
        Zero = 0,
        /// <summary>
        /// Gets or sets the value for one.
        /// </summary>
        One = 1,
        /// <summary>
        /// Gets or sets the value for two.
        /// </summary>
        Two = 2,
        /// <summary>
        /// Gets or sets the value for bit 12.
        /// </summary>
        Bit12 = 4096
    }
}
