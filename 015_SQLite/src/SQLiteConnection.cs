/*
 * Declares two enums: the outcome a table creation reports, created or migrated, and the kind of
 * row change a notification carries.
 */
using System.Collections.Concurrent;
using System.Data.SqlTypes;
using System.Runtime.CompilerServices;
using SQLitePCL;
using Sqlite3DatabaseHandle = SQLitePCL.sqlite3;
using Sqlite3Statement = SQLitePCL.sqlite3_stmt;

#pragma warning disable 1591 // XML docs

namespace SQLite
{
	public enum CreateTableResult
	{
		Created,
		Migrated,
	}

	public enum NotifyTableChangedAction
	{
		Insert,
		Update,
		Delete,
	}
}
