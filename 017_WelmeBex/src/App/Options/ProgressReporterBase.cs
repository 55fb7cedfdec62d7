using System.IO;
using System.Windows.Forms;

namespace App.Options
{
	/// <summary>
	/// Hears how far a download has come: the percentage, the size and the bytes received.
	/// </summary>
	internal abstract class ProgressReporterBase
	{
		public abstract void ReportProgress(int value, long total, long itemsDownloaded);
	}

	/// <summary>
	/// A file about to be written anew: DeleteFile removes an earlier copy, if there is one.
	/// </summary>
	internal class FileCleaner
	{
		internal string FilePath { get; set; }

		internal void DeleteFile()
		{
			if (File.Exists(FilePath))
				File.Delete(FilePath);
		}
	}

	internal static class FormExtensions
	{
		/// <summary>
		/// Gives the form the main window's size and place, over it.
		/// </summary>
		internal static void InitializeWithMainAppSizeAndPosition(this Form form)
		{
			Form main = MainForm.MainFormReference;
			if (main == null)
				return;
			form.StartPosition = FormStartPosition.Manual;
			form.Bounds = main.Bounds;
			form.Icon = main.Icon;
		}
	}
}
