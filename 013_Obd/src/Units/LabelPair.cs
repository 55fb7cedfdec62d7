namespace Units
{
    /// <summary>Represents a short and a long label.</summary>
    public class LabelPair
    {
        /// <summary>Initializes a new instance of the <see cref="LabelPair" /> class.</summary>
        /// <param name="shortName">Name used for both the short and the long label.</param>
        internal LabelPair(string shortName) : this(shortName, shortName) { }

        /// <summary>Initializes a new instance of the <see cref="LabelPair" /> class.</summary>
        /// <param name="shortName">Short name.</param>
        /// <param name="longName">Full descriptive name.</param>
        public LabelPair(string shortName, string longName)
        {
            shortString = shortName;
            longString = longName;
        }

        /// <summary>An empty label pair.</summary>
        internal static readonly LabelPair Empty = new LabelPair(string.Empty);
        
        /// <summary>Full descriptive name.</summary>
        private readonly string longString;

        /// <summary>Short name.</summary>
        private readonly string shortString;
    }
}
