/*
 * Base for one plotted series: it turns timestamped readings into x and y points and hands them to
 * the platform subclass's Add. Y is the reading scaled and offset; x is seconds since the
 * collection start or, when smoothing, a running count. GraphCollection configures it through
 * write-only properties. Setting the Y label also picks default axis scaling for percent, RPM and
 * fuel-trim labels, and the time-window and smoothing setters adjust the X label's unit.
 */
#region Using Directives

using System;
using WelmeBex.Core.Graphics;
using WelmeBex.OBD2.Utilities;
using WelmeBex.Resources;
using WelmeBex.Utilities;

#endregion

namespace WelmeBex.Graphing
{
    public abstract class GraphDataSource
    {
        protected GraphDataSource()
        {
            // Each series gets its own lock object and its own AxisScaling, which starts as
            // BuiltIn.
            SyncLock = new object();
            yAxisScaling = new AxisScaling();
        }

        protected GraphDataSource(PlotLabel xPlotLabel, PlotLabel yPlotLabel)
            : this()
        {
            XPlotLabel = xPlotLabel;
            YPlotLabel = yPlotLabel;
        }

        public object SyncLock { get; }

        public PlotLabel XPlotLabel
        {
            set
            {
                xPlotLabel = value;
            }
        }

        public virtual PlotLabel YPlotLabel
        {
            set
            {
                yPlotLabel = value;

                // A null label skips all the defaults below and leaves the scaling as it was.
                if (yPlotLabel != null)
                {
                    // An unset optional unit becomes None.
                    if (!yPlotLabel.OptionalDataUnit.HasValue)
                    {
                        yPlotLabel.OptionalDataUnit = OptionalDataUnits.None;
                    }

                    // Percent labels get a fixed 0 to 100 axis here; the RPM check that follows
                    // runs afterwards and can override it.
                    setYLabelOptionalUnitData();

                    if (yPlotLabel.Match(new PlotLabel(I18N.RPM)))
                    {
                        // Set maximum value to 2000 RPMs
                        yAxisScaling.AxisScalingType = AxisScalingType.CustomFixed;
                        yAxisScaling.Min = 0.0;
                        yAxisScaling.Max = 2000.0;
                    }
                    else if (yPlotLabel.Match(new PlotLabel(I18N.FUEL_TRIMS)))
                    {
                        yAxisScaling.AxisScalingType = AxisScalingType.CustomAuto;
                    }
                }
            }
        }

        public DateTime StartTime
        {
            set
            {
                startTime = value;
            }
        }

        public virtual Color Color
        {
            set
            {
                color = value;
            }
        }

        public float TimeWindow
        {
            set
            {
                timeWindow = value;

                // Only a zero window changes the X label, and only when the label has a desired
                // unit; its optional unit then becomes TimeStamp.
                if (timeWindow == 0.0f && xPlotLabel != null)
                {
                    xPlotLabel.OptionalDataUnit =
                                    xPlotLabel.DesiredDataUnit != OptionalDataUnits.None ?
                                        OptionalDataUnits.TimeStamp : xPlotLabel.OptionalDataUnit;
                }
            }
        }

        public bool KeepPointsOutsideOfTimeWindow
        {
            set
            {
                isKeepPointsOutsideOfTimeWindow = value;
            }
        }

        public abstract double LastX { get; }

        public abstract double XMax { get; }

        public abstract int Count { get; }

        public bool IsDone { get; }

        public double YScaleFactor
        {
            set
            {
                yScaleFactor = value;
            }
        }

        public double YOffset
        {
            set
            {
                yOffset = value;
            }
        }

        public AxisScaling YAxisScaling => yAxisScaling;

        public bool Smoothing
        {
            set
            {
                isSmoothingEnabled = value;

                // Turning smoothing on marks the X label as a count; turning it off does not
                // change the label back.
                if (isSmoothingEnabled && xPlotLabel != null)
                {
                    xPlotLabel.OptionalDataUnit = OptionalDataUnits.CountNumber;
                }
            }
        }

        public double BufferedDataPoint
        {
            set
            {
                bufferedDataPoint_ = value;
            }
        }

        private void setYLabelOptionalUnitData()
        {
            if (yPlotLabel == null)
            {
                return;
            }

            if (yPlotLabel.DesiredDataUnit == OptionalDataUnits.Percent)
            {
                yAxisScaling.AxisScalingType = AxisScalingType.CustomFixed;
                yAxisScaling.Min = 0.0;
                yAxisScaling.Max = 100.0;
            }
        }

        public abstract void Clear();

        public void Add(DateTime time, double dataPoint)
        {
            // Smoothed series plot against a counter that starts at 1 and rises by one per
            // reading, ignoring the time.
            if (isSmoothingEnabled)
            {
                dataCounter++;
                double x = dataCounter;
                // With a scale of 2 and an offset of 5, a reading of 10 becomes 25.
                double y = (dataPoint * yScaleFactor) + yOffset;

                Add(x, y);
            }
            else
            {
                // StartTime is the collection's start, which GraphCollection hands to every series.
                double x = ((TimeSpan)(time - startTime)).TotalSeconds;
                // Y is scaled and offset as in the smoothed branch; a reading taken 1.5 s after
                // StartTime plots at x = 1.5.
                double y = (dataPoint * yScaleFactor) + yOffset;

                Add(x, y);
            }
        }

        /// <summary>
        /// Subclasses store the finished point; x and y already include the scaling, the offset and
        /// the counter or time conversion.
        /// </summary>
        protected abstract void Add(double x, double y);

        DateTime? startTime;
        PlotLabel? xPlotLabel;
        PlotLabel? yPlotLabel;
        Color color;
        float timeWindow;
        bool isKeepPointsOutsideOfTimeWindow;
        double yScaleFactor;
        double yOffset;
        readonly AxisScaling yAxisScaling;
        bool isSmoothingEnabled;
        double bufferedDataPoint_;
        /// <summary>
        /// Counter used only by smoothing; no member of this class resets it.
        /// </summary>
        int dataCounter;
    }
}
