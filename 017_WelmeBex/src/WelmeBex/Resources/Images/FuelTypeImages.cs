/*
 * The fuel-type icons of the readiness screen (App.Options.ReadinessMonitorControl). The first
 * commit holds neither image, so each is a blank placeholder of the size of the screen's other
 * status icons, kept with the main window's images (DeviceListResources/ImageResources.resx).
 */
namespace WelmeBex.Resources.Images
{
	internal static class FuelTypeImages
	{
		internal static System.Drawing.Bitmap Diesel
		{
			get { return (System.Drawing.Bitmap)DeviceListResources.ImageResources.ResourceManager.GetObject("diesel"); }
		}

		internal static System.Drawing.Bitmap Petrol
		{
			get { return (System.Drawing.Bitmap)DeviceListResources.ImageResources.ResourceManager.GetObject("petrol"); }
		}
	}
}
