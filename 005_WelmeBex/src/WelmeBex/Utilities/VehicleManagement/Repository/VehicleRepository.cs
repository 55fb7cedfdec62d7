using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using WelmeBex.Common;
using WelmeBex.OBD2;
using WelmeBex.OBD2.Scripting;
using WelmeBex.OBD2.Scripting.Elements;
using WelmeBex.OBD2.Vin;
using WelmeBex.Resources;
using WelmeBex.Utilities.Fuel;
using WelmeBex.Utilities.VehicleManagement.Configuration;
using System.IO;
using WelmeBex.Utilities.Vehicles.Configuration;
using WelmeBex.OBD2.Enhanced;
using Foundation;
using UIKit;

namespace WelmeBex.Utilities.VehicleManagement.Repository
{
	public class VehicleRepository : IVehicleRepository, IDisposable
	{
		private static string Password
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get
			{
				return PasswordSegment1 + PasswordSegment2 + PasswordSegment3 + PasswordSegment4 + PasswordSegment0;
			}
		}

		private static readonly string PasswordSegment1 = new NSString("PASSWORD_SEGMENT_1").ToString();
		private static readonly ByteHolder2 PasswordSegment2 = new ByteHolder2();
		private static readonly string PasswordSegment3 = new NSString("PASSWORD_SEGMENT_3").ToString();
		private static readonly ByteHolder4 PasswordSegment4 = new ByteHolder4();
		private static readonly ByteHolder0 PasswordSegment0 = new ByteHolder0();

		protected bool isReadonly;
		protected bool isImportingFrom;
		protected bool isInitialized;

		private static readonly string PlainTextDatabaseFileName = "Vehicles.v4.sqlite";
		private static readonly string EncryptedFileExtension = ".OCTtodbx";
		private static readonly string DatabaseFileName = PlainTextDatabaseFileName + EncryptedFileExtension;

		public VehicleRepository(string databasePath)
		{
			DatabasePath = databasePath;
		}

		private VehicleRepository(string databasePath, bool isReadonly, bool isImportingFrom)
		{
			DatabasePath = databasePath;
			this.isReadonly = isReadonly;
			this.isImportingFrom = isImportingFrom;
		}

