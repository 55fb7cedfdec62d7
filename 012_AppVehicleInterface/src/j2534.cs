/*
 * Defines the device contract that callers program against, plus a buffer limit and two registry
 * key prefixes. It also declares the kernel32 imports used to load a native library at run time.
 * The usual call order is LoadLibrary for a module handle, GetProcAddress on that handle for each
 * export, and FreeLibrary when finished.
 */
using System;
using System.Runtime.InteropServices;

namespace App.VehicleInterface
{
    /// <summary>
    /// Extending IDisposable lets a using block release the device. Most members take an int
    /// channelId that identifies an open channel.
    /// </summary>
    public interface IDevice : IDisposable
    {
        DeviceInfo Connection { get; }
        bool IsConnected { get; }
        bool IsReady();
        void Disconnect();
        int SendMessage(MessageStatus status, MessageFlags flags, int value);
        void SetTimeout(int timeout);
        int StartFilter(int channelId, ScanOptions options, FilterPair filter);
        void StopFilter(int filterId);
        VersionInfo GetLastError();
        bool TryReadParameter(ChannelIds channel, RawMessage message, IoControlParameter parameter);
        MessageList ExecuteIoctl(ChannelIds channel, MessageStatus status, FilterRule rule);
        int ReadPeriodic(int channelId, ChannelMode mode, RawMessage mask, RawMessage pattern, RawMessage flowControl);
        void SetProtocol(int channelId, int protocol);
        void ClearBuffer(int channelId);
        void CloseChannel(int channelId);
        void Configure(ChannelIds channel);
        /// <summary>
        /// With params, a call that lists no codes passes an empty array rather than null.
        /// WriteMessages, WriteBytes and SendBytes behave the same way.
        /// </summary>
        MessageItem[] GetMessages(int channelId, params ResultCode[] codes);
        void WriteMessages(int channelId, params MessageItem[] messages);
        double GetVoltage();
        BytePair ReadStatusByte(int channelId, byte value);
        VehicleMessage GetDeviceInfo(int channelId, RawMessage message);
        void WriteBytes(int channelId, params byte[] data);
        void SendBytes(int channelId, params byte[] data);
        int WaitForResponse(int channelId, RawMessage message, int timeout);
        void SetBaudRate(int channelId, int baudRate);
    }

    internal static class Limits
    {
        internal const int MaxBufferSize = 5000;
    }

    /// <summary>
    /// The second prefix points into Wow6432Node, the registry view where 32-bit registrations
    /// appear on 64-bit Windows.
    /// </summary>
    public static class RegistryPaths
    {
        private const string REGKEY_SOFTWARE = "Software\\PassThruSupport.";
        private const string REGKEY_SOFTWARE_WINDOWS6432NODE = "Software\\Wow6432Node\\PassThruSupport.";
    }
}

namespace App.Native
{
    internal static class NativeMethods
    {
        /// <summary>
        /// Returns IntPtr.Zero on failure. A non-zero handle is what GetProcAddress and FreeLibrary
        /// expect.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "LoadLibrary")]
        public static extern IntPtr LoadLibrary(string fileName);

        /// <summary>
        /// Returns IntPtr.Zero when the export is missing. Any pointer it returns is valid only
        /// until FreeLibrary unloads the module.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetProcAddress")]
        public static extern IntPtr GetProcAddress(IntPtr module, string procName);

        [DllImport("kernel32.dll", EntryPoint = "FreeLibrary")]
        public static extern bool FreeLibrary(IntPtr module);
    }
}
