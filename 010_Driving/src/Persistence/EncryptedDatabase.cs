/*
 * Holds a SQLite connection for a database file, with one key text loaded per type, and opens the
 * database during construction, storing the result as the connection state.
 */
using System;
using SQLite;
using App.Text;
namespace Persistence
{
	public partial class EncryptedDatabase : IDrivingStore, IDisposable
	{
		private static readonly string keyText;

		private readonly bool openOption;

		private readonly string databasePath;

		private SQLiteConnection connection;

		private bool disposed;

		static EncryptedDatabase()
		{
			keyText = TextResources.GetText3192Len34();
		}

		public EncryptedDatabase(string path, bool option = false)
		{
			databasePath = path;
			openOption = option;
			// Path and option are assigned first so both are set before opening runs.
			ConnectionState = OpenDatabase();
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			// After explicit disposal, finalization is suppressed so cleanup is not repeated.
			GC.SuppressFinalize(this);
		}
	}
}