		private string databasePath;
		public string DatabasePath
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get
			{
				return databasePath;
			}
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			private set
			{
				if (value == DatabasePath)
				{
					return;
				}

				databasePath = value;
				Database = null;
			}
		}

		private string LegacyDatabasePath
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get
			{
				return Path.Combine(FilePathUtilities.GetDatabaseDirectoryPath(true),
									FilePathUtilities.GetEncryptedDatabaseFileName());
			}
		}

		public string AlternateDatabaseFileName
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get
			{
				return PlainTextDatabaseFileName;
			}
		}

		private bool initialized;
		public bool IsInitialized
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get
			{
				return initialized;
			}
		}

		public bool StoreDateTimeAsTicks
		{
			set
			{
				Database = null;
			}
		}

		private SQLiteConnection connection;
		protected SQLiteConnection Database
		{
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			get
			{
				if (connection is null)
				{
					connection = FilePathUtilities.CreateDatabaseConnection(DatabasePath, storeDateTimeAsTicks: true);
				}

				return connection;
			}
			[MethodImpl(MethodImplOptions.AggressiveInlining)]
			private set
			{
				if (connection is null)
				{
					return;
				}

				try
				{
					connection.Close();
					connection.Dispose();
				}
				catch (Exception ex)
				{
					Utilities.LogException(nameof(VehicleRepository), "There was an error closing and disposing of the database.", ex);
				}

				connection = null;
			}
		}

		public TimeSpan BusyTimeout
		{
			set
			{
				Database.BusyTimeout = value;
			}
		}

		private bool disposedValue;
		private static readonly string MigrationVehicleGeneralTable = nameof(ActiveVehicleEntry);
		private static readonly string MigrationVehicleFuelSettingsTable = nameof(VehicleFuelSettings);
		private static readonly string MigrationVehicleHealthDataTable = nameof(VehicleHealthConfiguration);

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void Delete(StoredVehicleDataItem storedVehicleDataItem)
		{
			try
			{
				Database.Delete(storedVehicleDataItem);
			}
			catch (InvalidOperationException ioex)
			{
				Utilities.LogException(nameof(VehicleRepository), "An error occured while attempting to delete a data item (InvalidOperationException).", ioex);
			}
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void Delete(Vehicle vehicle)
		{
			SQLiteConnection database = null;
			try
			{
				List<string> vehicleDataQueries = new List<string>
				{
					nameof(ActiveVehicleEntry),
					nameof(VehicleFuelSettings),
					nameof(StoredVehicleDataItem),
				};
				database = Database;
				foreach (string vehicleDataQuery in vehicleDataQueries)
				{
					Database.Execute($"DELETE FROM {vehicleDataQuery} WHERE VehicleId=?", vehicle.Identifier.UniqueId.ToString());
				}

				List<string> vehicleQueries = new List<string>
				{
					nameof(Vehicle)
				};
				foreach (string vehicleQuery in vehicleQueries)
				{
					Database.Execute($"DELETE FROM {vehicleQuery} WHERE EntryId=?", vehicle.EntryId.ToString());
				}
			}
			finally
			{
				if (database is object) { Database = null; }
			}
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void DeleteVehicleData(Vehicle vehicle)
		{
			SQLiteConnection database = Database;
			{
				DeleteVehicleData(database, vehicle);
			}
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private void DeleteVehicleData(SQLiteConnection database, Vehicle vehicle)
		{
			List<string> vehicleDataQueries = new List<string>
			{
				nameof(ActiveVehicleEntry),
				nameof(VehicleFuelSettings),
				nameof(StoredVehicleDataItem),
			};
			foreach (string vehicleDataQuery in vehicleDataQueries)
			{
				database.Execute($"DELETE FROM {vehicleDataQuery} WHERE VehicleId=?", vehicle.Identifier.UniqueId.ToString());
			}
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void Initialize()
		{
			try
			{
				initialized = false;

				SQLiteConnection sqlConnection = Database;

				#region Create Database

				const string dtoEntryId = nameof(WelmeBex.Common.DatabaseTableObject.EntryId);
				const string dtoInsertDate = nameof(DatabaseTableObject.InsertDate);
				const string dtoLastUpdateDate = nameof(DatabaseTableObject.LastUpdateDate);
				const string platformIdentifier = nameof(VehicleIdentifier.PlatformIdentifier);
				const string uniqueId = nameof(VehicleIdentifier.UniqueId);
				const string vin = nameof(VehicleIdentifier.Vin);
				const string address = nameof(VehicleIdentifier.Address);
				const string partialVin = nameof(VehicleIdentifier.PartialVin);
				const string roughMake = nameof(VehicleIdentifier.RoughMake);
				const string nickname = nameof(VehicleIdentifier.Nickname);

				const string fuelSettingsIdentifier = nameof(VehicleFuelSettings.Identifier);

				const string dataItemUniqueId = nameof(StoredVehicleDataItem.UniqueId);

				const string storedVehicleDataItem = nameof(StoredVehicleDataItem);
				const string dataItemDetails = nameof(StoredVehicleDataItem.Details);

				const string modulePort = nameof(VehicleEnhancedModule) + "_" + nameof(VehicleEnhancedModule.Port);
				const string modulePid = nameof(VehicleEnhancedModule) + "_" + nameof(VehicleEnhancedModule.PID);

				sqlConnection.CreateTable<ActiveVehicleEntry>();
				sqlConnection.CreateTable<Vehicle>();
				sqlConnection.CreateTable<VehicleFuelSettings>();
				sqlConnection.CreateTable<StoredVehicleDataItem>();
				sqlConnection.CreateTable<VehicleTripMeterState>();
				sqlConnection.CreateTable<MigrationHistory>();
				sqlConnection.CreateTable<VehicleEnhancedModule>();
				sqlConnection.CreateTable<VehicleEnhancedPid>();

				const string dependentIdSuffix = "_Fk";

				string fullyQualifiedEntryId = typeof(DatabaseTableObject).Name + "_" + dtoEntryId;
				string fullyQualifiedInsertDate = typeof(DatabaseTableObject).Name + "_" + dtoInsertDate;
				string fullyQualifiedLastUpdateDate = typeof(DatabaseTableObject).Name + "_" + dtoLastUpdateDate;

				string fullyQualifiedIdPlatform = typeof(VehicleIdentifier).Name + "_" + platformIdentifier;
				string fullyQualifiedIdUniqueId = typeof(VehicleIdentifier).Name + "_" + uniqueId;
				string fullyQualifiedIdVin = typeof(VehicleIdentifier).Name + "_" + vin;
				string fullyQualifiedIdAddress = typeof(VehicleIdentifier).Name + "_" + address;
				string fullyQualifiedIdPartialVin = typeof(VehicleIdentifier).Name + "_" + partialVin;
				string fullyQualifiedIdRoughMake = typeof(VehicleIdentifier).Name + "_" + roughMake;
				string fullyQualifiedIdNickname = typeof(VehicleIdentifier).Name + "_" + nickname;

				sqlConnection.Execute("UPDATE ActiveVehicleEntry SET " + nameof(ActiveVehicleEntry.VehicleEntryId) + '=' + nameof(ActiveVehicleEntry.VehicleEntryId) + dependentIdSuffix);
				sqlConnection.Execute("UPDATE Vehicle SET " + dtoEntryId + '=' + fullyQualifiedEntryId +
									", " + dtoInsertDate + '=' + fullyQualifiedInsertDate +
									", " + dtoLastUpdateDate + '=' + fullyQualifiedLastUpdateDate);
				sqlConnection.Execute("UPDATE Vehicle SET " + uniqueId + '=' + fullyQualifiedIdUniqueId +
									", " + vin + '=' + fullyQualifiedIdVin +
									", " + address + '=' + fullyQualifiedIdAddress +
									", " + partialVin + '=' + fullyQualifiedIdPartialVin +
									", " + roughMake + '=' + fullyQualifiedIdRoughMake +
									", " + nickname + '=' + fullyQualifiedIdNickname +
									", " + platformIdentifier + '=' + fullyQualifiedIdPlatform);

				sqlConnection.Execute("UPDATE VehicleFuelSettings SET " + fuelSettingsIdentifier + '=' + fuelSettingsIdentifier + dependentIdSuffix);
				sqlConnection.Execute("UPDATE VehicleTripMeterState SET " + dtoEntryId + '=' + dtoEntryId + dependentIdSuffix);
				sqlConnection.Execute("UPDATE VehicleTripMeterState SET " + dtoInsertDate + '=' + dtoInsertDate + dependentIdSuffix);
				sqlConnection.Execute("UPDATE VehicleTripMeterState SET " + dtoLastUpdateDate + '=' + dtoLastUpdateDate + dependentIdSuffix);
				sqlConnection.Execute("UPDATE StoredVehicleDataItem SET " + storedVehicleDataItem + '=' + storedVehicleDataItem + dependentIdSuffix);
				sqlConnection.Execute("UPDATE StoredVehicleDataItem SET " + dataItemDetails + '=' + dataItemDetails + dependentIdSuffix);
				sqlConnection.Execute("UPDATE StoredVehicleDataItem SET " + dtoEntryId + '=' + dtoEntryId + dependentIdSuffix);
				sqlConnection.Execute("UPDATE StoredVehicleDataItem SET " + dtoInsertDate + '=' + dtoInsertDate + dependentIdSuffix);
				sqlConnection.Execute("UPDATE StoredVehicleDataItem SET " + dtoLastUpdateDate + '=' + dtoLastUpdateDate + dependentIdSuffix);

				#endregion

				MigrateDatabase(sqlConnection);

				#region Create Indexes

				try
				{
					sqlConnection.CreateIndex(nameof(ActiveVehicleEntry), dtoEntryId);
					sqlConnection.CreateIndex(nameof(Vehicle), dtoEntryId, true);
					sqlConnection.CreateIndex(nameof(Vehicle), uniqueId);
					sqlConnection.CreateIndex(nameof(Vehicle), platformIdentifier);
					sqlConnection.CreateIndex(nameof(Vehicle), vin);
					sqlConnection.CreateIndex(nameof(Vehicle), address);
					sqlConnection.CreateIndex(nameof(Vehicle), partialVin);
					sqlConnection.CreateIndex(nameof(Vehicle), roughMake);
					sqlConnection.CreateIndex(nameof(Vehicle), nickname);
					sqlConnection.CreateIndex(nameof(VehicleFuelSettings), fuelSettingsIdentifier);
					sqlConnection.CreateIndex(nameof(VehicleTripMeterState), dtoEntryId);
					sqlConnection.CreateIndex(nameof(VehicleTripMeterState), fuelSettingsIdentifier);
					sqlConnection.CreateIndex(
						nameof(StoredVehicleDataItem),
						new string[] {
							dataItemUniqueId,
							dtoEntryId,
						},
						true);
					sqlConnection.CreateIndex(nameof(VehicleEnhancedModule), new string[] { dtoEntryId, modulePort, modulePid }, true);
				}
				catch (Exception ex)
				{
					Utilities.LogException(nameof(VehicleRepository), "An error occurred while creating the vehicles database indexes.", ex);
				}

				#endregion

				initialized = true;
			}
			catch (Exception ex)
			{
				Utilities.LogException(nameof(VehicleRepository), "An error occurred while trying to create the vehicles database.", ex);
			}
		}

		private static void MigrateDatabase(SQLiteConnection sqlConnection, bool deleteMigratedTables = true)
		{
#if DEBUG
			System.Diagnostics.Stopwatch stopWatch = System.Diagnostics.Stopwatch.StartNew();
#endif
			try
			{
				MigrationRequirements migration = new MigrationRequirements();

				try
				{
					if (sqlConnection.GetTableInfo(MigrationVehicleGeneralTable).Count > 0)
					{
						migration.MigrateVehicleGeneral = true;
					}
				}
				catch (Exception ex) { }

				try
				{
					if (sqlConnection.GetTableInfo(MigrationVehicleFuelSettingsTable).Count > 0)
					{
						migration.MigrateVehicleFuel = true;
					}
				}
				catch (Exception ex) { }

				bool hasVehicleHealthTables = true;
				try
				{
					if (sqlConnection.GetTableInfo(MigrationVehicleHealthDataTable).Count > 0)
					{
						migration.MigrateVehicleGuid = true;
					}
				}
				catch (Exception ex) { hasVehicleHealthTables = false; }

				try
				{
					// Temporary migration
					// In the past, I mistakenly provided a unique constraint on VehicleFuelSettings's EntryId (via the [PrimaryKey] attribute)
					// rather than LinkedVehicleId. While this was for the correct table, it was on the wrong column.  I changed that in the
					// most recent release.  This query will fix any databases that have been created using the bad script.  It will swallow
					// any exceptions that are thrown because they indicate that the database has already been fixed.
					sqlConnection.Execute($@"update VehicleFuelSettings set LinkedVehicleId_Fk = EntryId");
				}
				catch (Exception ex) { }

				var vehicleMigrations = sqlConnection.Query<MigrationHistory>($@"select * from {nameof(MigrationHistory)}");
				migration.MigrateVehicleGuid = migration.MigrateVehicleGuid &&
					!vehicleMigrations.Any(h => h.Name == "Vehicle_Populate_UniqueId");

				if (migration.IsAnyMigrationRequired)
				{
					Telemetry.Event($"Recognized database was last updated on {MigrationHistory.GetLastMigrationDate(sqlConnection).ToString()}.");
					Telemetry.Event($"Database migration required. Migrating...");
				}
				else
				{
					Telemetry.Event($"Recognized database was last updated on {MigrationHistory.GetLastMigrationDate(sqlConnection).ToString()}.");
					Telemetry.Event($"No database migration required.");
				}

				if (migration.MigrateVehicleGuid)
				{
					Task.Delay(100).Wait();

					var vehicles = sqlConnection.Query<Vehicle>($@"select * from {nameof(Vehicle)}");

					List<MigrationHistory> migrations = new List<MigrationHistory>();
					string prevPopulationDataMigrationName = "Vehicle_Populate_UniqueId";
					string prevPopulationDataDbColumnName = "UniqueId";
					if (!migrations.Any(m => m.Name == prevPopulationDataMigrationName))
					{
						string migrationName = prevPopulationDataMigrationName;
						migrations.Add(new MigrationHistory() { Name = migrationName });

						Telemetry.Event($"Migration (STARTED): {migrationName}");

						try
						{
							// Because the UniqueId column exist in the Vehicle table, but may not actually have any data in it, 
							// we are going to populate it with values.  In order to do that, we are going to need to run arbitrary
							// SQL on the database.  Because unique ids are a GUID, and GUID's C# ToString function don't always 
							// spit out dashes in the same order as the sqlite implementation does (in both the 16-byte array and the
							// actual dashes) all unique ids are going to need to be migrated to the .NET GUID.ToString() format.
							var vehicleFix = sqlConnection.Query<VehicleUniqueIdFixer>($@"select * from {nameof(Vehicle)}");
							foreach (var vehicle in vehicleFix)
							{
								if (!string.IsNullOrEmpty(vehicle.UniqueId) && Guid.TryParse(vehicle.UniqueId, out Guid uniqueId))
								{
									var uniqueIdStr = uniqueId.ToString();

									if (string.Compare(vehicle.UniqueId, uniqueIdStr, true) != 0)
									{
										var confirmQuery = $@"update {nameof(Vehicle)} set {prevPopulationDataDbColumnName} = ? where {prevPopulationDataDbColumnName} = ?";
										sqlConnection.Execute(confirmQuery, uniqueIdStr, vehicle.UniqueId);
									}
								}
							}
						}
						catch (Exception ex)
						{
							Utilities.LogException(nameof(VehicleRepository), "An error occurred while normalizing vehicle unique ids.", ex);
						}

						try
						{
							// We no longer use platform id because it creates many issues when it comes connecting to Bluetooth
							// We can run into a problem where mistakes are made while parsing the device name and we end up with either short or
							// long names and the platform id can vary.  For this reason, and many other issues surrounding platform id we have decided to remove
							// it as a qualifier when comparing vehicles.  Once the database is removed and vehicles are recreated on their own, this will no
							// longer be an issue.
							var confirmQuery = $@"update {nameof(Vehicle)} set PlatformIdentifier = NULL where PlatformIdentifier = 'iOS'";
							sqlConnection.Execute(confirmQuery);
						}
						catch (Exception ex)
						{
						}

						try
						{
							var confirmQuery = $@"update {nameof(Vehicle)} set HardwareFirmwareCompleted = '' where HardwareFirmwareCompleted not null";
							sqlConnection.Execute(confirmQuery);
						}
						catch (Exception ex)
						{
						}
					}
					if (hasVehicleHealthTables)
					{
						string migrationName = prevPopulationDataMigrationName + "_2";
						if (!migrations.Any(m => m.Name == migrationName))
						{
							migrations.Add(new MigrationHistory() { Name = migrationName });

							Telemetry.Event($"Migration (STARTED): {migrationName}");

							try
							{
								var queryHealth = $@"select * from {MigrationVehicleHealthDataTable}";
								var vehicleHealthConfigurations = sqlConnection.Query<VehicleHealthConfiguration>(queryHealth);
								var dataItemIdsNotFound = vehicles.Where(v => vehicleHealthConfigurations.Count(h => h.LinkedVehicleId == v.EntryId) <= 0)
									.Select(v => new
									{
										DataItem = new StoredVehicleDataItem(v)
										{
											IsPrimaryConfiguration = true,
										},
										Vehicle = v,
									});

								sqlConnection.RunInTransaction(() =>
								{
									foreach (var dataItemIdNotFound in dataItemIdsNotFound)
									{
										sqlConnection.Insert(dataItemIdNotFound.DataItem);
									}
								});

								sqlConnection.RunInTransaction(() =>
								{
									var queryExisting = $@"select * from {nameof(StoredVehicleDataItem)}";
									var allExistingCounts = sqlConnection.Query<StoredVehicleDataItem>(queryExisting)
										.GroupBy(i => i.Details.LinkedVehicleId, i => i)
										.Select(g => new { VehicleEntryId = g.Key, Count = g.Count(), Guids = g.Select(i => i.UniqueId).ToList() });

									var vehicleIdsThatHaveDuplicates = allExistingCounts.Where(l => l.Count > 1);

									foreach (var duplicateDataItems in vehicleIdsThatHaveDuplicates)
									{
										var firstDataItem = duplicateDataItems.Guids.First();
										var guidsToDelete = new List<string> { firstDataItem.ToString() };
										if (duplicateDataItems.Guids.Count > 1)
										{
											guidsToDelete = duplicateDataItems.Guids.Skip(1).Select(g => g.ToString()).ToList();
										}
										string guidJoined = string.Join(", ", guidsToDelete.Select(g => "?"));
										try
										{
											var queryToDelete = $@"delete from {nameof(StoredVehicleDataItem)} where 
																{nameof(StoredVehicleDataItem.EntryId)} in ({guidJoined}) and 
																{nameof(StoredVehicleDataItem.Details)}_{nameof(VehicleHealthConfiguration.IsPrimaryConfiguration)} <> 1";
											sqlConnection.Execute(queryToDelete, guidsToDelete.Cast<object>().ToArray());
										}
										catch { }
										try
										{
											var queryToFix = $@"update {nameof(StoredVehicleDataItem)} set {nameof(StoredVehicleDataItem.Details)}_{nameof(VehicleHealthConfiguration.IsPrimaryConfiguration)} = 1 
																where LinkedVehicleId_Fk = ?";
											sqlConnection.Execute(queryToFix, Convert.ToString(duplicateDataItems.VehicleEntryId));
										}
										catch { }
									}
								});

								if (deleteMigratedTables)
								{
									using (var dropTableCommand = sqlConnection.CreateCommand($"drop table if exists {MigrationVehicleHealthDataTable}"))
									{
										dropTableCommand.ExecuteNonQuery();
									}
								}

								Telemetry.Event($"{nameof(VehicleHealthConfiguration)} migrated to {nameof(StoredVehicleDataItem)} successfully");
							}
							catch (Exception ex)
							{
								Utilities.LogException(nameof(VehicleRepository), $"An error occurred while migrating vehicle health data", ex);
							}
						}
					}

					sqlConnection.RunInTransaction(() =>
					{
						var migrationTables = new List<string> { MigrationVehicleGeneralTable };
						foreach (var table in migrationTables)
						{
							foreach (var vehicle in vehicles)
							{
								var OBD2uuid = sqlConnection.Execute($@"update {table} set VehicleId = ? " +
									$@"where {nameof(ActiveVehicleEntry.VehicleEntryId)} = ?", vehicle.Identifier.UniqueId.ToString(), vehicle.EntryId.ToString());
								var EntryId = sqlConnection.Execute($@"update {table} set VehicleId = ? " +
									$@"where {nameof(ActiveVehicleEntry.VehicleEntryId)} = ?", vehicle.Identifier.UniqueId.ToString(), vehicle.EntryId.ToString());

								if (EntryId == 1)
								{
									sqlConnection.Execute($@"update {table} set {nameof(ActiveVehicleEntry.VehicleEntryId)} = ? " +
										$@"where {nameof(ActiveVehicleEntry.VehicleEntryId)} = ?", vehicle.Identifier.UniqueId.ToString(), vehicle.EntryId.ToString());
								}
							}
						}
					});
					string migrationName2 = prevPopulationDataMigrationName + "_2";
					if (!vehicleMigrations.Any(m => m.Name == migrationName2))
					{
						if (!migrations.Any(m => m.Name == migrationName2))
						{
							migrations.Add(new MigrationHistory() { Name = migrationName2 });
						}

						Telemetry.Event($"Migration (STARTED): {migrationName2}");

						try
						{
							if (vehicles.Any())
							{
								MigrateVehicleDataDuringImport(sqlConnection, vehicles);
							}
						}
						catch (Exception ex)
						{
						}
					}
					string migrationName3 = prevPopulationDataMigrationName + "_3";
					if (!migrations.Any(m => m.Name == migrationName3))
					{
						migrations.Add(new MigrationHistory() { Name = migrationName3 });

						Telemetry.Event($"Migration (STARTED): {migrationName3}");

						try
						{
							var accessoryBatteryIds = new List<int>();
							var joinedTripMeterState = from s in sqlConnection.Query<VehicleTripMeterState>($"select * from {nameof(VehicleTripMeterState)}")
													   from v in vehicles.Where(vehicle => vehicle.EntryId == s.LinkedVehicleId).DefaultIfEmpty()
													   where v is object
													   select new
													   {
														   OriginalVehicleId = s.LinkedVehicleId,
														   NewVehicleId = v.Identifier.UniqueId.ToString(),
														   VehicleState = s,
													   };
							sqlConnection.RunInTransaction(() =>
							{
								foreach (var state in joinedTripMeterState)
								{
									sqlConnection.Execute($@"update {nameof(StoredVehicleDataItem)} set LinkedVehicleId_Fk = ? where LinkedVehicleId_Fk = ?", state.NewVehicleId, Convert.ToString(state.OriginalVehicleId));
									sqlConnection.Execute($@"update {nameof(VehicleFuelSettings)} set LinkedVehicleId_Fk = ? where LinkedVehicleId_Fk = ?", state.NewVehicleId, Convert.ToString(state.OriginalVehicleId));
									sqlConnection.Execute($@"update {nameof(VehicleTripMeterState)} set EntryId_Fk = ? where EntryId_Fk = ?", state.NewVehicleId, Convert.ToString(state.OriginalVehicleId));
								}
							});

							var joinedActiveVehicles = from v in vehicles
													   from a in sqlConnection.Query<ActiveVehicleEntry>($"select * from {nameof(ActiveVehicleEntry)}").Where(a => v.EntryId == a.VehicleEntryId)
													   select new
													   {
														   Vehicle = v,
														   EntryId = v.Identifier.UniqueId.ToString(),
													   };
							sqlConnection.RunInTransaction(() =>
							{
								foreach (var active in joinedActiveVehicles)
								{
									sqlConnection.Execute($@"update {nameof(ActiveVehicleEntry)} set VehicleEntryId_Fk = ? where VehicleEntryId_Fk = ?", active.EntryId, Convert.ToString(active.Vehicle.EntryId));

									if (!string.IsNullOrEmpty(active.Vehicle.Details.AccessoryBatteryId))
									{
										var splitBatteryIds = active.Vehicle.Details.AccessoryBatteryId.Split(',');
										foreach (var batteryId in splitBatteryIds)
										{
											accessoryBatteryIds.Add(batteryId.PlusMinus().ToInt());
										}
									}
								}
							});

							if (deleteMigratedTables)
							{
								using (var dropTableCommand = sqlConnection.CreateCommand($"drop table if exists {nameof(VehicleTripMeterState)}"))
								{
									dropTableCommand.ExecuteNonQuery();
								}
							}

							sqlConnection.ExecuteCommand($"delete from {nameof(ActiveVehicleEntry)} where {nameof(ActiveVehicleEntry.VehicleEntryId)}='0'");

							string migrationName3_2 = prevPopulationDataMigrationName + "_4";
							if (!migrations.Any(m => m.Name == migrationName3_2))
							{
								migrations.Add(new MigrationHistory() { Name = migrationName3_2 });
								try
								{
									if (accessoryBatteryIds.Count > 0)
									{
										var query = $@"select * from {nameof(StoredVehicleDataItem)} where " +
											$@"({nameof(StoredVehicleDataItem.Details)}_{nameof(VehicleHealthConfiguration.ConfigurationType)} = {(int)VehicleHealthConfigurationType.World}) " +
											$@"and ({string.Join(" or ", accessoryBatteryIds.Select(l => $"({nameof(StoredVehicleDataItem.Details)}_{nameof(VehicleHealthConfiguration.Id)} = {l.ToString()})"))})";
										var batteryVoltageConfigurations = sqlConnection.Query<StoredVehicleDataItem>(query)
											.ToDictionary(c => c.UniqueId.ToString(), c => c);
										sqlConnection.RunInTransaction(() =>
										{
											foreach (var batteryId in accessoryBatteryIds)
											{
												StoredVehicleDataItem batteryVoltageConfiguration = null;
												if (batteryVoltageConfigurations.TryGetValue(batteryId.ToString(), out batteryVoltageConfiguration))
												{
													StoredVehicleDataItem absoluteConfiguration = null;
													if (batteryVoltageConfigurations.TryGetValue(batteryVoltageConfiguration.Details.Configuration.LinkedConfigurationGuid, out absoluteConfiguration))
													{
														Type type = Type.GetType(absoluteConfiguration.Details.Configuration.DataValueType);
														if (type is object)
														{
															string methodName = nameof(Config.PassiveScanning);
															MethodInfo method = typeof(Config).GetMethod(methodName);
															MethodInfo genericMethod = method.MakeGenericMethod(type);
															VehicleHealthConfiguration result = (VehicleHealthConfiguration)genericMethod.Invoke(null, new object[] { 0 });
															if (result is object)
															{
																absoluteConfiguration.Details.Configuration.PassiveScanningEnabled = result.PassiveScanningEnabled;
																absoluteConfiguration.Details.Configuration.PassiveScanningLowerBound = result.PassiveScanningLowerBound;
																absoluteConfiguration.Details.Configuration.PassiveScanningUpperBound = result.PassiveScanningUpperBound;
																absoluteConfiguration.Details.Configuration.PassiveScanningBoundType = result.PassiveScanningBoundType;
															}
														}
													}
												}
											}
										});
									}
								}
								catch (Exception ex) { }
							}
						}
						catch (Exception ex)
						{
						}
					}

					try
					{
						MigrationHistory.UpdateDatabaseMigrationHistory(sqlConnection, migrations, false);
					}
					catch (Exception ex)
					{
					}

					Telemetry.Event($"UpgradeMigrationHistory=true");
					Telemetry.Event($"Migration (DONE): {prevPopulationDataMigrationName}");
				}
			}
			catch (Exception ex)
			{
				throw;
			}

#if DEBUG
			stopWatch.Stop();
			Telemetry.Event($"Time to migrate database: {stopWatch.ElapsedMilliseconds} ms");
#endif
		}

		private class MigrationRequirements
		{
			private bool migrateVehicleGeneral;
			public bool IsAnyMigrationRequired
			{
				[MethodImpl(MethodImplOptions.AggressiveInlining)]
				get
				{
					return MigrateVehicleGeneral || MigrateVehicleFuel || MigrateVehicleGuid;
				}
			}

			private bool migrateVehicleFuel;
			public bool MigrateVehicleGeneral
			{
				get
				{
					return migrateVehicleGeneral;
				}
				[MethodImpl(MethodImplOptions.AggressiveInlining)]
				set
				{
					migrateVehicleGeneral = value;
				}
			}

			private bool migrateVehicleGuid;
			public bool MigrateVehicleFuel
			{
				get
				{
					return migrateVehicleFuel;
				}
				[MethodImpl(MethodImplOptions.AggressiveInlining)]
				set
				{
					migrateVehicleFuel = value;
				}
			}

			public bool MigrateVehicleGuid
			{
				get
				{
					return migrateVehicleGuid;
				}
				[MethodImpl(MethodImplOptions.AggressiveInlining)]
				set
				{
					migrateVehicleGuid = value;
				}
			}
		}

		private static void MigrateVehicleDataDuringImport(SQLiteConnection sqlConnection, IList<Vehicle> vehicles)
		{
			try
			{
				sqlConnection.RunInTransaction(() =>
				{
					foreach (var vehicle in vehicles)
					{
						MigrateVehicleGeneralData(sqlConnection, vehicle);
						MigrateVehicleFuelData(sqlConnection, vehicle);
						MigrateVehicleChildrenGuids(sqlConnection, vehicle, saveChildDataToDatabase: true);
					}
				});
			}
			catch (Exception ex)
			{
			}
		}

		private static void MigrateVehicleGeneralData(SQLiteConnection sqlConnection, Vehicle vehicle)
		{
			var generalSettings = sqlConnection.Query<ActiveVehicleEntry>(
				$"select * from {nameof(ActiveVehicleEntry)} where {nameof(ActiveVehicleEntry.VehicleEntryId)}=?", vehicle.EntryId.ToString());
			foreach (var e in generalSettings)
			{
				e.VehicleEntryId = vehicle.Identifier.UniqueId;
				sqlConnection.Update(e);
			}
		}

		private static void MigrateVehicleFuelData(SQLiteConnection sqlConnection, Vehicle vehicle)
		{
			var emissionsSettings = sqlConnection.Query<VehicleFuelSettings>(
				$"select * from {nameof(VehicleFuelSettings)} where {nameof(VehicleFuelSettings.LinkedVehicleId)}=?", vehicle.EntryId.ToString());
			foreach (var e in emissionsSettings)
			{
				e.LinkedVehicleId = vehicle.Identifier.UniqueId;
				sqlConnection.Update(e);
			}
		}

		private static void MigrateVehicleChildrenGuids(SQLiteConnection sqlConnection, Vehicle vehicle, bool saveChildDataToDatabase)
		{
			var healthConfigurations = sqlConnection.Query<StoredVehicleDataItem>(
				$"select * from {nameof(StoredVehicleDataItem)} where {nameof(StoredVehicleDataItem.LinkedVehicleId)}=?", vehicle.EntryId.ToString());
			foreach (var healthConfiguration in healthConfigurations)
			{
				if (saveChildDataToDatabase)
				{
					healthConfiguration.LinkedVehicleId = vehicle.Identifier.UniqueId;
					sqlConnection.Update(healthConfiguration);
				}
				else
				{
					StoredVehicleDataItem.CacheChildMigration(vehicle, healthConfiguration);
				}
			}
		}

		private class ByteHolder0
		{
			private static readonly int StartIndex = 15;
			private static readonly int Count = 20;
			private readonly byte[] bytes = (new NSString("PASSWORD_SEGMENT_0").Encode(NSStringEncoding.Unicode)).ToArray()
				.Splice<Byte>(StartIndex, Count);
		}

		private class ByteHolder2
		{
			private static readonly int StartIndex = 0;
			private static readonly int Count = 2;
			private readonly byte[] bytes = (new NSString("PASSWORD_SEGMENT_2").Encode(NSStringEncoding.Unicode)).ToArray()
				.Splice<Byte>(StartIndex, Count);
		}

		private class ByteHolder4
		{
			private static readonly int StartIndex = 10;
			private static readonly int Count = 1;
			private readonly byte[] bytes = (new NSString("PASSWORD_SEGMENT_4").Encode(NSStringEncoding.Unicode)).ToArray()
				.Splice<Byte>(StartIndex, Count);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void InitializeStoredVehicleDataItemTable()
		{
			SQLiteConnection database = Database;
			{
				database.CreateTable<StoredVehicleDataItem>();
			}
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void IntializeActiveVehicleEntryTable()
		{
			SQLiteConnection database = Database;
			{
				database.CreateTable<ActiveVehicleEntry>();
			}
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void Update(Vehicle vehicle)
		{
			SQLiteConnection database = null;
			try
			{
				database = Database;
				vehicle.BeforeSave();
				database.Update(vehicle);
				vehicle.AfterSave();
			}
			finally
			{
				if (database is object) { Database = null; }
			}
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void Insert(Vehicle vehicle)
		{
			SQLiteConnection database = null;
			try
			{
				database = Database;
				vehicle.BeforeSave();
				database.Insert(vehicle);
				vehicle.AfterSave();
			}
			finally
			{
				if (database is object) { Database = null; }
			}
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void InsertData(StoredVehicleDataItem storedItem)
		{
			var database = Database;
			database.Insert(storedItem);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void Update(VehicleTripMeterState tripMeterState)
		{
			SQLiteConnection database = Database;
			{
				database.Execute($"UPDATE {nameof(VehicleTripMeterState)} SET " +
					$"{nameof(VehicleTripMeterState.IsOn)}=?," +
					$"{nameof(VehicleTripMeterState.StartingElapsedSeconds)}=?, " +
					$"{nameof(VehicleTripMeterState.StartingTripDistanceMiles)}=? " +
					$"WHERE {nameof(VehicleTripMeterState.EntryId)}=?",
					tripMeterState.IsOn,
					tripMeterState.StartingElapsedSeconds,
					tripMeterState.StartingTripDistanceMiles,
					tripMeterState.EntryId);
			}
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void SetActiveVehicle(Vehicle vehicle)
		{
			var sqlConnection = Database;
			var activeVehicleEntry = FilePathUtilities.GetActiveVehicleEntry(sqlConnection);
			if (activeVehicleEntry is null)
			{
				activeVehicleEntry = new ActiveVehicleEntry();
			}
			var isvUniqueId = vehicle?.Identifier?.UniqueId;
			if (vehicle?.Identifier?.UniqueId == Guid.Empty)
			{
				isvUniqueId = null;
			}

			VehicleIdentifier storedIdentifier = sqlConnection.Query<VehicleIdentifier>("select * from Vehicle where UniqueId=?", vehicle?.Identifier?.UniqueId.ToString()).FirstOrDefault();

			activeVehicleEntry.VehicleId = isvUniqueId;
			activeVehicleEntry.VehicleEntryId = vehicle is object ? vehicle.EntryId : default;
			activeVehicleEntry.LastVehicleUniqueId = storedIdentifier is object ? storedIdentifier.UniqueId : default;
			sqlConnection.InsertOrReplace(activeVehicleEntry);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void Export(string destinationFilePath)
		{
			Exports.ExportToUnarchivedMFPackageFile(destinationFilePath, DatabasePath, FilePathUtilities.DocumentMFPRoot);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void Insert(IEnumerable<VehicleEnhancedPid> pids)
		{
			SQLiteConnection database = null;
			try
			{
				database = Database;
				if (pids.Any() == true)
				{
					database.RunInTransaction(() =>
					{
						foreach (var pid in pids)
						{
							pid.BeforeSave();
						}
						database.InsertAll(pids);
						foreach (var pid in pids)
						{
							pid.AfterSave();
						}
					});
				}
			}
			finally
			{
				if (database is object) { Database = null; }
			}
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void Insert(IEnumerable<VehicleEnhancedModule> modules)
		{
			SQLiteConnection database = null;
			try
			{
				database = Database;
				database.RunInTransaction(() =>
				{
					foreach (var module in modules)
					{
						module.BeforeSave();
					}
					database.InsertAll(modules);
					foreach (var module in modules)
					{
						module.AfterSave();
					}
				});
			}
			finally
			{
				if (database is object) { Database = null; }
			}
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void Update(IEnumerable<VehicleEnhancedModule> modules)
		{
			SQLiteConnection database = null;
			try
			{
				database = Database;
				database.RunInTransaction(() =>
				{
					foreach (var module in modules)
					{
						module.BeforeSave();
					}
					database.UpdateAll(modules);
					foreach (var module in modules)
					{
						module.AfterSave();
					}
				});
			}
			finally
			{
				if (database is object) { Database = null; }
			}
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void Delete(IEnumerable<VehicleEnhancedModule> modules)
		{
			SQLiteConnection database = null;
			try
			{
				database = Database;
				database.RunInTransaction(() =>
				{
					database.DeleteAll(modules);
				});
			}
			finally
			{
				if (database is object) { Database = null; }
			}
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void Delete(IEnumerable<VehicleEnhancedPid> pids)
		{
			SQLiteConnection database = null;
			try
			{
				database = Database;
				database.RunInTransaction(() =>
				{
					database.DeleteAll(pids);
				});
			}
			finally
			{
				if (database is object) { Database = null; }
			}
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		[Obfuscation(Feature = "DontAnonymize")]
		void IVehicleRepository.Insert<T>(T item, Vehicle vehicle)
		{
			item.BeforeSave();
			Database.Insert(item);
			item.AfterSave();
			loadVehicleData(vehicle);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		[Obfuscation(Feature = "DontAnonymize")]
		void IVehicleRepository.Insert<T>(IEnumerable<T> items, Vehicle vehicle)
		{
			if (items.Any() == true)
			{
				Database.RunInTransaction(() =>
				{
					foreach (var item in items)
					{
						item.BeforeSave();
						Database.Insert(item);
						item.AfterSave();
					}
				});
			}
			loadVehicleData(vehicle);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		[Obfuscation(Feature = "DontAnonymize")]
		void IVehicleRepository.Delete<T>(string vehicleId)
		{
			List<T> itemsToDelete = Database.Query<T>($"SELECT* FROM {typeof(T).Name} WHERE VehicleId=?", vehicleId);
			if (itemsToDelete.Any() == true)
			{
				Database.RunInTransaction(() =>
				{
					foreach (T item in itemsToDelete)
					{
						Database.Delete(item);
					}
				});
			}
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		private void loadVehicleData(Vehicle vehicle)
		{
			var allData = Database.Query<StoredVehicleDataItem>("SELECT * FROM " + nameof(StoredVehicleDataItem));

			var healthConfigurations = allData
				.OfType<StoredVehicleDataItem>()
				.Select((StoredVehicleDataItem item) =>
				{
					if (item.Details.LinkedConfigurationGuid is null ||
					 item.Details.LinkedConfigurationGuid == default) {
						return null;
					}

					return new
					{
						LinkedVehicleId = item.Details.LinkedConfigurationGuid,
						Configuration = item,
					};
				})
				.Where((e) => e is object)
				.GroupBy((anon) => anon.LinkedVehicleId, (anon) => anon.Configuration);

			var vehicleData = healthConfigurations.Join(vehicle.Values,
				c => c.Key,
				v => v.Configuration.Details.UniqueId,
				(configGroup, valueProvider) =>
				{
					var group = configGroup.FirstOrDefault(c => c.Details.Configuration.Id == valueProvider.Configuration.Details.Configuration.Id);
					if (group is object)
					{
						valueProvider.ReplaceConfigurationItem(group, withEvent: false);
					}

					return new
					{
						Configuration = configGroup,
						ValueProvider = valueProvider,
					};
				}).ToList();
		}

		#region IDisposable Support

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		protected virtual void Dispose(bool disposing)
		{
			if (!disposedValue)
			{
				if (disposing)
				{
					Database.Close();
				}

				disposedValue = true;
			}
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public void Dispose()
		{
			Dispose(true);
		}
		#endregion
	}
}
