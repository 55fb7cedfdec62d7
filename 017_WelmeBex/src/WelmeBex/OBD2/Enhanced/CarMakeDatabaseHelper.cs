using System.Globalization;

namespace WelmeBex.OBD2.Enhanced
{
    public static class CarMakeDatabaseHelper
    {
        /// <summary>
        /// The model year of a vehicle's year text (such as "2015"); 0 when it holds no year.
        /// </summary>
        public static int GetModelYear(string modelYear)
        {
            int year;

            if (int.TryParse(modelYear, NumberStyles.None, CultureInfo.InvariantCulture, out year))
                return year;

            return 0;
        }
    }
}
