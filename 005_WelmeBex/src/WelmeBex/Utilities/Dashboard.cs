/*
 * SQLite table row pairing a dashboard's primary-key Id with its indexed Filename.
 */
using SQLite;

namespace WelmeBex.Utilities
{
    [Preserve(AllMembers = true)]
    public class Dashboard
    {
        [PrimaryKey]
        public string Id { get; set; }

        [Indexed]
        public string Filename { get; set; }

    }
}
