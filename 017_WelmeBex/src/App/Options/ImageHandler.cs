using System.Drawing;

namespace App.Options
{
	/// <summary>
	/// Callback that receives a System.Drawing image as its only argument.
	/// </summary>
	internal delegate void ImageHandler(Image image);
}
