/*
 * Constructs a SynchronizedSession with its own new LockHandle plus a job source, a trip session
 * and an error log sink, throwing ArgumentNullException if any of the three is null.
 */
using System;
using App.Resources;
using Locking;
using ReportModel;
using TroubleCodeEntry;

namespace App.Timing
{
    public partial class SynchronizedSession : ICommandActions
    {
        private readonly ITripSession rangedMpgTracker;

        public SynchronizedSession(IJobSource adapter, ITripSession rangedMpgTracker, ErrorLogSink logger)
        {
            this.lockHandle = new LockHandle();
            this.Adapter = adapter ?? throw new ArgumentNullException((string)ResourceUnpacker.ReadTextAt4798Len16());
            // Uses the same resource text as the recorder check in DownloadSession, and the
            // adapter and logger checks match it too.
            this.rangedMpgTracker = rangedMpgTracker ?? throw new ArgumentNullException((string)ResourceUnpacker.ReadTextAt4100Len20());
            this.Logger = logger ?? throw new ArgumentNullException((string)ResourceUnpacker.ReadTextAt4652Len34());
        }
    }
}
