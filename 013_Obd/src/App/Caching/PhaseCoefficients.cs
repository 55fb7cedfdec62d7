/*
 * Keeps a shift value and a source object given at construction, beside three fixed double
 * constants.
 */
namespace App.Caching
{
    public partial class PhaseCoefficients
    {
        private const double c1999 = 6.17;
        private const double c2000 = 7.079;
        private const double c2001 = 6.59;
        /// <summary>
        /// Readonly, so only the constructor sets it.
        /// </summary>
        private readonly double shiftApplied;

        public PhaseCoefficients(double shiftApplied, __ndbc1b4c900ffe48d575b5da5.__n4a35ad75f928b2364bae7003 source)
        {
            this.shiftApplied = shiftApplied;
            lzo = source;
        }
    }
}
