/*
 * Records a snapshot of frame lists and single frames, together with a time, a source flag and an
 * optional key.
 */
using System;
using Obd;

namespace DtcTables
{
    internal partial class ReadoutRecord
    {
        private readonly DateTime timestamp;

        private PidListMap lists;

        private PidValueMap values;

        private readonly bool sourceOfDataIsObd;

        private readonly string key;

        internal ReadoutRecord(PidListMap lists, PidValueMap values, bool fromObd, string key = null)
            : this(Clock.abxp, lists, values, fromObd, key) { }

        internal ReadoutRecord(DateTime time, PidListMap lists, PidValueMap values, bool fromObd, string key = null)
        {
            timestamp = time;
            // The lists and values go through acfh and acfi rather than directly into the fields.
            // Either may be null, as ScanResult passes.
            acfh = lists;
            acfi = values;
            sourceOfDataIsObd = fromObd;
            this.key = key;
        }
    }
}
