/*
 * Builds a profile-driven adapter whose ProfileSet holds the tables returned by omd and ome. Each
 * table lists entries that bind a model element to rules producing bytes, and keeps its given
 * entries followed by those ywn derives from them. Rules yield bytes for a moment through
 * GetNextBytes: FixedRule holds constant bytes, while LinearRule and CurveRule hold a minimum,
 * maximum, period and repeat count, each type with one start time set at type initialization.
 * CharBufferEncoder is declared here as well and stores a terminator byte and a character list.
 */
namespace Adapters
{
    using System;
    using System.Collections.Generic;
    using App.Caching;
    using DtcTables;
    using Events;
    using Obd;

    internal partial class ProfileAdapter : StreamPipeline
    {
        private ProfileAdapter.ProfileState state;
        private readonly ProfileAdapter.ProfileSet profiles;
        private readonly ResponseBase response;
        private int primaryDelay;
        private int secondaryDelay;
        internal ProfileAdapter(EventSource source) : base(source)
        {
            this.state = new ProfileAdapter.ProfileState();
            // The set's tables come from omd then ome, in that order. The set is built once here
            // and, being readonly, is never replaced.
            this.profiles = new ProfileAdapter.ProfileSet(this.omd(), this.ome()) { aghg = (ModuleCommands.__n581637b3cb9954dd9fa18770)6, aghh = false };
            this.response = new ReadinessRequest();
            // Both delays start at 2000.
            this.primaryDelay = 2000;
            this.secondaryDelay = 2000;
        }
        /// <summary>
        /// Empty, so disposal releases nothing held by this class.
        /// </summary>
        public override void Dispose()
        {
        }
        private class ProfileState
        {
            private bool isActive;
        }
        private partial class ProfileSet
        {
            private bool cycleTables;
            private readonly ProfileAdapter.ProfileTable[] tables;
            public ProfileSet(params ProfileAdapter.ProfileTable[] tables)
            {
                this.tables = tables;
            }
        }
        private partial class ProfileTable
        {
            private readonly List<ProfileAdapter.ProfileEntry> derivedEntries;
            private readonly List<ProfileAdapter.ProfileEntry> entries;
            private EcuAddress address;
            private ProfileAdapter.ProfileCache[] caches;
            private Dictionary<byte, byte[]> extendedFrames;
            private byte[][] requestFrames;
            private byte[][] responseFrames;
            private byte[] requestBytes;
            private byte[] responseBytes;
            private byte[] filterBytes;
            private byte[] maskBytes;
            private string description;
            private SignalBinding[] signals;
            /// <summary>
            /// The list starts with the given entries in order, and the entries ywn derives follow
            /// them. With two given entries and one derived, the list holds three, with the derived
            /// one last. derivedEntries also keeps the derived ones in a separate list.
            /// </summary>
            public ProfileTable(params ProfileAdapter.ProfileEntry[] entries)
            {
                this.entries = new List<ProfileAdapter.ProfileEntry>(entries);
                this.derivedEntries = this.ywn(entries);
                this.entries.AddRange(this.derivedEntries);
            }
        }
        private class ProfileEntry
        {
            private readonly ProfileAdapter.ProfileRule[] rules;
            private readonly ModelElement element;
            public ProfileEntry(ModelElement element, params ProfileAdapter.ProfileRule[] rules)
            {
                this.element = element;
                this.rules = rules;
            }
        }
        private abstract class ProfileRule
        {
            /// <summary>
            /// Each subclass returns the bytes for the given moment, so output can vary with time.
            /// </summary>
            public abstract byte[] GetNextBytes(DateTime time);
            protected ProfileRule()
            {
            }
        }
        private class FixedRule : ProfileAdapter.ProfileRule
        {
            private readonly byte[] bytes;
            public FixedRule(params byte[] bytes)
            {
                this.bytes = bytes;
            }
        }
        private class LinearRule : ProfileAdapter.ProfileRule
        {
            private readonly double minimum;
            private readonly double maximum;
            private readonly double period;
            private readonly int repeatCount;
            public LinearRule(double minimum, double maximum, double period, int repeatCount)
            {
                this.minimum = minimum;
                this.maximum = maximum;
                this.period = period;
                this.repeatCount = repeatCount;
            }
            /// <summary>
            /// Static, so all LinearRule instances share one start time, set when the type is
            /// initialized; CurveRule keeps its own.
            /// </summary>
            private static readonly DateTime startTime = DateTime.Now;
        }
        private class CurveRule : ProfileAdapter.ProfileRule
        {
            private readonly double minimum;
            private readonly double maximum;
            private readonly double period;
            private readonly int repeatCount;
            public CurveRule(double minimum, double maximum, double period, int repeatCount)
            {
                this.minimum = minimum;
                this.maximum = maximum;
                this.period = period;
                this.repeatCount = repeatCount;
            }
            private static readonly DateTime startTime = DateTime.Now;
        }
        private class ProfileCache
        {
            private byte mode;
            private byte[] data;
        }
    }
}
namespace Communication
{
    public class CharBufferEncoder : IDeviceProbe
    {
        /// <summary>
        /// 48 is only the list's starting capacity, and the list can grow past it. QuestionMark is
        /// 63, the ASCII code of '?', and MaxLength is 16384.
        /// </summary>
        private const int Capacity = 48;
        private const byte QuestionMark = 63;
        private readonly byte terminator;
        private const int MaxLength = 16384;
        private bool isComplete;
        private bool hasMore;
        private readonly System.Collections.Generic.List<char> characters = new System.Collections.Generic.List<char>(CharBufferEncoder.Capacity);
        internal CharBufferEncoder(byte terminator)
        {
            this.terminator = terminator;
        }
    }
}
