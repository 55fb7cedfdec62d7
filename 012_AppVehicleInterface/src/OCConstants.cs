/*
 * Declares the integer codes, bit flags and named constants for three namespaces. Nothing here
 * runs: every member is an explicit compile-time value. The flag enums are read by combining and
 * masking bits. Each plain enum is a closed set of ints. For an enum that has no zero member, the
 * default value matches no name.
 */
using System;
using System.Diagnostics;

namespace App.VehicleInterface
{
    /// <summary>
    /// The two bits combine independently, so Shared | Overlapped is 3, and None (0) is the default
    /// value.
    /// </summary>
    [Flags]
    public enum ConnectFlags : int
    {
        None = 0,
        Shared = 1,
        Overlapped = 2,
    }

    /// <summary>
    /// No member is 0, so default(ResultCode) or an unassigned field holds an unnamed 0. Code36
    /// sits out of numeric order, which changes nothing because every value is explicit.
    /// </summary>
    public enum ResultCode : int
    {
        Code1 = 1,
        Code3 = 3,
        Code4 = 4,
        Code5 = 5,
        Code6 = 6,
        Code7 = 7,
        Code8 = 8,
        Code9 = 9,
        Code10 = 10,
        Code11 = 11,
        Code12 = 12,
        Code13 = 13,
        Code14 = 14,
        Code15 = 15,
        Code16 = 16,
        Code17 = 17,
        Code18 = 18,
        Code19 = 19,
        Code20 = 20,
        Code21 = 21,
        Code22 = 22,
        Code23 = 23,
        Code24 = 24,
        Code25 = 25,
        Code26 = 26,
        Code27 = 27,
        Code36 = 36,
        Code28 = 28,
        Code29 = 29,
        Code30 = 30,
        Code31 = 31,
        Code32 = 32,
        Code33 = 33,
        Code34 = 34,
        Code35 = 35,
        Code37 = 37,
        Code38 = 38,
        Code39 = 39,
        Code40 = 40,
        Code41 = 41,
        Code42 = 42,
        Code43 = 43,
        Code44 = 44,
        Code45 = 45,
        Code46 = 46,
        Code47 = 47,
        Code48 = 48,
        Code49 = 49,
        /// <summary>
        /// This value lies far outside the contiguous 1 to 49 run, so a range check over that run
        /// excludes it.
        /// </summary>
        ExtendedCode = 32769,
    }

    /// <summary>
    /// Each member is a single power of two, listed from high to low. Because NoFlags is 0,
    /// Enum.HasFlag(NoFlags) returns true for every value, so test for it with equality.
    /// </summary>
    [Flags]
    public enum MessageFlags : int
    {
        NoFlags = 0,
        Flag4096 = 4096,
        Flag2048 = 2048,
        Flag512 = 512,
        Flag256 = 256,
    }

    internal static class FlagNameFormatter
    {
        /// <summary>
        /// Maps one value of TEnum to a display string. TEnum has no constraint, so nothing limits
        /// it to enum types.
        /// </summary>
        internal delegate string FlagFormatter<TEnum>(TEnum flag);
    }

    /// <summary>
    /// No member is 0, so a default ChannelMode holds an unnamed 0 rather than Mode1.
    /// </summary>
    public enum ChannelMode : int
    {
        Mode1 = 1,
        Mode2 = 2,
        Mode3 = 3,
    }

    /// <summary>
    /// These are plain int constants, so no cast is needed when they are passed as numbers. The
    /// sequence skips 6, and each value is copied into every use at compile time.
    /// </summary>
    internal static class MessageIds
    {
        internal const int ReadVersion = 1;

        internal const int Connect = 2;

        internal const int Disconnect = 3;

        internal const int ReadMessages = 4;

        internal const int WriteMessages = 5;

        internal const int StartPeriodic = 7;

        internal const int StopPeriodic = 8;

        internal const int StartFilter = 9;

        internal const int StopFilter = 10;

        internal const int ClearBuffers = 11;

        internal const int GetLastError = 12;

        internal const int SetProtocol = 13;

        internal const int Ioctl = 14;

        internal const int Reset = 15;
    }

    /// <summary>
    /// The values run contiguously from 0 to 39, so an int v has a name exactly when 0 &lt;= v
    /// &lt;= 39: Enum.IsDefined is true for 39 and false for 40.
    /// </summary>
    public enum ParamId : int
    {
        Param0 = 0,
        Param1 = 1,
        Param2 = 2,
        Param3 = 3,
        Param4 = 4,
        Param5 = 5,
        Param6 = 6,
        Param7 = 7,
        Param8 = 8,
        Param9 = 9,
        Param10 = 10,
        Param11 = 11,
        Param12 = 12,
        Param13 = 13,
        Param14 = 14,
        Param15 = 15,
        Param16 = 16,
        Param17 = 17,
        Param18 = 18,
        Param19 = 19,
        Param20 = 20,
        Param21 = 21,
        Param22 = 22,
        Param23 = 23,
        Param24 = 24,
        Param25 = 25,
        Param26 = 26,
        Param27 = 27,
        Param28 = 28,
        Param29 = 29,
        Param30 = 30,
        Param31 = 31,
        Param32 = 32,
        Param33 = 33,
        Param34 = 34,
        Param35 = 35,
        Param36 = 36,
        Param37 = 37,
        Param38 = 38,
        Param39 = 39,
    }

