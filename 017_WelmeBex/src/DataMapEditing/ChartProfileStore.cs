/*
 * Keeps the in-memory list of chart profiles and mirrors it on disk. The static constructor loads
 * the matching files from Folder once, Add saves new profiles, and Remove deletes their files.
 * Name lookups use exact, case-sensitive string equality.
 */
using System;
using System.Collections.Generic;
using App.Text;

namespace DataMapEditing
{
    public static class ChartProfileStore
	{
		private static readonly List<ChartProfile> profiles;

		private static string directoryPath;

		/// <summary>
		/// Errors are swallowed both for each file and for the whole scan, so a bad file or an
		/// unreadable folder only leaves fewer profiles, or none. The list ends up sorted with the
		/// oldest SavedAt first.
		/// </summary>
		static ChartProfileStore()
		{
			profiles = new List<ChartProfile>();
			
			directoryPath = null;

			try
			{
				string fileFilter = string.Format((string)StringDecoder.DecodeFileFilterFormat(), ChartProfile.FileExtension);
				string[] files = System.IO.Directory.GetFiles(Folder, fileFilter);

				foreach (string fileName in files)
				{
					try
					{
						// Passing true marks the file as already on disk, so Add does not write it
						// again.
						Add(ChartProfile.Load(fileName), true);
					}
					catch { }
				}

				profiles.Sort(CompareDates);

			}
			catch (Exception) { }
		}

		internal static string Folder
		{
			get
			{
				// Created on first access and then cached.
				if (string.IsNullOrEmpty(directoryPath))
				{
					string settingsDirectoryPath = System.IO.Path.Combine(App.Options.MainForm.AppDataDirectory, (string)StringDecoder.DecodeAt55714Len24());
					WelmeBex.Utilities.FileUtility.CreateDirectory(settingsDirectoryPath);
					directoryPath = settingsDirectoryPath;
				}
				return directoryPath;
			}
		}

		public static int Count { get { return profiles.Count; } }

		private static int CompareDates(ChartProfile x, ChartProfile y)
		{
			return x.SavedAt.CompareTo(y.SavedAt);
		}

		public static bool Exists(string name)
		{
			foreach (ChartProfile profile in profiles)
			{
				if (profile.Name == name)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Each candidate is built from the original name plus a counter: if the name and its
		/// counter-1 form are both taken, the loop tries counter 2 and stops at the first free
		/// name.
		/// </summary>
		public static void EnsureUniqueName(ChartProfile profile)
		{
			string baseName = profile.Name;
			int counter = 1;

			while (Exists(baseName))
			{
				baseName = string.Format((string)StringDecoder.DecodeAt15222Len12(), profile.Name, counter);
				++counter;
			}

			profile.Name = baseName;
		}

		internal static void Add(ChartProfile profile)
		{
			Add(profile, false);
		}

		private static void Add(ChartProfile profile, bool fileExists)
		{
            // A profile with any null label is dropped without notice and is never saved.
            if ((profile.PrimaryLabel != null) && (profile.SecondaryLabel != null) && (profile.TertiaryLabel != null))
			{
				profiles.Add(profile);
				if (!fileExists)
				{
					profile.Save();
				}
			}
		}
		
		internal static void Remove(ChartProfile profile)
		{
			// A profile's file is deleted only when that profile is in the list.
			if (profiles.Contains(profile))
			{
				profiles.Remove(profile);
				profile.DeleteFile();
			}
		}

		public static ChartProfile[] GetAll()
		{
			// Returns a copy, so callers cannot change the list through it.
			return profiles.ToArray();
		}

		internal static ChartProfile FindByName(string name)
		{
			foreach (ChartProfile profile in profiles)
			{
				if (profile.Name == name)
				{
					return profile;
				}
			}
			return null;
		}
	}
}
