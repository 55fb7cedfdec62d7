/*
 * Holds an identifier, a frame number and a response code, all left at their defaults.
 */
using Obd;

namespace DtcTables
{
    internal class FreezeFrame
    {
        private EcuAddress identifier;

        private byte frameNumber;

        private ResponseCode response;

        public FreezeFrame() { }
    }
}
