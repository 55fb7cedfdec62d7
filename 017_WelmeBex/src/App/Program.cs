using System;
using System.Windows.Forms;
using App.Options;
using Client;

namespace App
{
	/// <summary>
	/// Starts the program: loads the installed licence, then runs the main window until it
	/// closes. Errors on the UI thread go to the main window's status bar, and the window learns
	/// when the application starts exiting.
	/// </summary>
	internal static class Program
	{
		[STAThread]
		private static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			SyncClient.IsValid.LoadAsync().GetAwaiter().GetResult();
			Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
			MainForm mainForm = new MainForm();
			Application.ThreadException += mainForm.HandleUnhandledError;
			Application.ApplicationExit += mainForm.HandleApplicationExiting;
			Application.Run(mainForm);
		}
	}
}
