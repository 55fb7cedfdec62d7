/*
 * Holds forty-one adapter label strings. Each is produced once, when the type initializes, by a
 * StringDecoder accessor, and the rest of the adapter code reads them through these static fields.
 * The static constructor fills every field in declaration order, so no label is read before it is
 * set. None can change afterward because all of them are readonly.
 */
namespace Adapters
{
    using App.StringDecoding;

    internal static class AdapterLabels
    {
        /// <summary>
        /// Each label is readonly, so only the static constructor below can assign it. To give a
        /// field a different value, change the matching accessor call there; the field cannot be
        /// assigned anywhere else.
        /// </summary>
        internal static readonly string Label01;
        internal static readonly string Label02;
        internal static readonly string Label03;
        internal static readonly string Label04;
        internal static readonly string Label05;
        internal static readonly string Label06;
        internal static readonly string Label07;
        internal static readonly string Label08;
        internal static readonly string Label09;
        internal static readonly string Label10;
        internal static readonly string Label11;
        internal static readonly string Label12;
        internal static readonly string Label13;
        internal static readonly string Label14;
        internal static readonly string Label15;
        internal static readonly string Label16;
        internal static readonly string Label17;
        internal static readonly string Label18;
        internal static readonly string Label19;
        internal static readonly string Label20;
        internal static readonly string Label21;
        internal static readonly string Label22;
        internal static readonly string Label23;
        internal static readonly string Label24;
        internal static readonly string Label25;
        internal static readonly string Label26;
        internal static readonly string Label27;
        internal static readonly string Label28;
        internal static readonly string Label29;
        internal static readonly string Label30;
        internal static readonly string Label31;
        internal static readonly string Label32;
        internal static readonly string Label33;
        internal static readonly string Label34;
        internal static readonly string Label35;
        internal static readonly string Label36;
        internal static readonly string Label37;
        internal static readonly string Label38;
        internal static readonly string Label39;
        internal static readonly string Label40;
        internal static readonly string Label41;
        /// <summary>
        /// The runtime runs this constructor once, before the first access to any label. Each
        /// result is cast to string, so an accessor that returns a non-string object throws
        /// InvalidCastException here. That error surfaces as TypeInitializationException and leaves
        /// the whole class unusable for the rest of the process.
        /// </summary>
        static AdapterLabels()
        {
            // Labels map one to one onto accessors in order, and the accessor names advance one
            // step per label. Reordering these lines changes which text each field holds.
            Label01 = (string)StringDecoder.ajvj();
            Label02 = (string)StringDecoder.ajvk();
            Label03 = (string)StringDecoder.ajvl();
            Label04 = (string)StringDecoder.ajvm();
            Label05 = (string)StringDecoder.ajvn();
            Label06 = (string)StringDecoder.ajvo();
            Label07 = (string)StringDecoder.ajvp();
            Label08 = (string)StringDecoder.ajvq();
            Label09 = (string)StringDecoder.ajvr();
            Label10 = (string)StringDecoder.ajvs();
            Label11 = (string)StringDecoder.ajvt();
            // Label12 is the only entry here taken from an accessor outside the running sequence.
            // The next line resumes the sequence where Label11 left off.
            Label12 = (string)StringDecoder.agsg();
            Label13 = (string)StringDecoder.ajvu();
            Label14 = (string)StringDecoder.ajvv();
            Label15 = (string)StringDecoder.ajvw();
            Label16 = (string)StringDecoder.ajvx();
            Label17 = (string)StringDecoder.ajvy();
            Label18 = (string)StringDecoder.ajvz();
            Label19 = (string)StringDecoder.ajwa();
            Label20 = (string)StringDecoder.ajwb();
            Label21 = (string)StringDecoder.ajwc();
            Label22 = (string)StringDecoder.ajwd();
            Label23 = (string)StringDecoder.ajwe();
            Label24 = (string)StringDecoder.ajwf();
            Label25 = (string)StringDecoder.ajwg();
            Label26 = (string)StringDecoder.ajwh();
            Label27 = (string)StringDecoder.ajwi();
            Label28 = (string)StringDecoder.ajwj();
            Label29 = (string)StringDecoder.ajwk();
            Label30 = (string)StringDecoder.ajwl();
            Label31 = (string)StringDecoder.ajwm();
            Label32 = (string)StringDecoder.ajwn();
            Label33 = (string)StringDecoder.ajwo();
            Label34 = (string)StringDecoder.ajwp();
            Label35 = (string)StringDecoder.ajwq();
            Label36 = (string)StringDecoder.ajwr();
            Label37 = (string)StringDecoder.ajws();
            Label38 = (string)StringDecoder.ajwt();
            Label39 = (string)StringDecoder.ajwu();
            Label40 = (string)StringDecoder.ajwv();
            Label41 = (string)StringDecoder.ajww();
        }
    }
}
