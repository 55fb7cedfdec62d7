/*
 * Pairs a value range with a unit catalog. Each constructor builds the catalog its own way: from a
 * measurement unit, from a given catalog, or from a converter.
 */
using Units;

namespace App.Caching
{
    public class Scale
    {
        private readonly UnitCatalog catalog;

        private readonly ValueRange range;

        public Scale(ValueRange range)
            : this(range, (UnitConverter)null) { }

        public Scale(ValueRange range, MeasurementUnit unit)
        {
            this.range = range;
            catalog = UnitCatalogs.ForMeasurement(unit);
        }

        public Scale(ValueRange range, UnitCatalog catalog)
        {
            this.range = range;
            this.catalog = catalog;
        }

        public Scale(ValueRange range, UnitConverter converter)
        {
            this.range = range;
            catalog = UnitCatalog.Create(converter, null, null);
        }

        /// <summary>
        /// One shared instance covering 0 to 100 in percentage units; every user of PercentRange
        /// gets the same object.
        /// </summary>
        public static readonly Scale PercentRange = new Scale(new ValueRange(0d, 100d), MeasurementUnit.Percentage);
    }
}
