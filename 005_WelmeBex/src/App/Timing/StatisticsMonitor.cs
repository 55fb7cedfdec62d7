/*
 * Sets up a DownloadSession from a job source, a trace recorder and an error log sink, and defines
 * ScaledValue, which keeps one double fixed at construction.
 */
using System;
using App.Resources;
using Commands;
using Modes;
using ReportModel;
using TroubleCodeEntry;

namespace App.Timing
{
    public partial class DownloadSession : IDriveState
    {
        private readonly TraceRecorder recorder;
        private bool isActive;
        private bool isCancelled;
        private int attempt;
        private RecordError lastError;
        private DisplayMode displayMode;
        private bool hasResult;
        private double currentValue;
        private double previousValue;
        private string currentPath;
        private int pollCount;

        internal DownloadSession(IJobSource adapter, TraceRecorder recorder, ErrorLogSink logger)
        {
            // Attempts are counted from one, so the first try is attempt 1, not 0.
            this.attempt = 1;
            // Each null check throws ArgumentNullException with text read through ResourceUnpacker
            // rather than a literal; the first null argument, in order adapter, recorder, logger,
            // decides which is thrown.
            this.Adapter = adapter ?? throw new ArgumentNullException((string)ResourceUnpacker.ReadTextAt4798Len16());
            this.recorder = recorder ?? throw new ArgumentNullException((string)ResourceUnpacker.ReadTextAt4100Len20());
            this.Logger = logger ?? throw new ArgumentNullException((string)ResourceUnpacker.ReadTextAt4652Len34());
        }

        private static readonly int DefaultLimit = 64;
    }

    internal class ScaledValue
    {
        private readonly double AFR;
        /// <summary>
        /// The constructor leaves this false.
        /// </summary>
        private bool isSet;

        internal ScaledValue(double value)
        {
            this.AFR = value;
        }
    }
}
