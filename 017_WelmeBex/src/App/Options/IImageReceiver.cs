namespace App.Options
{
	/// <summary>
	/// Accepts image data.
	/// </summary>
	public interface IImageReceiver
	{
		void Receive(ImageData image);
	}
}
