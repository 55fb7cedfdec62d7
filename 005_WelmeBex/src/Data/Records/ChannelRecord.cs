/*
 * Holds a channel's identifier, name, a device identifier and an integer order as private fields.
 */
using WelmeBex.DataStore;
using WelmeBex.Services;

namespace Data.Records
{
    [WelmeBex.Preserve(AllMembers = true)]
    [bg(bf.km.Xl)]
    public class ChannelRecord
    {
        private int id;

        private string name;

        private int deviceId;

        private int order;
    }
}
