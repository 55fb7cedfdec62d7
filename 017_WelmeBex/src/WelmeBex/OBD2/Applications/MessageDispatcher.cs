/*
 * Raises MessageReceived when Windows reports a storage volume arriving or being removed. Messages
 * reach WndProc in two ways: through the native window this class wraps, or by being passed to
 * NewMessageArrived. WndProc looks for device-change notifications of the arrival, query-remove,
 * remove-pending and remove-complete kinds whose broadcast header names a volume. For each one it
 * raises the event with empty arguments, and it always passes the message on to the base handler.
 * The nested structs and enums describe the header layouts and the event and device-type codes
 * used in that check.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace WelmeBex.OBD2.Applications
{
    public class MessageDispatcher: NativeWindow
    {
        public MessageDispatcher()
        {
        }
        
        public void NewMessageArrived(Message message)
        {
            // Lets a caller route a message received elsewhere through the same filter.
            WndProc(ref message);
        }

        public event EventHandler MessageReceived;
        protected void OnMessageReceived(EventArgs e)
        {
            // The delegate is copied first so that a handler removed on another thread cannot
            // leave a null between the check and the call.
            EventHandler temp = MessageReceived;

            if (temp != null)
                temp(this, e);
        }

        const int WM_DEVICECHANGE = 0x0219;
        int deviceChangeMessage = WM_DEVICECHANGE;

        protected override void WndProc(ref Message aMessage)
        {
            if (aMessage.Msg == deviceChangeMessage)
            {
                // For device-change messages, WParam holds the event code and LParam points to a
                // broadcast header.
                DeviceEvent waParam = (DeviceEvent)aMessage.WParam.ToInt32();

                // We are only interested in device arrived and removal events for volumes.
                if ((waParam == DeviceEvent.Arrival) ||
                    (waParam == DeviceEvent.RemovePending) ||
                    (waParam == DeviceEvent.RemoveComplete) ||
                    (waParam == DeviceEvent.QueryRemove))
                {
                    // Offset 4 skips the int Size field and reads Type, matching the
                    // BroadcastHeader layout.
                    if (Marshal.ReadInt32(aMessage.LParam, 4) == (int)DeviceType.Volume)
                    {
                        OnMessageReceived(EventArgs.Empty);
                    }
                }
            }

            // This runs for every message, so default handling happens whether or not the event
            // fired.
            base.WndProc(ref aMessage);
        }


        /// <summary>
        /// holds a description of the params in the form of processing a windows message
        ///
        /// http://msdn.microsoft.com/en-us/library/aa363245(VS.85).aspx
        /// </summary>
        /// 

        public struct BroadcastHeader
        {
            public int              Size;
            public DeviceType       Type;
            public int              Reserved;
        }

        /// <summary>
        /// http://msdn.microsoft.com/library/default.asp?url=/library/en-us/sysinfo/base/volume_broadcast_header.asp
        /// </summary>

        public struct Volume
        {
            public int              Size;
            public DeviceType       Type;
            public int              Reserved;
            public int              Mask;
            public int              Flags;
        }

        public enum VolumeFlags
        {
            Media = 0x01,
            Net = 0x02
        }

        /// <summary>
        /// http://msdn.microsoft.com/library/default.asp?url=/library/en-us/sysinfo/base/device_broadcast_header.asp
        /// </summary>

        public enum DeviceType
        {
            OEM             = 0x00000000,
            DeviceNode      = 0x00000001,
            Volume          = 0x00000002,
            Port            = 0x00000003,
            Net             = 0x00000004
        }

        /// <summary>
        /// http://msdn.microsoft.com/library/default.asp?url=/library/en-us/sysinfo/base/dbt_events.asp
        /// </summary>

        public enum DeviceEvent
        {
            Arrival             = (int)0x00008000,
            QueryRemove         = (int)0x00008001,
            QueryRemoveFailed   = (int)0x00008002,
            RemovePending       = (int)0x00008003,
            RemoveComplete      = (int)0x00008004,

            Specific            = (int)0x00008005,

            Custom              = (int)0x00008006
        }
    }
}
