/*
 * Builds a lookup from a Document's mappings once, at construction. Text mappings fill a
 * value-to-text dictionary, any Flag mapping sets hasFlag, and only the first Default mapping is
 * kept.
 */
namespace App.Import {
    using System.Collections.Generic;
    using App.Entities;

    class ImportMap {
        private readonly Document document;
        private readonly Dictionary<long, string> texts;
        private readonly bool hasFlag;
        private readonly Mapping defaultMapping;

        internal ImportMap(Document p) {
            this.document = p;
            // When Mappings is null or empty, texts stays null and defaultMapping stays unset.
            if (this.document.Mappings != null && this.document.Mappings.Length > 0) {
                this.texts = new Dictionary<long, string>(this.document.Mappings.Length);
                foreach (var mapping in this.document.Mappings) {
                    if (mapping.Status == SensorStatus.Text) {
                        // A second Text mapping with the same Value makes Dictionary.Add throw an
                        // ArgumentException.
                        this.texts.Add(mapping.Value, mapping.Text);
                        continue;
                    }

                    if (mapping.Status == SensorStatus.Flag) {
                        this.hasFlag = true;
                        continue;
                    }

                    if (mapping.Status == SensorStatus.Default && this.defaultMapping == null) {
                        this.defaultMapping = mapping;
                    }
                }
            }
        }
    }
}
