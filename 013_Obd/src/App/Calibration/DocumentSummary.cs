using System.Collections.Generic;
using System.Linq;
using App.Engine;
using App.StringDecoding;

namespace App.Calibration
{
    public partial class DocumentSummary
    {
        private readonly List<ICalibrationSource> sources;
        private readonly bool hasAnyMatch;
        private string title;
        private readonly EngineState state;

        /// <summary>
        /// Copies the sources so that later changes to the caller's sequence do not alter this
        /// summary.
        /// </summary>
        internal DocumentSummary(IEnumerable<ICalibrationSource> sources)
        {
            this.sources = new List<ICalibrationSource>(sources);
            ICalibrationSource firstMatch = this.sources.FirstOrDefault(MatchesFirst);
            // With no matching source the state keeps its default value.
            if (firstMatch != null)
            {
                state = firstMatch.Mode.State;
            }
            hasAnyMatch = this.sources.Any(MatchesAny);
        }

        public override string ToString()
        {
            // Aggregate without a seed throws on an empty label sequence.
            return string.Concat(Title, StringDecoder.GetString007(), Labels.Aggregate(JoinLabels), StringDecoder.GetString015());
        }
    }
}
