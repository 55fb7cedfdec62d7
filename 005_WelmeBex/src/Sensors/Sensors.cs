using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Xml.Serialization;
using System.IO.Compression;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Xml.Schema;
using Reports;
using System.Diagnostics.CodeAnalysis;
using WelmeBex.Resources.General;

namespace Sensors
{
    /// <summary>Defines the different types of accelerometer and gyroscope data</summary>
    internal enum SensorChannel
    {
        /// <summary>
        /// Each string here is a resource key, and the display text is looked up by that key.
        /// Renaming a key without renaming the matching resource entry changes what is shown for
        /// the channel.
        /// </summary>
        [GeneralResourcefulDescription("AccelXText")]
        AccelX,
        [GeneralResourcefulDescription("AccelYText")]
        AccelY,
        [GeneralResourcefulDescription("AccelZText")]
        AccelZ,
        [GeneralResourcefulDescription("RotationRateXText")]
        RotationRateX,
        [GeneralResourcefulDescription("RotationRateYText")]
        RotationRateY,
        [GeneralResourcefulDescription("RotationRateZText")]
        RotationRateZ,
        [GeneralResourcefulDescription("RollText")]
        Roll,
        [GeneralResourcefulDescription("PitchText")]
        Pitch,
        [GeneralResourcefulDescription("YawText")]
        Yaw,
        [GeneralResourcefulDescription("MagnetometerXText")]
        MagnetometerX,
        [GeneralResourcefulDescription("MagnetometerYText")]
        MagnetometerY,
        [GeneralResourcefulDescription("MagnetometerZText")]
        MagnetometerZ,
        [GeneralResourcefulDescription("AccelWithGravityXText")]
        AccelWithGravityX,
        [GeneralResourcefulDescription("AccelWithGravityYText")]
        AccelWithGravityY,
        [GeneralResourcefulDescription("AccelWithGravityZText")]
        AccelWithGravityZ
    }
}

namespace Sensors
{
    public enum Corner
    {
        /// <summary>
        /// The values are fixed at 0 to 3 so that each corner can be used directly as an index into
        /// a four-element array. Reordering the members does not change these values.
        /// </summary>
        First = 0,
        Second = 1,
        Third = 2,
        Fourth = 3
    }
}
namespace Telemetry
{
    /// <summary>
    /// The underlying values are Low = 0, Medium = 1 and High = 2. Comparisons such as
    /// Priority.High &gt; Priority.Low depend on this declaration order.
    /// </summary>
    public enum Priority
    {
        Low,
        Medium,
        High
    }
}
namespace Telemetry
{
    /// <summary>Enumeration that specifies what triggers the logger to record a data frame</summary>
    public enum TriggerMode
    {
        // Trigger by GPS Fix
        [GeneralResourcefulDescription("TriggerOnGpsFrameText")]
        Gps,
        // Trigger by data frame
        [GeneralResourcefulDescription("TriggerOnPidFrameText")]
        PidFrame,
        // Trigger at a fixed sample rate
        [GeneralResourcefulDescription("TriggerAtFixedSampleTimeText")]
        SampleTime
    }
}
namespace Telemetry
{
    /// <summary>Defines the possible timer intervals</summary>
    public enum SampleInterval
    {
        // 50ms
        [Description("50 ms")]
        ST_50ms = 50,

        // 100ms
        [Description("100 ms")]
        ST_100ms = 100,

        // 200ms
        [Description("200 ms")]
        ST_200ms = 200,

        // 250ms
        [Description("250 ms")]
        ST_250ms = 250,
        // 500ms
        [Description("500 ms")]
        ST_500ms = 500,

        // 1s
        [Description("1 s")]
        ST_1000ms = 1000,

        // 2s
        [Description("2 s")]
        ST_2000ms = 2000,

        // 5s
        [Description("5 s")]
        ST_5000ms = 5000,

        // 10s
        [Description("10 s")]
        ST_10000ms = 10000,

        // 30s
        [Description("30 s")]
        ST_30000ms = 30000,

