/*
 * Outcome of one frame request: the counter plus either a report group on success or the exception
 * on failure. Each constructor leaves the other field null.
 */
using System;
using Records;

namespace Obd
{
    public class FrameResult
    {
        private readonly FrameCounter _Counter;
        private readonly ReportGroup _Report;
        private readonly Exception _Error;

        internal FrameResult(FrameCounter counter, ReportGroup report)
        {
            _Counter = counter;
            _Report = report;
        }

        internal FrameResult(FrameCounter counter, Exception error)
        {
            _Counter = counter;
            _Error = error;
        }
    }
}
