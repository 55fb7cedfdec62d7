using System.Collections.Generic;

using WelmeBex.Resources.General;

namespace Obd
{
    public class DiagnosticSection
    {
        public DiagnosticSection(string title, List<AnnotationEntry> titleSegments, List<AnnotationEntry> valueSegments)
        {
            // A null or empty list becomes one entry marked not available, with no address and an
            // empty key, so at least one segment is always there.
            if (titleSegments == null || titleSegments.Count == 0)
                titleSegments = new List<AnnotationEntry>(1) { new AnnotationEntry(null, EmptyKey, Strings.NotAvailableText) };

            if (valueSegments == null || valueSegments.Count == 0)
                valueSegments = new List<AnnotationEntry>(1) { new AnnotationEntry(null, EmptyKey, Strings.NotAvailableText) };

            this.title          = title;
            this.titleSegments  = titleSegments;
            this.valueSegments  = valueSegments;
        }

        #region Fields
        private readonly string title;

        // Can't be null, must have at least one item in it.
        private readonly List<AnnotationEntry> titleSegments;

        // Can't be null, must have at least one item in it.
        private readonly List<AnnotationEntry> valueSegments;

        private static readonly string EmptyKey = string.Empty;
        #endregion
    }
}
