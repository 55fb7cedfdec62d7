using WelmeBex.Diagnostics;
using WelmeBex.Vehicles.Tables;
using SQLite;
using System;
using System.Runtime.CompilerServices;

namespace WelmeBex.Vehicles.Database
{
	public partial class VehicleMakeDatabase
	{
		internal static readonly string DatabaseName = "VehiclesDatabase.dat";
		internal static readonly string ManifestName = "_WelmeBex.Vehicles.VehiclesDatabase.dat";

		private class ByteHolder0
		{
			private static readonly int StartIndex = 7;
			private static readonly int Count      = 5;
			private readonly byte[] bytes          = new byte[32];
		}
		private class ByteHolder2
		{
			private static readonly int StartIndex = 29;
			private static readonly int Count      = 7;
			private readonly byte[] bytes          = new byte[64];
		}
		private class ByteHolder1
		{
			private static readonly int StartIndex = 14;
			private static readonly int Count      = 6;
			private readonly byte[] bytes          = new byte[64];
		}

		private static readonly ByteHolder1 PasswordSegment1 = new ByteHolder1();
		private static readonly ByteHolder2 PasswordSegment2 = new ByteHolder2();
		private static readonly string PasswordSegment3      = "PASSWORD_SEGMENT_PLACEHOLDER";
		private static readonly ByteHolder0 PasswordSegment0 = new ByteHolder0();

		private static string Password
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return PasswordSegment0.ToString() + PasswordSegment1.ToString() + PasswordSegment2.ToString() + PasswordSegment3; }
		}

		protected string databasePath;
		protected SQLiteConnection sqlConnection;

		internal bool IsOpen { [MethodImpl(MethodImplOptions.NoInlining)] get { return sqlConnection != null; } }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public VehicleMakeDatabase( string databasePath )
		{
			this.databasePath = databasePath;
		}
			
		internal string DatabasePath { [MethodImpl(MethodImplOptions.NoInlining)] get { return databasePath; } }

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void Open()
		{
			EnsureDatabaseConnection();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void Close()
		{
			if ( sqlConnection != null )
			{
				sqlConnection.Close();
				sqlConnection = null;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void EnsureDatabaseConnection()
		{
			if ( sqlConnection == null )
			{
				string password = Password;

				//Create and connect to the database.  If not protected then open as read/write, otherwise open as read/write for our database creation function
				var secureFlags = SQLiteOpenFlags.FullMutex | SQLiteOpenFlags.SharedCache;
				secureFlags |= IsProtected ? SQLiteOpenFlags.Create | SQLiteOpenFlags.ReadWrite : SQLiteOpenFlags.ReadWrite;
				sqlConnection = new SQLiteConnectionWithLock( databasePath, secureFlags, true, password );

				#if DEBUG
				if (IsProtected)
				{
					try
					{
						sqlConnection.Execute("drop table VehicleYear");
					}
					catch (Exception ex)
					{
						var error = ex.ToString();
					}
					sqlConnection.CreateTable<VehicleMake>();
					sqlConnection.CreateTable<VehicleModel>();
					sqlConnection.CreateTable<VehicleOption>();

					sqlConnection.CreateTable<VehicleBuild>();
					sqlConnection.CreateTable<BuildModel>();
					sqlConnection.CreateTable<BuildMakeModel>();
					sqlConnection.CreateTable<FamilyCode>();
					sqlConnection.CreateTable<MazdaOptionVinCode>();
					sqlConnection.CreateTable<MazdaModelVinCode>();
					sqlConnection.CreateTable<NissanModelVinCode>();
					sqlConnection.CreateTable<NissanOptionVinCode>();
					sqlConnection.CreateTable<NissanBodyVinCode>();
					sqlConnection.CreateTable<VehicleYear>();
					sqlConnection.CreateTable<WmiVinCode>();
					sqlConnection.CreateTable<VinDecodingClass>();
					sqlConnection.CreateTable<ToyotaVinCode>();
					sqlConnection.CreateTable<SubaruVinCode>();
				}
				#else
				// De-password the database. No longer any need for the database to have a password set on it.
				sqlConnection.Execute("PRAGMA Key=");
				sqlConnection.CreateTable<VehicleMake>();
				sqlConnection.CreateTable<VehicleModel>();
				sqlConnection.CreateTable<VehicleOption>();

				sqlConnection.CreateTable<VehicleBuild>();
				sqlConnection.CreateTable<BuildModel>();
				sqlConnection.CreateTable<BuildMakeModel>();
				sqlConnection.CreateTable<FamilyCode>();
				sqlConnection.CreateTable<MazdaOptionVinCode>();
				sqlConnection.CreateTable<MazdaModelVinCode>();
				sqlConnection.CreateTable<NissanModelVinCode>();
				sqlConnection.CreateTable<NissanOptionVinCode>();
				sqlConnection.CreateTable<NissanBodyVinCode>();
				sqlConnection.CreateTable<VehicleYear>();
				sqlConnection.CreateTable<WmiVinCode>();
				sqlConnection.CreateTable<VinDecodingClass>();
				sqlConnection.CreateTable<ToyotaVinCode>();
				sqlConnection.CreateTable<SubaruVinCode>();
				#endif
			}
		}
	}
}
