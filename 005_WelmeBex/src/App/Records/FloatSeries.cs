/*
 * Named, unit-labelled list of float values that enumerates in list order by handing out the
 * underlying List enumerator, so changing the list during enumeration throws.
 */
namespace App.Records
{
    public class FloatSeries : System.Collections.Generic.IEnumerable<float>
    {
        private readonly string name;
        private readonly string unit;
        private readonly System.Collections.Generic.List<float> values = new System.Collections.Generic.List<float>();
        /// <summary>
        /// Minimum starts at float.MaxValue and maximum at float.MinValue, so an empty series
        /// reports a minimum above its maximum.
        /// </summary>
        private float minimum = float.MaxValue;
        private float maximum = float.MinValue;

        public FloatSeries(string name, string unit)
        {
            this.name = name;
            this.unit = unit;
        }

        public System.Collections.Generic.IEnumerator<float> GetEnumerator()
        {
            return values.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return values.GetEnumerator();
        }
    }
}
