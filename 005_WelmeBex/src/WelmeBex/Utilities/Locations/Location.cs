/*
 * Holds one position fix. Longitude, latitude and altitude start at 0.0, while bearing, speed and
 * accuracy start at double.MaxValue. AreCoordinatesValid is get-only and initialized to false.
 */
namespace WelmeBex.Utilities.Locations
{
    public class Location
    {
        #region Properties

        public double Longitude { get; set; } = 0.0;

        public double Latitude { get; set; } = 0.0;

        public double Altitude { get; set; } = 0.0;

        public double Bearing { get; set; } = double.MaxValue;

        public double Speed { get; set; } = double.MaxValue;

        public double Accuracy { get; set; } = double.MaxValue;

        public bool AreCoordinatesValid { get; } = false;

        #endregion
    }
}
