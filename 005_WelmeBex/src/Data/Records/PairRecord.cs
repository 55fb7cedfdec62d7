/*
 * Holds only an identifier and a name for a pairing, both private fields.
 */
using WelmeBex.DataStore;
using WelmeBex.Services;

namespace Data.Records
{
    [WelmeBex.Preserve(AllMembers = true)]
    [bg(bf.km.Xo)]
    public class PairRecord
    {
        private int id;

        private string name;
    }
}
