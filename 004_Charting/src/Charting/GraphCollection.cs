using System.Collections;
using System.Collections.Generic;

namespace Charting
{
    /// <summary>
    /// <para>Defines sampling collection type for a plot.</para>
    /// </summary>
    public class GraphCollection : IEnumerable<Graph>
    {
        /// <summary>
        /// Element names are fetched once per type load and shared by every instance.
        /// </summary>
        readonly static string RootElementName = App.Resources.StringTable.ҳ() as string;
        readonly static string ItemElementName = App.Resources.StringTable.GetTextAt964Len8() as string;

        private readonly List<Graph> items;
        /// <summary>
        /// Each new collection starts with a rate of 10.
        /// </summary>
        private float defaultRate = 10f;

        /// <summary>
        /// <para>Gets or sets the sampling method of the plot collection.</para>
        /// </summary>
        public ProcessingMode Sampling { get; set; }

        /// <summary>
        /// <para> Initializes a new instance of the <see cref="GraphCollection"/> class.
        /// </para>
        /// </summary>
        public GraphCollection()
            : this(new List<Graph>())
        {
        }

        /// <summary>
        /// Private so callers get a fresh list through the public constructor; the list is held by
        /// reference and never copied.
        /// </summary>
        private GraphCollection(List<Graph> items)
        {
            this.items = items;
            // New collections always start in asynchronous sampling mode.
            this.Sampling = ProcessingMode.Asynchronous;
        }

        /// <summary>
        /// <para>Returns an enumerator that iterates through the collection.</para>
        /// </summary>
        public IEnumerator<Graph> GetEnumerator()
        {
            // Returns the list's own enumerator, so changing the list during enumeration throws.
            return this.items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.items.GetEnumerator();
        }
    }
}
