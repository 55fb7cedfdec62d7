namespace App.Options
{
	/// <summary>
	/// Accepts the colour theme the main window applies to its pages and their controls.
	/// </summary>
	public interface IImageReceiver
	{
		void Receive(WelmeBex.OBD2.Applications.ColorTheme image);
	}
}
