/*
 * Enumerates supported adapter models, and each member's System.ComponentModel Description holds
 * its display text. Generic is 0, so an unset value reads as Generic.
 */
using System.ComponentModel;

namespace Adapters
{
    public enum AdapterModel
    {
        [Description("Generic")]
        Generic = 0,
        [Description("OBDLink")]
        OBDLink = 1,
        [Description("OBDLink CI")]
        OBDLinkCI = 2,
        [Description("OBDLink S")]
        OBDLinkS = 3,
        [Description("OBDLink SX")]
        OBDLinkSX = 4,
        [Description("OBDLink FX")]
        OBDLinkFX = 5,
        [Description("OBDLink MX Bluetooth")]
        OBDLinkMX = 6,
        [Description("OBDLink MX Wi-Fi")]
        OBDLinkMXWiFi = 7,
        [Description("OBDLink LX")]
        OBDLinkLX = 8,
        [Description("STN Generic")]
        STNGeneric = 9,
        [Description("ElmScan 5 Compact")]
        ElmScan5Compact = 10,
        [Description("Ready-or-Not")]
        ReadyOrNot = 11,
        [Description("microOBD 200")]
        MicroOBD = 12,
        [Description("Multiprotocol OBD II to UART Interpreter")]
        MultiprotocolOBDIItoUARTInterpreter = 13,
        /// <summary>
        /// No member has the value 14, so the numbering jumps from 13 to 15 here.
        /// </summary>
        [Description("LELink")]
        LELink = 15,
        [Description("Carista")]
        Carista = 16,
        [Description("Viecar")]
        Viecar = 17,
        [Description("Kiwi 3")]
        Kiwi3 = 18,
        /// <summary>
        /// Likewise 19 is unused. The values resume at 20 and run to 28 without further gaps.
        /// </summary>
        [Description("Vgate iCar")]
        VgateiCar = 20,
        [Description("Veepeak")]
        Veepeak = 21,
        [Description("Cacagoo")]
        Cacagoo = 22,
        [Description("OBDLink MX+")]
        OBDLinkMXPlus = 23,
        [Description("OBDLink EX")]
        OBDLinkEX = 24,
        [Description("OBDLink CX")]
        OBDLinkCX = 25,
        [Description("Carbyte")]
        Carbyte = 26,
        [Description("vLinker FS")]
        VgatevLinkerFS = 27,
        /// <summary>
        /// J2534 is 28 here but 6 in ConnectionType, so a number cannot be carried from one enum to
        /// the other to name the same thing.
        /// </summary>
        [Description("J2534 PassThru")]
        J2534 = 28,
    }
}
