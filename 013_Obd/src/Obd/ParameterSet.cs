/*
 * Bundles all parameter labels, their grouped measured ranges and a flag for whether comparative
 * IUMPR data applies. The lists are kept by reference.
 */
using System.Collections.Generic;

namespace Obd
{
    public class ParameterSet
    {
        public ParameterSet(List<ParameterLabel> allLabels, List<ParameterGroup> groups, bool isComparativeIUMPRRelevant)
        {
            this.allLabels  = allLabels;
            this.groups     = groups;
            this.isComparativeIUMPRRelevant = isComparativeIUMPRRelevant;
        }

        #region Fields
        private readonly List<ParameterLabel> allLabels;
        private readonly List<ParameterGroup> groups;
        private readonly bool isComparativeIUMPRRelevant;
        #endregion
    }
}
