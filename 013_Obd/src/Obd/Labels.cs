/*
 * Display labels that are loaded once from StringDecoder, when the type is first used, and stay
 * read-only afterward.
 */
using App.StringDecoding;

namespace Obd
{
    public static class Labels
    {
        public static readonly string ProtocolLabel;
        /// <summary>
        /// UnitLabel is internal to this assembly, while the other labels are public.
        /// </summary>
        internal static readonly string UnitLabel;
        public static readonly string VoltageLabel;
        public static readonly string TemperatureLabel;
        public static readonly string NoDataLabel;
        public static readonly string NotConnectedLabel;

        /// <summary>
        /// If any decode call fails here, the whole type becomes unusable and every later access
        /// throws TypeInitializationException.
        /// </summary>
        static Labels()
        {
            ProtocolLabel = (string)StringDecoder.DecodeAt61254Len6();
            UnitLabel = (string)StringDecoder.DecodeAt50868Len6();
            VoltageLabel = (string)StringDecoder.DecodeAt54676Len6();
            TemperatureLabel = (string)StringDecoder.DecodeAt5806Len6();
            NoDataLabel = (string)StringDecoder.DecodeNoDataLabel();
            NotConnectedLabel = (string)StringDecoder.DecodeNotConnectedLabel();
        }
    }
}
