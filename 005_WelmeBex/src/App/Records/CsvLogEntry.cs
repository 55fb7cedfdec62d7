/*
 * SQLite-mapped record of one CSV log run in table CSVLogEntry, holding times, duration, upload
 * state, access flags and item and parent names.
 */
using System;
using SQLite;

namespace App.Records
{
    [SQLite.TableAttribute("CSVLogEntry")]
    public partial class CsvLogEntry
    {
        private int id;
        private DateTime startTime;
        private DateTime endTime;
        private double duration;
        private string fileName;
        private bool isUploaded;
        private App.Timing.FileAccessFlags accessFlags;
        private string parentName;
        private string itemName;
        public CsvLogEntry()
        {
            lockHandle = new LockHandle();
            // Both constructors start id at -1 and create a fresh lock handle.
            id = -1;
        }

        public CsvLogEntry(PidSource.IJobCursor cursor)
        {
            lockHandle = new LockHandle();
            id = -1;
            if (cursor == null)
            {
                // A null cursor throws here, before any name or time is set.
                throw new ArgumentNullException((string)App.Resources.ResourceUnpacker.ReadTextAt854Len14());
            }

            var model = cursor.GetModel();
            ItemName = model.GetName();
            if (model.GetParent() != null)
            {
                ParentName = model.GetParent().GetName();
            }

            // StartTime takes the local clock time and is assigned before CreateFileName runs.
            StartTime = DateTime.Now;
            FileName = CreateFileName();
        }
    }
}
