/*
 * Holds a tag's identifier, name and an owner identifier as private fields.
 */
using WelmeBex.DataStore;
using WelmeBex.Services;

namespace Data.Records
{
    [WelmeBex.Preserve(AllMembers = true)]
    [bg(bf.km.Xq)]
    public class TagRecord
    {
        private int id;

        private string name;

        private int ownerId;
    }
}