    /// <summary>
    /// With no zero member, default(FilterType) is neither Pass nor Block.
    /// </summary>
    public enum FilterType : int
    {
        Pass = 1,
        Block = 2,
    }

    public enum ConnectMode : int
    {
        Standard = 0,
        Extended = 1,
    }

    /// <summary>
    /// Copying this struct copies the Stopwatch reference, so the copies share one stopwatch. A
    /// default instance holds null.
    /// </summary>
    public struct TimingState
    {
        private Stopwatch stopwatch;
    }

    /// <summary>
    /// The values run 1 to 10 and then jump to 261 and 262, so a range check over 1 to 10 misses
    /// the last two.
    /// </summary>
    public enum MessageStatus : int
    {
        Status1 = 1,
        Status2 = 2,
        Status3 = 3,
        Status4 = 4,
        Status5 = 5,
        Status6 = 6,
        Status7 = 7,
        Status8 = 8,
        Status9 = 9,
        Status10 = 10,
        Status261 = 261,
        Status262 = 262,
    }

    /// <summary>
    /// Each member is one bit. For example, Flag1 | Flag8 | Flag512 is 521, and (value &amp; Flag8)
    /// != 0 tests a single bit.
    /// </summary>
    [Flags]
    public enum TxFlags : int
    {
        None = 0,
        Flag1 = 1,
        Flag2 = 2,
        Flag4 = 4,
        Flag8 = 8,
        Flag16 = 16,
        Flag32 = 32,
        Flag64 = 64,
        Flag128 = 128,
        Flag256 = 256,
        Flag512 = 512,
    }

    /// <summary>
    /// The two largest members are bits 23 and 22, well inside the positive int range, so they
    /// combine with the low bits without any sign trouble.
    /// </summary>
    [Flags]
    public enum RxFlags : int
    {
        None = 0,
        Flag8388608 = 8388608,
        Flag4194304 = 4194304,
        Flag512 = 512,
        Flag256 = 256,
        Flag128 = 128,
        Flag64 = 64,
    }

    /// <summary>
    /// The last two members stand apart from the 1 to 10 run, so any table indexed by this enum
    /// must not assume the values are contiguous.
    /// </summary>
    internal enum DeviceParam : int
    {
        Param1 = 1,
        Param2 = 2,
        Param3 = 3,
        Param4 = 4,
        Param5 = 5,
        Param6 = 6,
        Param7 = 7,
        Param8 = 8,
        Param9 = 9,
        Param10 = 10,
        Param32772 = 32772,
        Param32773 = 32773,
    }

    internal enum PinMode : int
    {
        Normal = 1,
    }

    [Flags]
    public enum ScanOptions : int
    {
        None = 0,
        Scan = 1,
    }

    internal enum LoopbackMode : int
    {
        Loopback512 = 512,
    }

    /// <summary>
    /// The value 6 is absent, so looping from Param1 to Param7 would hit an unnamed value.
    /// </summary>
    internal enum ConfigParam : int
    {
        Param1 = 1,
        Param2 = 2,
        Param3 = 3,
        Param4 = 4,
        Param5 = 5,
        Param7 = 7,
    }

    internal static class Defaults
    {
        internal const int DefaultChannel = 1;
    }
}

namespace App.Transport
{
    /// <summary>
    /// As a const, this number is compiled into each place that uses it rather than read at run
    /// time.
    /// </summary>
    internal static class ProtocolMagic
    {
        internal const int Signature = 52534;
    }

    /// <summary>
    /// The values are contiguous from 0 to 24, so default(StatusType) is Type0.
    /// </summary>
    internal enum StatusType : int
    {
        Type0 = 0,
        Type1 = 1,
        Type2 = 2,
        Type3 = 3,
        Type4 = 4,
        Type5 = 5,
        Type6 = 6,
        Type7 = 7,
        Type8 = 8,
        Type9 = 9,
        Type10 = 10,
        Type11 = 11,
        Type12 = 12,
        Type13 = 13,
        Type14 = 14,
        Type15 = 15,
        Type16 = 16,
        Type17 = 17,
        Type18 = 18,
        Type19 = 19,
        Type20 = 20,
        Type21 = 21,
        Type22 = 22,
        Type23 = 23,
        Type24 = 24,
    }

    /// <summary>
    /// Numbering starts at 1, so a zeroed ReplyCode matches no member.
    /// </summary>
    internal enum ReplyCode : int
    {
        Reply1 = 1,
        Reply2 = 2,
        Reply3 = 3,
        Reply4 = 4,
        Reply5 = 5,
    }

    /// <summary>
    /// These are public constants, so other assemblies embed the strings when they compile. A
    /// changed value reaches them only after they are rebuilt.
    /// </summary>
    public static class CommandLineSwitches
    {
        public const string PidSwitch = "-pid";
        public const string TcpPortSwitch = "-tcpport";
        public const string DebugSwitch = "-debug";
    }
}

namespace App.Native
{
    /// <summary>
    /// Each of these three enums starts at 0, so a default field reads as ChannelIdle, LinkDown or
    /// SessionNew.
    /// </summary>
    internal enum ChannelState : int
    {
        ChannelIdle = 0,
        ChannelOpen = 1,
        ChannelError = 2,
    }

    internal enum LinkState : int
    {
        LinkDown = 0,
        LinkUp = 1,
        LinkSyncing = 2,
        LinkBusy = 3,
        LinkFault = 4,
    }

    internal enum SessionState : int
    {
        SessionNew = 0,
        SessionActive = 1,
        SessionEnded = 2,
    }
}
