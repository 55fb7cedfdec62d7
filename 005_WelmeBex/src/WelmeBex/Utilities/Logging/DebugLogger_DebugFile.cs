/*
 * Provides the two file formats behind DebugLogger: an abstract DebugFile that holds a path
 * without extension and declares one writer per section, a DebugTextFile that prints those
 * sections as plain text, and an EncryptedDebugFile that stores them as typed rows in a
 * DebugDatabase. A file is used as Open, any number of section writes, then Close; each write
 * first checks that the file is open and throws NullReferenceException if not. Opening either
 * format first deletes every file in the target folder ending with that format's extension, so
 * each open starts a fresh file. Dispose closes only an open file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Security.Cryptography;
using WelmeBex.Debug;
using SQLite;
using WelmeBex.Core.Logging;
using WelmeBex.OBD2.Logging;
using WelmeBex.OBD2;
using System.Runtime.CompilerServices;

namespace WelmeBex.Utilities.Logging
{
    /// <summary>
    /// A C# 2.0 partially-abstract class that bundles all the stuff needed to
    /// create debug files together for the different implementations so I don't have to
    /// copy and paste the same thing everywhere.
    /// 
    /// This logger will handle the opening and closing of the underlying file for debug
    /// logging, reduce the footprint of our file handle exposure, and make it easier to
    /// create a different type of logging (i.e. Encrypted).
    /// 
    /// DO NOT USE METHODS THAT ARE NOT SPECIFIED WITH THE INTERNAL MODIFIER.
    /// </summary>
    public partial class DebugLogger
    {
        /// <summary>
        /// A basic logger that will write to a file
        /// </summary>
        private abstract class DebugFile : IDisposable
        {
            private string path;
            /// <summary>
            /// Holds the path without extension; the private setter leaves the constructor as the
            /// only place it is set, and each subclass appends its own extension when opening.
            /// </summary>
            internal string Path
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.path;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                private set
                {
                    this.path = value;
                }
            }

            /// <summary>
            /// The file extension of the filename.
            /// </summary>
            protected abstract string FileExtension { get; }

            /// <summary>
            /// Gets whether the file is currently open or not.
            /// </summary>
            internal abstract bool IsOpen { get; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal DebugFile(string filePathWithoutExtension)
            {
                this.Path = filePathWithoutExtension;
            }

            /// <summary>
            /// Tells the logger to continue the logging process and open up the file
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal abstract void Open();

            /// <summary>
            /// Tells the logger to stop logging and close the file, freeing up space and resources
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal abstract void Close();

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal abstract void WriteGeneralInformation(string applicationName, string applicationVersion, string libraryVersion, string platform);

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal abstract void WriteGeneralInformation(Dictionary<string, string> generalInfo);

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal abstract void WriteVehicles(IEnumerable<VehicleEntry> vehicles);

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal abstract void WriteStatusMessages(List<StatusMessage> statusMessages);

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal abstract void WriteData(Queue<DebugMessage> itemsToSave);

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal abstract void WritePreferences(IEnumerable<PreferenceEntry> preferences);

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal abstract void WriteLicenseFeatures(IEnumerable<LicenseFeatureEntry> licenseFeatures);

            [MethodImpl(MethodImplOptions.NoInlining)]
            public abstract void Dispose();

            /// <summary>
            /// Scans only the folder of Path, not subfolders, and deletes every file ending with
            /// FileExtension whatever its base name: with Path /logs/App, opening a text file also
            /// removes /logs/Other_DebugTextFile.txt. If Path has no folder part, GetDirectoryName
            /// yields an empty string and Directory.GetFiles throws.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void DeleteExisting()
            {
                string[] filesInFolder = Directory.GetFiles(System.IO.Path.GetDirectoryName(Path));

                foreach (string fileInFolder in filesInFolder)
                {
                    if (fileInFolder.EndsWith(FileExtension))
                    {
                        File.Delete(fileInFolder);
                    }
                }
            }
        }

        /// <summary>
        /// An unencrypted file for logging debug data
        /// </summary>
        private class DebugTextFile : DebugFile
        {
            private StreamWriter writer;
            /// <summary>
            /// Appended to Path both when opening and when deleting an empty file, and matched by
            /// DeleteExisting.
            /// </summary>
            internal static readonly string FileNameExtension = "_DebugTextFile.txt";

            /// <summary>
            /// Set only by the general-information, status and debug-data writers; Close deletes
            /// the file while it is still false, so a file holding only preferences, vehicles or
            /// license features is removed.
            /// </summary>
            private bool anyDataWritten = false;

            // Protected Interface - ALWAYS CHECK THAT MEMBER VARIABLES ARE NOT NULL
            protected override string FileExtension
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return FileNameExtension; }
            }

            /// <summary>
            /// Open exactly while a writer exists; Close clears it in every case.
            /// </summary>
            internal override bool IsOpen
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return (writer != null); }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal DebugTextFile(string filePathWithoutExtension) : base(filePathWithoutExtension)
            {
            }

            /// <summary>
            /// Opens a file for debug logging. Any old logs that are present with the same name
            /// will have it's data erased and overwritten.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override void Open()
            {
                // Earlier text debug files in the folder go first; the writer then creates the
                // file anew, since append is false.
                DeleteExisting();
                writer = new StreamWriter(Path + FileNameExtension, false);
                // AutoFlush sends each line to the file as it is written, so logged text is on
                // disk without waiting for Close.
                writer.AutoFlush = true;
                checkIsOpen();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override void Close()
            {
                // Close on an already closed file does nothing: checkIsOpen throws
                // NullReferenceException, which the catch below swallows.
                try
                {
                    checkIsOpen();

                    writer.Dispose();

                    // A file whose writers never marked data is deleted once the writer has
                    // released it.
                    if (!anyDataWritten)
                    {
                        File.Delete(Path + FileNameExtension);
                    }
                }
                catch (NullReferenceException)
                {
                    // Don't do anything here. This is okay.
                }
                finally
                {
                    // Cleared in finally, so IsOpen is false even when the delete throws.
                    writer = null;
                }
            }

            /// <summary>
            /// This function is called when you need to check if the underlying resource
            /// is NULL or not. If it is, an exception is thrown. This is quite easy since
            /// the writer is the same thing.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            private void checkIsOpen()
            {
                // Throws NullReferenceException in particular because Close catches that type to
                // treat a second close as a no-op.
                if (writer == null)
                {
                    throw new NullReferenceException("Debug Logger utilities were closed prematurely - no writer object was available when writing was attempted");
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal override void WriteGeneralInformation(string applicationName, string applicationVersion, string libraryVersion, string platform)
            {
                checkIsOpen();

                // Section layout: a separator, the title, a separator, then one tab-separated
                // field per line.
                writer.WriteLine(
                    "========================================");
                writer.WriteLine(
                    "General Information");
                writer.WriteLine(
                    "========================================");
                writer.WriteLine(
                    String.Format("App:\t\t{0}", applicationName));
                writer.WriteLine(
                    String.Format("App Version:\t{0}", applicationVersion));
                writer.WriteLine(
                    String.Format("Lib Version:\t{0}", libraryVersion));
                writer.WriteLine(
                    String.Format("Platform:\t{0}", platform));

                anyDataWritten = true;
            }

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal override void WriteGeneralInformation(Dictionary<string, string> generalInfo)
			{
				checkIsOpen();

				writer.WriteLine(
					"========================================");
				writer.WriteLine(
					"General Information");
				writer.WriteLine(
					"========================================");
				// Follows the dictionary's enumeration order; a null value prints the key alone,
				// so OS mapped to X gives the line OS, a colon, a tab and X, while Note mapped to
				// null gives just Note.
				foreach (string key in generalInfo.Keys)
				{
					if (key != null)
					{
						string value = generalInfo[key];
						if (value != null)
						{
							writer.WriteLine(String.Format("{0}:\t{1}", key, value));
						}
						else
						{
							writer.WriteLine(String.Format("{0}", key));
						}
					}
				}

				anyDataWritten = true;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal override void WriteStatusMessages(List<StatusMessage> statusMessages)
			{
				checkIsOpen();

				// An empty list still writes both separators and marks data as written.
				writer.WriteLine("========================================");

				foreach (StatusMessage message in statusMessages)
				{
					// Each line holds the time with milliseconds, the message type in brackets, a
					// tab, then the text.
					writer.WriteLine(message.Time.ToEnglishTimeWithMillis() + " - [" + message.MessageType + "]\t" + message.Message);
				}

				writer.WriteLine("========================================");

				anyDataWritten = true;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal override void WriteData(Queue<DebugMessage> itemsToSave)
			{
				checkIsOpen();

				DateTime start;
				DateTime end;
				
				// An empty queue returns without a header and without marking data as written.
				if (itemsToSave.Count > 0)
				{
					start = itemsToSave.Peek().TimeStamp;
					// start is seeded with the first item so the loop can only lower it, and end
					// with DateTime.MinValue so the first timestamp raises it: timestamps
					// 10:00:02, 10:00:01 and 10:00:05 give a range of 10:00:01 to 10:00:05.
					end = DateTime.MinValue;
				}
				else
				{
					return;
				}

				// Enumerating a queue does not dequeue, so the same items are walked again below
				// and stay in the queue.
				foreach (DebugMessage message in itemsToSave)
				{
					if (message.TimeStamp < start)
					{
						start = message.TimeStamp;
					}

					if (message.TimeStamp > end)
					{
						end = message.TimeStamp;
					}
				}

				writer.WriteLine("========================================");
				writer.WriteLine("Captured Debug Data (" + start.ToEnglishTimeWithMillis() + " s to " + end.ToEnglishTimeWithMillis() + ")");
				writer.WriteLine("========================================");

				// The header above is written regardless; the messages follow only while the
				// underlying stream still accepts writes.
				if (writer != null && writer.BaseStream.CanWrite)
				{
					foreach (DebugMessage message in itemsToSave)
					{
						writer.WriteLine(message.ToString());
					}
				}

				anyDataWritten = true;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal override void WritePreferences(IEnumerable<PreferenceEntry> preferences)
			{
				checkIsOpen();

				writer.WriteLine("========================================");
				writer.WriteLine("Preferences");
				writer.WriteLine("========================================");

				foreach (PreferenceEntry preference in preferences)
				{
					// One line per preference: category and name joined by a dot, a tab, then the
					// value's text.
					writer.WriteLine(preference.Category + "." + preference.Name + "\t" + preference.Value.ToString());
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal override void WriteVehicles(IEnumerable<VehicleEntry> vehicles)
			{
				checkIsOpen();

				writer.WriteLine("========================================");
				writer.WriteLine("Vehicles");
				writer.WriteLine("========================================");

				foreach (var vehicle in vehicles)
				{
					// Only model and year reach the text file; the other vehicle fields are left
					// out.
					writer.WriteLine(vehicle.Model + "\t" + vehicle.Year);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal override void WriteLicenseFeatures(IEnumerable<LicenseFeatureEntry> licenseFeatures)
			{
				checkIsOpen();

				writer.WriteLine("========================================");
				writer.WriteLine("License Features");
				writer.WriteLine("========================================");
				foreach (var feature in licenseFeatures)
				{
					// Each feature is written as its identifier, then whether it was purchased and
					// downloaded.
					writer.WriteLine(feature.FeatureIdentifier + "\t" + feature.Purchased + "\t" + feature.Downloaded);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void Dispose()
			{
				// Close runs only while open, so calling Dispose again does nothing.
				if (IsOpen)
				{
					Close();
				}
			}
        }

        /// <summary>
        /// An encrypted debugging implementation
        /// </summary>
        private class EncryptedDebugFile : DebugFile
        {
            /// <summary>
            /// Null whenever the file is closed, and IsOpen depends on exactly that.
            /// </summary>
            private DebugDatabase database;
            /// <summary>
            /// Differs from the text extension, so each format's DeleteExisting removes only files
            /// of its own format.
            /// </summary>
            internal static readonly string FileNameExtension = "_DebugData.dat";
			private static readonly int DatabaseVersion = 2;

			protected override string FileExtension
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return FileNameExtension; }
			}

			internal override bool IsOpen
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return (database != null); }
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal EncryptedDebugFile(string filePathWithoutExtension) : base(filePathWithoutExtension)
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal override void Open()
			{
				// Earlier encrypted debug files in the folder are removed before the new database
				// file is created.
				DeleteExisting();

				database = new DebugDatabase(Path + FileNameExtension);

				// Opening a new file writes its version (DebuggingManager.DatabaseVersion).
				database.Open();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal override void Close()
			{
				// Unlike the text file, closing an already closed encrypted file throws
				// NullReferenceException here; Dispose avoids that by checking IsOpen first.
				checkIsOpen();

				database.Close();

				// Dropping the reference is what turns IsOpen false.
				database = null;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			private void checkIsOpen()
			{
				if (database == null)
				{
					throw new NullReferenceException("Logger utilities were closed prematurely - no writer object was available when writing was attempted!");
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal override void WriteGeneralInformation(string applicationName, string applicationVersion, string libraryVersion, string platform)
			{
				checkIsOpen();

				// The same four names as the text file's labels, each stored as its own row.
				database.Log(new StringEntry() { Name = "App", Value = applicationName });
				database.Log(new StringEntry() { Name = "App Version", Value = applicationVersion });
				database.Log(new StringEntry() { Name = "Lib Version", Value = libraryVersion });
				database.Log(new StringEntry() { Name = "Platform", Value = platform });
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal override void WriteGeneralInformation(Dictionary<string, string> generalInfo)
			{
				checkIsOpen();

				// One row per key; a null value is stored as the row's value, where the text file
				// prints the key alone.
				foreach (string key in generalInfo.Keys)
				{
					database.Log(new StringEntry()
					{
						Name = key,
						Value = generalInfo[key]
					});
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal override void WriteStatusMessages(List<StatusMessage> statusMessages)
			{
				checkIsOpen();

				// The StatusMessageType is not kept: every status message is stored as
				// ApplicationStatus with its own time and text.
				foreach (var statusMessage in statusMessages)
				{
					database.Log(new MessageEntry()
					{
						Time = statusMessage.Time,
						Message = statusMessage.Message,
						MessageType = DebugMessageType.ApplicationStatus
					});
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal override void WriteData(Queue<DebugMessage> itemsToSave)
			{
				checkIsOpen();

				// Two passes over the same queue split it by type: communication messages become
				// CommunicationEntry rows here and all others MessageEntry rows below, so each
				// message is stored once; an empty queue gives two empty sequences.
				database.LogAll(from message in itemsToSave
													let communicationMessage = message as CommunicationDebugMessage
													where communicationMessage != null
													select new CommunicationEntry()
				{
					// Time takes the parent message-log time rather than the TimeStamp used for
					// MessageEntry rows, and MessageType is stored as its int value.
					CommunicationReceivedTime = communicationMessage.CommunicationReceivedTime,
					CommunicationSuccessful = communicationMessage.CommunicationSuccessful,
					Message = communicationMessage.Message,
					MessageType = (int)communicationMessage.MessageType,
					Time = communicationMessage.ParentMessageLogTime,
					Sent = communicationMessage.CommunicationMessage,
					Received = communicationMessage.CommunicationResponseMessage
				});

				database.LogAll(itemsToSave.Where(message => (!(message is CommunicationDebugMessage))).Select(message => new MessageEntry()
				{
					Time = message.TimeStamp,
					Message = message.Message,
					MessageType = message.MessageType
				}));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal override void WritePreferences(IEnumerable<PreferenceEntry> preferences)
			{
				checkIsOpen();

				// Preference, vehicle and license rows go to the database as given, with no
				// conversion.
				database.LogAll(preferences);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal override void WriteVehicles(IEnumerable<VehicleEntry> vehicles)
			{
				checkIsOpen();

				database.LogAll(vehicles);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal override void WriteLicenseFeatures(IEnumerable<LicenseFeatureEntry> licenseFeatures)
			{
				checkIsOpen();

				database.LogAll(licenseFeatures);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void Dispose()
			{
				// Guards Close, which would otherwise throw on an already closed file.
				if (IsOpen)
				{
					Close();
				}
			}
        }
    }
}
