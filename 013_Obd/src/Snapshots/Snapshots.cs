/*
 * RecordHolder wraps one RecordDocument, and RecordDetail carries an id and a name. RecordSnapshot
 * reads a fixed set of RecordEnvelope values once, at construction, into readonly fields, and
 * indexes the envelope's entries by key.
 */
using System.Collections.Generic;
using App.Diagnostics;
using Channels;

namespace Snapshots
{
    internal class RecordHolder
    {
        private readonly RecordDocument m_document;

        internal RecordHolder(RecordDocument document)
        {
            m_document = document;
        }
    }

    internal partial class RecordDetail : IIdentified
    {
        private int m_id;
        private string m_name;
    }

    internal class RecordSnapshot
    {
        private readonly int m_number;
        private readonly byte[] m_data;
        private readonly double m_maximum;
        private readonly double m_minimum;
        private readonly bool m_isActive;
        private readonly int m_count;
        private readonly FaultCode m_code;
        private readonly Dictionary<long, string> m_entries;

        /// <summary>
        /// A null envelope throws NullReferenceException at the first property read.
        /// </summary>
        internal RecordSnapshot(RecordEnvelope envelope)
        {
            m_number = envelope.Number;
            m_data = envelope.Data;
            m_maximum = envelope.Maximum;
            m_minimum = envelope.Minimum;
            m_isActive = envelope.IsActive;
            m_code = envelope.Code;
            m_count = envelope.Count;
            // Null Entries leaves m_entries null rather than empty. Otherwise the dictionary is
            // pre-sized to the array length, and Add throws ArgumentException on a repeated Key.
            if (envelope.Entries != null)
            {
                m_entries = new Dictionary<long, string>(envelope.Entries.Length);
                foreach (RecordEntry entry in envelope.Entries)
                {
                    m_entries.Add(entry.Key, entry.Text);
                }
            }
        }
    }
}
