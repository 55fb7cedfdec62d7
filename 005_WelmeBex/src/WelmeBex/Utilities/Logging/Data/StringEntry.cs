/*
 * Defines a SQLite table row holding a string Key and string Value, with an auto-incremented
 * integer Id as the primary key.
 */
using SQLite;

namespace WelmeBex.Utilities.Logging.Data
{
    public class StringEntry
    {
        #region Properties

        [PrimaryKey, AutoIncrement, Preserve(Conditional = true)]
        public int Id { get; set; }

        [Preserve(Conditional = true)]
        public string Key { get; set; }

        [Preserve(Conditional = true)]
        public string Value { get; set; }
        #endregion
    }
}
