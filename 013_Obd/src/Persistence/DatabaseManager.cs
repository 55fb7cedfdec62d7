/*
 * Keeps the path of a database file and owns an SQLite connection, which Dispose closes and
 * clears. Constants name the database file and its manifest file. A nested class decodes two
 * lookup keys once, and its inner class builds a string from a slice of a fixed byte array.
 */
using System;
using System.Text;

using App.StringDecoding;

namespace Persistence
{
  internal class DatabaseManager : IDisposable
  {
    internal const string DatabaseFileName = "dtc.db";
    internal const string ManifestFileName = "DtcDatabaseManifest.xml";
    private protected readonly string databasePath;
    protected SQLite.SQLiteConnection connection;
    /// <summary>
    /// The constructor only stores the path and opens nothing, so connection stays null until
    /// something assigns it.
    /// </summary>
    public DatabaseManager(string path) => databasePath = path;

    public void Dispose()
    {
      connection?.Dispose();
      // Clearing the field means a second Dispose call finds null and does nothing.
      connection = null;
    }

    private class LookupKeys
    {
      private static readonly string firstKey;
      private static readonly string secondKey;

      /// <summary>
      /// This static constructor runs once, before the class is first used, so each key is decoded
      /// a single time.
      /// </summary>
      static LookupKeys()
      {
        firstKey = (string) StringDecoder.DecodeFirstLookupKey();
        secondKey = (string) StringDecoder.DecodeSecondLookupKey();
      }

      internal class EncodedText
      {
        private static readonly int offset = 4;
        private static readonly int length = 10;

        private readonly byte[] data = new byte[17]
        {
          (byte) 95,
          (byte) 95,
          (byte) 95,
          (byte) 95,
          (byte) 83,
          (byte) 69,
          (byte) 67,
          (byte) 82,
          (byte) 69,
          (byte) 84,
          (byte) 95,
          (byte) 75,
          (byte) 69,
          (byte) 89,
          (byte) 95,
          (byte) 95,
          (byte) 95
        };

        /// <summary>
        /// The slice is ten bytes read as UTF-8 starting at index 4 of the seventeen. The first
        /// four bytes and the last three are left out.
        /// </summary>
        public override string ToString() => Encoding.UTF8.GetString(data, offset, length);
      }
    }
  }
}
