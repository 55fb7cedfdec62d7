/*
 * Holds a device's identifier, parent identifier, name and integer kind as private fields.
 */
using WelmeBex.DataStore;
using WelmeBex.Services;

namespace Data.Records
{
    [WelmeBex.Preserve(AllMembers = true)]
    [bg(bf.km.Xk)]
    public class DeviceRecord
    {
        private int id;

        private int parentId;

        private string name;

        private int kind;
    }
}
