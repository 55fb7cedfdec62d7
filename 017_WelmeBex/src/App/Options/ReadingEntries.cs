/*
 * Holds a user's selected readings as entries that pair a list item with an enabled flag,
 * collected in an ordered list without duplicate PIDs. Lookups and duplicate checks go through
 * Matches, which recognises only PID items, so entries holding any other kind of item are never
 * found and never block an add. Each entry reads and writes itself as two child elements of an xml
 * node. GetPidCodes flattens the enabled entries into an array of distinct PIDs. CopyFrom fills
 * the list with clones, while AssignFrom shares the same entry objects as the source.
 */
using App.Text;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace App.Options
{
    /// <summary>
    /// A selected reading with its enabled state.
    /// </summary>
    public class ReadingEntry
    {
        private SelectionResults.IListItem item;
        private bool enabled;

        public ReadingEntry(SelectionResults.IListItem listItem)
        {
            // New entries start enabled.
            enabled = true;
            Item = listItem;
        }

        public SelectionResults.IListItem Item
        {
            get => item;
            set => item = value;
        }

        public string Module => Item.__n5d01e879bb6e41e3ced056ae();

        public bool Enabled
        {
            get => enabled;
            set => enabled = value;
        }

        public bool Matches(PidModel.EditablePid pid)
        {
            // Only PID items can match; any other kind of item returns false whatever the pid.
            return Item is SelectionResults.PidItem pidItem && pidItem.__nac099fb446c1fc257278798f().__nc09dd51e98f807bbf4e1608c(pid);
        }

        public virtual bool ReadXml(XmlNode node, CultureInfo culture)
        {
            SelectionResults.IListItem listItem = SelectionResults.IListItem.__n1ee526ad4086cd8c312cc788(node[(string)StringDecoder.ewp()], culture);
            // If no item can be rebuilt from the node, the entry stays unchanged and the caller
            // gets false.
            if (listItem == null)
            {
                return false;
            }
            Item = listItem;
            // The enabled element is optional; when it is missing the entry keeps its current
            // value. bool.Parse throws on any text other than true or false, ignoring case and
            // surrounding whitespace.
            if (node[(string)StringDecoder.DecodeText245()] != null)
            {
                enabled = bool.Parse(node[(string)StringDecoder.DecodeText245()].InnerText);
            }
            return true;
        }

        public void WriteXml(XmlWriter writer, CultureInfo culture)
        {
            writer.WriteStartElement((string)StringDecoder.ewp());
            SelectionResults.IListItem.__n8eca73d9d0767430a92af7ef(Item, writer, culture);
            writer.WriteEndElement();
            writer.WriteStartElement((string)StringDecoder.DecodeText245());
            // bool.ToString gives True or False whatever the culture, and bool.Parse in ReadXml
            // reads either back.
            writer.WriteString(enabled.ToString(culture));
            writer.WriteEndElement();
        }

        public ReadingEntry Clone()
        {
            // The new entry gets the result of the item's own cloning call instead of the same
            // reference, and it copies the enabled state.
            return new ReadingEntry(Item.__nfd9cd524a4e5db5044467708()) { Enabled = Enabled };
        }
    }

    /// <summary>
    /// Collection of selected readings.
    /// </summary>
    internal class ReadingEntries : IEnumerable<ReadingEntry>
    {
        protected List<ReadingEntry> entries;

        public ReadingEntries() : this(new List<ReadingEntry>())
        {
        }

        private ReadingEntries(List<ReadingEntry> list)
        {
            entries = list;
        }

        public void Add(ReadingEntry entry)
        {
            // An add is skipped when an entry already matches the item's PID. Items that are not
            // PID items never count as present, so they are always appended.
            if (!Contains(entry.Item))
            {
                entries.Add(entry);
            }
        }

        public void Remove(ReadingEntry entry)
        {
            if (entries.Contains(entry))
            {
                entries.Remove(entry);
            }
        }

        public void Clear()
        {
            entries.Clear();
        }

        public ReadingEntry Find(SelectionResults.IListItem listItem)
        {
            if (listItem is SelectionResults.PidItem pidItem)
            {
                return Find(pidItem.__nac099fb446c1fc257278798f());
            }
            return null;
        }

        /// <summary>
        /// A linear scan that returns the first matching entry, or null; FindEntry below does the
        /// same.
        /// </summary>
        public ReadingEntry Find(PidModel.EditablePid pid)
        {
            foreach (ReadingEntry entry in entries)
            {
                if (entry.Matches(pid))
                {
                    return entry;
                }
            }
            return null;
        }

        public bool Contains(SelectionResults.IListItem listItem)
        {
            return listItem is SelectionResults.PidItem pidItem && Contains(pidItem.__nac099fb446c1fc257278798f());
        }

        /// <summary>
        /// Virtual: Add goes through the item overload, which calls this, so an override also
        /// changes duplicate detection.
        /// </summary>
        public virtual bool Contains(PidModel.EditablePid pid)
        {
            return FindEntry(pid) != null;
        }

        public ReadingEntry FindEntry(PidModel.EditablePid pid)
        {
            foreach (ReadingEntry entry in entries)
            {
                if (entry.Matches(pid))
                {
                    return entry;
                }
            }
            return null;
        }

        public void CopyFrom(ReadingEntries other)
        {
            entries.Clear();
            // Each entry is cloned, so toggling Enabled on one list does not reach the other.
            foreach (ReadingEntry entry in other.entries)
            {
                entries.Add(entry.Clone());
            }
        }

        internal void AssignFrom(ReadingEntries other)
        {
            entries.Clear();
            // The same entry objects are shared, so a change to Enabled is seen through both
            // lists; this list object itself is kept.
            entries.AddRange(other.entries);
        }

        public PidModel.EditablePid[] GetPidCodes()
        {
            List<PidModel.EditablePid> pids = new List<PidModel.EditablePid>();
            foreach (ReadingEntry entry in entries)
            {
                // Disabled entries and entries without an item are skipped, and a null PID array
                // from an item adds nothing.
                if (entry.Item != null && entry.Enabled)
                {
                    PidModel.EditablePid[] itemPids = entry.Item.__n299bb1d2618a0d4dc288a475();
                    if (itemPids != null)
                    {
                        foreach (PidModel.EditablePid pid in itemPids)
                        {
                            // Duplicates across entries collapse and order follows first
                            // appearance: entries giving [A,B] and [B,C] produce [A,B,C].
                            if (!pids.Contains(pid))
                            {
                                pids.Add(pid);
                            }
                        }
                    }
                }
            }
            return pids.ToArray();
        }

        public IEnumerator<ReadingEntry> GetEnumerator()
        {
            return entries.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return entries.GetEnumerator();
        }
    }
}