        // 60s
        [Description("60 s")]
        ST_60000ms = 60000
    }
}
namespace Telemetry
{
    /// <summary>
    /// Automatic = 0, so it is the default value of a ControlMode field that has not been assigned.
    /// </summary>
    public enum ControlMode
    {
        // Automatic
        [GeneralResourcefulDescription("AutomaticText")]
        Automatic,

        // Manual
        [GeneralResourcefulDescription("ManualText")]
        Manual
    }
}
namespace Telemetry
{
    /// <summary>Defines the interface all snippet builders must support</summary>
    public interface ILogBuffer
    {
        /// <param name="item">The data snippet to contribute data to</param>
        void Add(Reports.ReportItem item);

        /// <param name="item">The data snippet to contribute data to</param>
        void Remove(Reports.ReportItem item);


        /// <summary>Determines whether the specified snippet is a valid snippet to build data snippets for</summary>
        /// 
        /// <param name="item">The data snippet to contribute data to</param>
        /// <returns>true if this snippet builder can update data for the specified snippet type, false otherwise</returns>
        bool Contains(Reports.ReportItem item);

        /// <summary>Clears the data snippet</summary>
        void Clear();
    }
}

namespace Telemetry
{
    public interface IItemSource
    {
        /// <summary>Gets all data snippets</summary>
        IEnumerable<Reports.ReportItem> Items
        {
            get;
        }
    }
}

namespace Telemetry
{
    public interface IStatusProvider
    {
        /// <summary>
        /// Status exposes the current output options through a read-only property.
        /// </summary>
        App.Records.OutputOptions Status { get; }
    }
}

namespace Telemetry
{
    public interface IReportWriter
    {
        /// <summary>
        /// IsReady is read-only, so callers can check readiness but cannot set it through this
        /// interface.
        /// </summary>
        bool IsReady
        {
            get;
        }


        /// <summary>Initializes the data logger and associated resources</summary>
        /// 
        /// <param name="recording">true to initialize to recording state, false otherwise</param>
        /// <returns>A task that completes when the initialization completes</returns>
        Task InitializeAsync(bool recording);

        /// <summary>Handles the specified exception</summary>
        /// 
        /// <param name="exception">The exception to handle</param>
        void OnError(Exception exception);

        ///<summary>Adds the specified logging entry</summary>
        ///<param name="entry">The entry</param>
        void Append(Telemetry.CsvRecord entry);

        ///<summary>Gets all logging entries</summary>
        IList<Telemetry.CsvRecord> GetEntries();

        /// <summary>
        /// Every parameter is optional. With no arguments, fileName and all collections are null,
        /// and compress is true.
        /// </summary>
        string BuildReport(string fileName = null, bool compress = true, IEnumerable<App.Data.OrderRecord> orders = null, Dictionary<string, string> values = null, IEnumerable<App.Data.ProductRecord> products = null, IEnumerable<App.Data.AccountRecord> accounts = null);
    }
}

namespace Telemetry
{
    public interface IMeasurementInfo
    {
        string Name
        {
            get;
        }

        float Value
        {
            get;
        }

        string Unit
        {
            get;
        }
    }
}

namespace Telemetry
{
    public interface ITriggerSettings
    {
        /// <summary>Determines whether data logging is enabled</summary>
        bool IsEnabled
        {
            get;
        }

        /// <summary>Determines what triggers data logging</summary>
        TriggerMode Trigger
        {
            get;
        }

        ControlMode Mode
        {
            get;
        }

        /// <summary>
        /// This is a plain int, not SampleInterval. A SampleInterval value converted to int gives
        /// the period in milliseconds, for example ST_250ms gives 250.
        /// </summary>
        int Interval
        {
            get;
        }

        string Label
        {
            get;
        }

        bool IsActive
        {
            get;
        }
    }
}

namespace Modes
{
    /// <summary>
    /// The members are numbered 0 to 4 in declaration order. Inserting a member in the middle
    /// shifts the numbers of every member after it, which matters for any stored or serialized
    /// values.
    /// </summary>
    public enum DisplayMode
    {
        Idle,

        Ready,

        Running,

        Paused,

        Stopped
    }
}

namespace Commands
{
    [Flags]
    public enum Options
    {
        Primary,
        Secondary
    }
}
namespace Commands
{
    public enum Polarity
    {
        Negative,

