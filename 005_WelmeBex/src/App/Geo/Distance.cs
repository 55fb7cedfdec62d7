/*
 * Holds one fixed distance value with constants for meters per mile, meters per kilometer and
 * Earth's radius in kilometers.
 */
namespace App.Geo
{
    public class Distance
    {
        private const double MetersPerMile = 1609.344d;
        private const double MetersPerKilometer = 1000d;
        private const double EarthRadiusKilometers = 6371d;
        private readonly double value;

        public Distance(double value)
        {
            this.value = value;
        }
    }
}
