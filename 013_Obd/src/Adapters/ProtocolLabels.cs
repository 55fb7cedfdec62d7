/*
 * Holds eleven protocol label strings that the static constructor sets once from StringDecoder
 * accessors; the rest of the code reads them afterward through readonly static fields.
 */
namespace Adapters
{
    using App.StringDecoding;

    internal static class ProtocolLabels
    {
        internal static readonly string ProtocolLabel01;
        internal static readonly string ProtocolLabel02;
        internal static readonly string ProtocolLabel03;
        internal static readonly string ProtocolLabel04;
        internal static readonly string ProtocolLabel05;
        internal static readonly string ProtocolLabel06;
        internal static readonly string ProtocolLabel07;
        internal static readonly string ProtocolLabel08;
        internal static readonly string ProtocolLabel09;
        internal static readonly string ProtocolLabel10;
        internal static readonly string ProtocolLabel11;
        /// <summary>
        /// Runs once before first use. Each result is cast to string, so a non-string result throws
        /// and the class becomes unusable, surfacing as TypeInitializationException. Fields map one
        /// to one onto consecutive accessors.
        /// </summary>
        static ProtocolLabels()
        {
            ProtocolLabel01 = (string)StringDecoder.ajuy();
            ProtocolLabel02 = (string)StringDecoder.ajuz();
            ProtocolLabel03 = (string)StringDecoder.ajva();
            ProtocolLabel04 = (string)StringDecoder.ajvb();
            ProtocolLabel05 = (string)StringDecoder.ajvc();
            ProtocolLabel06 = (string)StringDecoder.ajvd();
            ProtocolLabel07 = (string)StringDecoder.ajve();
            ProtocolLabel08 = (string)StringDecoder.ajvf();
            ProtocolLabel09 = (string)StringDecoder.ajvg();
            ProtocolLabel10 = (string)StringDecoder.ajvh();
            ProtocolLabel11 = (string)StringDecoder.ajvi();
        }
    }
}
