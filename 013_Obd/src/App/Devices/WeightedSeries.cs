using System;
using System.Collections.Generic;
using System.Linq;
using App.Engine;
using App.StringDecoding;
using Decoding;

namespace App.Devices
{
    internal partial class WeightedSeries : IDeviceSource
    {
        private readonly OrderDocument document;
        private readonly PriceLevel singleLevel;
        private readonly SortedSeriesData seriesData;
        private readonly SegmentIndex segmentIndex;
        private readonly SampleDecoder decoder;
        private readonly double factor;
        private readonly EngineAngle angle;

        /// <summary>
        /// Chooses one decoding path from the stored levels: a single level decodes directly,
        /// several levels use the weighted series when any qualifies, else the first level.
        /// </summary>
        public WeightedSeries(OrderDocument document, IList<PriceLevel> levels)
        {
            this.document = document;
            // An empty list has no level to take the angle and factor from, so it is rejected at
            // once.
            if (levels.Count == 0)
            {
                throw new Exception((string)StringDecoder.GetString004());
            }
            if (levels.Count == 1)
            {
                singleLevel = levels[0];
                decoder = new SampleDecoder(DecodeSingle);
                angle = singleLevel.Angle;
                factor = singleLevel.Factor;
                // With exactly one level the segment index is never built and stays null.
                return;
            }

            // Angle and factor come from the first weighted level in list order, not from the
            // sorted order that SortedSeriesData builds.
            List<PriceLevel> weightedLevels = levels.Where(IsWeightedLevel).ToList();
            if (weightedLevels.Count > 0)
            {
                seriesData = new SortedSeriesData(weightedLevels);
                decoder = new SampleDecoder(DecodeWeighted);
                angle = weightedLevels[0].Angle;
                factor = weightedLevels[0].Factor;
            }
            else
            {
                // No level qualifies as weighted, so this falls back to the first level, as the
                // single-level case does.
                singleLevel = levels[0];
                decoder = new SampleDecoder(DecodeSingle);
                angle = singleLevel.Angle;
                factor = singleLevel.Factor;
            }

            // The segment index is optional; when no level qualifies it stays null, so readers
            // must check it first.
            List<PriceLevel> segmentLevels = levels.Where(IsSegmentLevel).ToList();
            if (segmentLevels.Count > 0)
            {
                segmentIndex = new SegmentIndex(segmentLevels);
            }
        }

        private partial class SortedSeriesData
        {
            private readonly double[] values;
            private readonly double[] weights;
            private readonly double baseValue;

            public SortedSeriesData(IList<PriceLevel> levels)
            {
                // Values and weights come from the same sorted array, so index i in each belongs
                // to the same level.
                PriceLevel[] ordered = levels.OrderBy(SelectOrderKey).ToArray();
                values = ordered.Select(SelectValue).ToArray();
                weights = ordered.Select(SelectWeight).ToArray();
                // The base value is read from the first level in input order, not from the first
                // level after sorting.
                baseValue = levels[0].BaseValue;
            }
        }

        private partial class SegmentIndex
        {
            private readonly List<SegmentRange> ranges;

            public SegmentIndex(IList<PriceLevel> levels)
            {
                // One range per segment level, kept in the order the levels were given.
                ranges = levels.Select(CreateRange).ToList();
            }

            internal class SegmentRange
            {
                private readonly long start;
                private readonly long end;
                private readonly string label;

                public SegmentRange(long start, long end, string label)
                {
                    this.start = start;
                    this.end = end;
                    this.label = label;
                }
            }
        }
    }
}
