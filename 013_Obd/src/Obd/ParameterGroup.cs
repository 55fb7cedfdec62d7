/*
 * Pairs one parameter label with the list of measured ranges recorded for it.
 */
using System.Collections.Generic;

namespace Obd
{
    public class ParameterGroup
    {
        public ParameterGroup(ParameterLabel m, List<MeasuredRange> ranges) {
            label		= m;
            this.ranges	= ranges;
        }

        #region Fields
        private readonly ParameterLabel label;
        private readonly List<MeasuredRange> ranges;
        #endregion
    }
}
