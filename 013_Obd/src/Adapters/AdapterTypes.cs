/*
 * Declares shared adapter-side types: a status callback delegate, a contract for anything with a
 * one-byte address, and enums for response timing, protocol mode and framing. Each nonzero timing
 * value equals its delay in milliseconds, so a plain cast yields the number directly.
 */
namespace Adapters
{
    /// <summary>
    /// Receivers get the text plus a flag that separates debug output from ordinary status.
    /// </summary>
    public delegate void StatusMessageHandler(string status, bool isDebugMessage);
}
namespace Adapters
{
    internal interface IHasAddress
    {
        byte Address
        {
            get;
        }
    }
}
namespace Adapters
{
    /// <summary>
    /// Default is 0 and stands for no fixed delay; casting Msec300 to int gives 300.
    /// </summary>
    public enum ResponseTiming
    {
        [WelmeBex.Resources.General.GeneralResourcefulDescription("DefaultText")]
        Default = 0,
        [System.ComponentModel.Description("100 msec")]
        Msec100 = 100,
        [System.ComponentModel.Description("200 msec")]
        Msec200 = 200,
        [System.ComponentModel.Description("300 msec")]
        Msec300 = 300,
        [System.ComponentModel.Description("400 msec")]
        Msec400 = 400,
        [System.ComponentModel.Description("600 msec")]
        Msec600 = 600,
        [System.ComponentModel.Description("800 msec")]
        Msec800 = 800,
        [System.ComponentModel.Description("1000 msec")]
        Msec1000 = 1000,
    }
}
namespace Adapters
{
    public enum ProtocolMode
    {
        [WelmeBex.Resources.General.GeneralResourcefulDescription("OffText")]
        Off = 0x0,
        [WelmeBex.Resources.General.GeneralResourcefulDescription("NormalText")]
        Normal = 0x1,
        [WelmeBex.Resources.General.GeneralResourcefulDescription("AggressiveText")]
        Aggressive = 0x2
    }
}
namespace Adapters
{
    internal enum FramingMode
    {
        Normal,
        InterFrame,
        OneBytePerLine
    }
}
