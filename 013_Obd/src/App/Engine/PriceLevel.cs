namespace App.Engine
{
    /// <summary>
    /// Stored scaling level; WeightedSeries chooses between single, weighted and segment decoding
    /// from these levels.
    /// </summary>
    [EntityTable(ResourceStrings.TableKind.PriceLevel)]
    public class PriceLevel
    {
        private int id;
        private EngineAngle angle;
        private int documentId;
        private double firstValue;
        private double secondValue;
        private double thirdValue;
        private double fourthValue;
        private double fifthValue;
        private EngineFlags flags;
        private double sixthValue;
        /// <summary>
        /// Start and end bound the segment that a SegmentIndex range is built from.
        /// </summary>
        private long start;
        private long end;
        private string label;
    }
}
