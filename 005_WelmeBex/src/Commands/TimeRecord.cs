/*
 * Declares plain holders for session timing: a Window over job streams and a lap number,
 * sync-state fields, an empty options type, a batch of record footers, and an Index that maps list
 * values to Bucket objects.
 */
using System;
using System.Collections.Generic;
using Cursor;
using Interop;

namespace Commands
{
    public partial class Window
    {
        private readonly int lapNumber;

        public Window(IList<IJobStream> session, int lapNumber)
        {
            rows = session;
            this.lapNumber = lapNumber;
        }
    }

    public class SyncState
    {
        private string name;
        private int number;
        private DateTime start;
        private DateTime end;
        private int count;
        private int first;
        private int last;
        private bool flag;

        public SyncState()
        {
        }
    }

    public class Options2
    {
        public Options2()
        {
        }
    }

    public class Batch
    {
        private readonly List<RecordFooter> footers;

        internal Batch(List<RecordFooter> lapDetentSignals)
        {
            // Keeps the caller's list itself, not a copy, so later changes to that list show here.
            footers = lapDetentSignals;
        }
    }

    public partial class Index
    {
        public Index()
        {
            // The dictionary starts empty and compares keys with IListValue's default equality.
            cen = new Dictionary<IListValue, Bucket>();
        }
    }

    public partial class Bucket
    {
        private int count;
        private double min;
        private double max;

        public Bucket(IListValue sessionItem)
        {
            cer = sessionItem;
        }
    }
}
