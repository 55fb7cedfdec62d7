/*
 * SQLite row recording a database version as major and minor numbers under an auto-incremented Id;
 * each property only sets its private backing field.
 */
using SQLite;

namespace WelmeBex.Utilities
{
    public class DatabaseVersion
    {
        private int id;
        private int majorVersion;
        private int minorVersion;

        [PrimaryKey, AutoIncrement, Preserve(Conditional = true)]
        public int Id { set { id = value; } }

        [Preserve(Conditional = true)]
        public int Major { set { majorVersion = value; } }

        [Preserve(Conditional = true)]
        public int Minor { set { minorVersion = value; } }
    }
}