        Positive
    }
}

namespace Commands
{
    public interface IDeviceState
    {
        SyncState Primary
        {
            get;
        }

        Batch Secondary
        {
            get;
        }
    }
}

namespace Commands
{
    public interface IDeviceInfo
    {
        string Vendor
        {
            get;
        }

        string Model
        {
            get;
        }

        string Serial
        {
            get;
        }
        string Version
        {
            get;
        }
    }
}

namespace Commands
{
    public enum ResultKind
    {
        Default
    }
}
namespace App.Geo
{
    /// <summary>Defines the interface for a GPS data-source</summary>
    public interface IDataReader
    {
        /// <summary>
        /// This event delivers new readings, in addition to the reading returned by ReadAsync.
        /// </summary>
        event EventHandler<GeoPointEventArgs> Sampled;

        /// <summary>Asynchronously refreshes data from the GPS data-source</summary>
        Task<GeoPoint> ReadAsync(TimeSpan? timeout = null);
    }
}


namespace EnergyMonitoring
{
    public interface IRecorderControl
    {
        bool IsRunning { get; }

        bool IsPaused { get; }

        void SetRecording(bool enabled);

        /// <summary>
        /// StateChanged passes an EnergyReading as its argument. Subscribers receive the reading
        /// itself, not a separate state flag.
        /// </summary>
        event EventHandler<EnergyReading> StateChanged;
    }
}

namespace Reporting
{
    public interface IFirmwareInfo
    {
        string GetFirmwareName();

        string GetBuildId();
    }
}
namespace App.Sampling
{
    /// <summary>
    /// A calibrator is also an App.Timing.IEventSource, so any member that interface declares must
    /// be implemented as well.
    /// </summary>
    public interface ICalibrator : App.Timing.IEventSource
    {
        void SetEnabled(bool enabled);

        /// <summary>
        /// Scale and Offset each take and return a double. The interface defines them as separate
        /// steps, so the order in which a caller applies them affects the result.
        /// </summary>
        double Scale(double value);

        double Offset(double value);

        event EventHandler<SampleEventArgs> Calibrated;
    }
}
namespace Notifications
{
    public interface IStatusNotifier
    {
        void SetEnabled(bool enabled);

        /// <summary>
        /// SetEnabled takes a single bool that switches notification on or off. Changed2 delivers a
        /// TimedReading as its argument.
        /// </summary>
        event EventHandler<TimedReading> Changed2;
    }
}
namespace Commands
{
    /// <summary>
    /// The numbers follow declaration order, from Idle = 0 to Failed = 6. Code that compares phases
    /// relies on this order, so new phases should be added with that in mind.
    /// </summary>
    public enum Phase
    {
        Idle,

        Starting,

        Active,

        Holding,

        Finishing,

        Complete,

        Failed
    }
}

namespace Commands
{
    /// <summary>
    /// The levels rise from Low = 0 to Max = 4. Max is the last member, so it also has the largest
    /// value.
    /// </summary>
    public enum Level
    {
        Low,

        Mid,

        High,

        Higher,

        Max
    }
}

namespace Commands
{
    public interface IPhaseHandler
    {
        /// <summary>
        /// The same Phase and Level pair is passed to Reset. The state argument is typed as object,
        /// so any value, including null, can be passed through.
        /// </summary>
        void Apply(Phase phase, Level level, object state);

        void Reset(Phase phase, Level level);
    }
}



namespace App.Timing

{
    public partial class Preset : Modes.ProgressEventArgs
    {
        /// <summary>
        /// Only startMode, interval and enabled go to the base constructor. The other four values
        /// are stored here as given, with no checks, so null name or section values are kept as
        /// null.
        /// </summary>
        public Preset(bool prompt, Modes.DisplayMode startMode, Modes.DisplayMode endMode, int interval, bool enabled, string name, ReportModel.Section section) : base(startMode, interval, enabled)
        {
            // These assignments run after the base constructor has finished, so the base state is
            // already set when they happen.
            Prompt = prompt;
            EndMode = endMode;
            Name = name;
            Section = section;
        }
    }
}
