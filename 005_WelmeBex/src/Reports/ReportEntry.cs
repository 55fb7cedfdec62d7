/*
 * Wraps list values as report items: a section keeps the list value and passes its name to the
 * base item, and an entry also keeps the raw request behind that value.
 */
namespace Reports {
    public partial class ReportEntry : ReportSection {
        public ReportEntry(Interop.ListEntry entry) : base(entry) {
            SensorsRawRequest = entry.GetRequest();
        }
        /// <summary>
        /// Turns the raw request into a list value through the factory, then keeps the request
        /// itself too.
        /// </summary>
        public ReportEntry(Interop.RawRequest xml) : base(Interop.IListValue.GetFactory().Create(xml)) {
            SensorsRawRequest = xml;
        }
        static ReportEntry() {
            ReportTitle = (string)App.Resources.ResourceUnpacker.ReadTextAt13122Len32();
        }
    }
    public partial class ReportSection : ReportItem {
        /// <summary>
        /// A null value passes a null name to the base instead of throwing.
        /// </summary>
        public ReportSection(Interop.IListValue xml) : base(xml != null ? xml.GetName() : null) {
            Section = xml;
        }
        static ReportSection() {
            SectionTitle = (string)App.Resources.ResourceUnpacker.ReadTextAt9878Len30();
        }
    }
}
