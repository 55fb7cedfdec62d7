/*
 * Stores latitude and longitude with fields for their radian forms and the latitude's sine and
 * cosine.
 */
namespace App.Geo
{
    public partial class GeoPoint
    {
        private double latitude;

        private double longitude;

        private double latitudeRadians;

        private double longitudeRadians;

        private double sinLatitude;

        private double cosLatitude;

        public GeoPoint()
        {
        }

        public GeoPoint(double lat, double lon)
        {
            // The constructor assigns latitude and then longitude through the properties, not the
            // fields.
            Latitude = lat;
            Longitude = lon;
        }
    }
}
