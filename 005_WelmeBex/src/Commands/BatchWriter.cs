/*
 * Holds the state for writing batches of record summaries: a read buffer of record lists, a set of
 * list values, an error-log sink and an SQLite connection, which Dispose releases.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SQLite;
using Interop;
using Telemetry;

namespace Commands
{
    public class BatchWriter : IDisposable
    {
        private readonly TroubleCodeEntry.ErrorLogSink errorLog;
        private List<RecordSummary> pendingRecords;
        private readonly ReadBuffer<List<RecordSummary>> recordBuffer;
        private readonly HashSet<IListValue> listValues;
        private const int DelayMilliseconds = 250;
        private Task flushTask;
        private const int RetryCount = 2;
        private volatile bool stopping;
        private bool started;
        private SQLiteConnection connection;

        public BatchWriter(TroubleCodeEntry.ErrorLogSink a)
        {
            this.recordBuffer = new ReadBuffer<List<RecordSummary>>();
            this.listValues = new HashSet<IListValue>();
            this.errorLog = a;
        }

        public void Dispose()
        {
            // Copies the field to a local so the null check and Dispose act on one reference; the
            // field is then cleared, so calling Dispose again does nothing.
            SQLiteConnection a = this.connection;
            if (a != null)
            {
                a.Dispose();
            }
            this.connection = null;
        }
    }
}
