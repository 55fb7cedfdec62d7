using SQLite;

namespace WelmeBex.Utilities.Base
{
    public static class SQLiteExtensionMethods
    {
        /// <summary>
        /// Opens (and creates if needed) the database file; the caller disposes the connection.
        /// </summary>
        public static SQLiteConnection CreateConnection(string databasePath)
        {
            return new SQLiteConnection(databasePath);
        }

        /// <summary>
        /// Inserts the object, or replaces its row once SQLite has given it an id.
        /// </summary>
        public static void SaveObject<T>(this T item, string databasePath, int id)
        {
            using (SQLiteConnection connection = CreateConnection(databasePath))
            {
                if (id == 0)
                    connection.Insert(item);
                else
                    connection.InsertOrReplace(item);
            }
        }
    }
}
