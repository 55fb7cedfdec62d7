using System;
using System.Globalization;
using System.Reflection;

namespace Infrastructure
{
	/// <summary>
	/// Folders the program writes to, and the time stamp in the names of the files it saves.
	/// </summary>
	internal static class DirectoryHelper
	{
		/// <summary>
		/// Creates the folder when it is missing and returns its path.
		/// </summary>
		internal static string EnsureDirectory(string path)
		{
			WelmeBex.Utilities.FileUtility.CreateDirectory(path);
			return path;
		}

		/// <summary>
		/// A stamp that sorts by time and is valid in a file name, for example 20240131-235959.
		/// </summary>
		internal static string FormatTimestamp(DateTime time)
		{
			return time.ToString("yyyyMMdd-HHmmss", CultureInfo.InvariantCulture);
		}
	}

	/// <summary>
	/// Reads the company and copyright the assembly carries.
	/// </summary>
	internal static class AssemblyInfo
	{
		internal static string GetCompany(Assembly assembly)
		{
			AssemblyCompanyAttribute attribute = (AssemblyCompanyAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyCompanyAttribute));
			return attribute == null ? string.Empty : attribute.Company;
		}

		internal static string GetCopyright(Assembly assembly)
		{
			AssemblyCopyrightAttribute attribute = (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyCopyrightAttribute));
			return attribute == null ? string.Empty : attribute.Copyright;
		}
	}
}
