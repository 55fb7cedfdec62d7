/*
 * Carries an ECU identifier, a framing mode and two flags. All four constructor arguments are
 * optional.
 */
using Adapters;
using Obd;

namespace DtcTables
{
    internal partial struct DtcRecord
    {
        /// <summary>The identifier</summary>
        private EcuAddress identifier;

        private bool stripHeader;

        private FramingMode framing;

        private bool discardInactivation;
        
        internal DtcRecord(EcuAddress identifier = null, bool stripHeader = false, FramingMode framing = FramingMode.Normal,
                     bool discardInactivation = false)
            : this()
        {
            acet = identifier;
            aceu = stripHeader;
            acev = framing;
            acew = discardInactivation;
        }
    }
}
