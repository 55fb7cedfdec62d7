/*
 * Declares SQLite-mapped entity classes whose table names come from SchemaNames.TableKind through
 * the EntityTable attribute. FileEntry compares by size, timestamps and normalized name, ignoring
 * case. The other classes mainly carry fields and text forms for display.
 */
namespace App.Data {
    using System;
    using App.StringDecoding;

    [EntityTable(SchemaNames.TableKind.Name67)]
    public partial class FileEntry {
        private int id;
        private int collectionId;
        private string name;
        private int kind;
        private long size;
        private long created;
        private long modified;

        public override string ToString() {
            return this.Name;
        }

        public override bool Equals(object obj) {
            if (ReferenceEquals(this, obj)) {
                return true;
            }

            var other = obj as FileEntry;
            if (ReferenceEquals(other, null)) {
                return false;
            }

            // Two entries match only when Size, Created and Modified are equal and their names,
            // each passed through NormalizeName, differ at most in case. For example, "A.TXT" and
            // "a.txt" with equal size and times compare equal.
            return this.Size == other.Size
                && this.Created == other.Created
                && this.Modified == other.Modified
                && string.Equals(this.NormalizeName(this.Name), this.NormalizeName(other.Name), StringComparison.OrdinalIgnoreCase);
        }

        public override int GetHashCode() {
            // The name is upper-cased with the invariant culture before NormalizeName, so names
            // differing only in case feed the same text into the formatted key. The hash comes
            // from HashUtil over that string combined with Size, Created and Modified.
            var normalized = this.Name.ToUpperInvariant();
            return be.HashUtil.ComputeHash(string.Format((string)StringDecoder.DecodeAt32706Len30(), this.Size, this.Created, this.Modified, this.NormalizeName(normalized)));
        }
    }

    [EntityTable(SchemaNames.TableKind.Name72)]
    public class Tag {
        private int id;
        private string name;
    }

    [EntityTable(SchemaNames.TableKind.Name73)]
    public class Counters {
        private int id;
        private int countA;
        private int countB;
        private int countC;
        private int countD;
        private string name;
    }

    [EntityTable(SchemaNames.TableKind.Name77)]
    public partial class StatusMessage {
        private int id;
        private int number;
        private string source;
        private string text;
        private int level;
        private EventCode code;
        private int count;

        public override string ToString() {
            // Text takes priority in the output. When Text is null, the name of the Code enum
            // value is used instead, alongside Id, Source, Level and Count.
            return string.Format(
                (string)StringDecoder.DecodeAt191726Len90(),
                this.Id,
                this.Source,
                this.Text ?? this.Code.ToString(),
                this.Level,
                this.Count);
        }
    }

    [EntityTable(SchemaNames.TableKind.Name78)]
    public partial class Label {
        private int id;
        private string text;

        public override string ToString() {
            return this.Text;
        }
    }

    [EntityTable(SchemaNames.TableKind.Name79)]
    public partial class Note {
        private int id;
        private string text;

        public override string ToString() {
            return this.Text;
        }
    }

    [EntityTable(SchemaNames.TableKind.Name80)]
    public partial class Title {
        private int id;
        private string text;

        public override string ToString() {
            return this.Text;
        }
    }
}
