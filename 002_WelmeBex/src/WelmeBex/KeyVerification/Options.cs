/*
 * Bit flags decoded from a key's options field. The validator tests only Unlimited, which exempts
 * a key from the week-based expiry check.
 */
using System;

namespace WelmeBex.KeyVerification
{
    /// <summary>
    /// Contains the optional flags
    /// </summary>
    [Flags]
    public enum Options
    {
        None = 0,

        /// <summary>
        /// Key is unlimited and never expires
        /// </summary>
        Unlimited = (1 << 0),

        /// <summary>
        /// Scan tool net connection is enabled
        /// </summary>
        ScantoolNET = (1 << 1)
    }
}
