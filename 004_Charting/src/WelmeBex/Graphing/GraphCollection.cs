/*
 * Keeps one GraphDataSource per GraphItem and feeds them live PID readings while collecting. Start
 * clears the enabled series and stamps a shared start time. HandleNewPidResponse routes each
 * reading to the series whose PID, unit and formatter name match, and creates a new item and
 * series when none does; Stop ends collection. Configuration changes are staged by Import and
 * applied only when SynchronizeConfiguration rebuilds every series from the GraphConfiguration.
 * Platform subclasses supply the concrete series through CreateNewGraphDataSource, and unit-system
 * changes relabel the Y axis of PID series.
 */
#region Using Directives


using System;
using System.Collections.Generic;
using WelmeBex.Core.Graphics;
using WelmeBex.OBD2.Logging;
using WelmeBex.OBD2.Parameters;
using WelmeBex.OBD2.Parameters.Base;
using WelmeBex.OBD2.Parameters.Responses;
using WelmeBex.OBD2.Units;
using WelmeBex.Resources;
using WelmeBex.Utilities;

#endregion

namespace WelmeBex.Graphing
{
    public abstract class GraphCollection
    {
        /// <summary>
        /// Without a unit system the collection starts in metric units.
        /// </summary>
        protected GraphCollection(GraphConfiguration graphConfiguration, IMainThreadService mainThreadService)
            : this(graphConfiguration, UnitSystem.Metric, mainThreadService)
        {
        }

        protected GraphCollection(GraphConfiguration graphConfiguration, UnitSystem unitSystem,
                                    IMainThreadService mainThreadService)
        {
            graphConfiguration_ = graphConfiguration;
            graphDatas_ = new Dictionary<GraphItem, GraphDataSource>();

            MainThreadService = mainThreadService;
            CollectionType = CollectionType.None;

            // MaxValue keeps any frame from passing the check in HandleNewPidResponse until Start
            // records a real frame number.
            pidFrameNumberWhenGraphingStarted = Int32.MaxValue;

            unitSystem_ = unitSystem;
            configurationOutOfSync = false;
            importedConfiguration = null;
        }

        /// <summary>
        /// One static label instance is shared by every series of every collection, so the
        /// OptionalDataUnit changes that GraphDataSource's TimeWindow and Smoothing setters make on
        /// it show for all of them.
        /// </summary>
        private static readonly PlotLabel XPlotLabel = new PlotLabel(I18N.GetString(ResourceKeys.Time));

        // Must be overridden by the platform specific code.
        protected abstract GraphDataSource CreateNewGraphDataSource();

        /// <summary>
        /// Exposes the live dictionary rather than a copy, so changes made by callers affect which
        /// series HandleNewPidResponse updates.
        /// </summary>
        public IDictionary<GraphItem, GraphDataSource> GraphDatas => graphDatas_;

        public PlotLabel XAxisLabel => XPlotLabel;

        public CollectionType CollectionType
        {
            get
            {
                return collectionType;
            }
            private set
            {
                // The event fires only on an actual change, so setting the same type twice raises
                // it once.
                if (collectionType != value)
                {
                    collectionType = value;
                    collectionTypeChanged_?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        public bool IsCollecting => CollectionType != CollectionType.None;

        /// <summary>
        /// True once any series exists, even one with no points; RefreshGraphData returns early
        /// when this is false.
        /// </summary>
        public bool ContainsData => graphDatas_.Count > 0;

        public UnitSystem UnitSystem
        {
            get
            {
                return unitSystem_;
            }

            set
            {
                if (unitSystem_ != value)
                {
                    unitSystem_ = value;

                    // Only PID items are relabelled; other items keep the label they got when
                    // added. Each assignment reruns GraphDataSource's label-driven axis scaling
                    // for RPM, fuel trims and percent.
                    foreach (var p in graphDatas_)
                    {
                        var loggableItem = p.Key.Item;
                        var graphData = p.Value;

                        if (loggableItem is PIDSupported pidSupported)
                        {
                            graphData.YPlotLabel = pidSupported.GetPlotLabel(unitSystem_);
                        }
                    }
                }
            }
        }

        public int NumberOfGraphs => graphConfiguration_.NumberOfGraphs;

        public GraphConfiguration Configuration => graphConfiguration_;

        public bool RequiresReplot { private get; set; } = false;

        /// <summary>
        /// Order matters: the type is set first, raising CollectionTypeChanged, then the frame
        /// number that HandleNewPidResponse compares against, then the unit system, which relabels
        /// PID series.
        /// </summary>
        public void Start(CollectionType collectionType, UnitSystem unitSystem, int currentPidFrameNumber)
        {
            CollectionType = collectionType;


            pidFrameNumberWhenGraphingStarted = currentPidFrameNumber;

            UnitSystem = unitSystem;

            foreach (var p in graphDatas_)
            {
                var item = p.Key;
                var graphData = p.Value;

                // Disabled series keep their previous points and time window.
                if (item.Enabled)
                {
                    // Set time window
                    graphData.TimeWindow = graphConfiguration_.TimeWindow;

                    // Clear out graph
                    lock (graphData.SyncLock)
                    {
                        // Cleared under the series lock, the same lock RefreshGraphData takes when
                        // changing scale and offset.
                        graphData.Clear();
                    }
                }
            }

            // Set start time
            setStartTime(DateTime.Now);
        }

        /// <summary>
        /// Leaves each series' points and StartTime in place; only the collection's own start time
        /// is cleared, so series added afterwards get no StartTime from AddGraph.
        /// </summary>
        public void Stop()
        {
            CollectionType = CollectionType.None;
            RequiresReplot = true;

            // Clear start time
            startTime = null;
        }

        /// <summary>
        /// Every series counts its time from the collection's start.
        /// </summary>
        private void setStartTime(DateTime time)
        {
            startTime = time;
            foreach (var graphData in graphDatas_.Values)
            {
                graphData.StartTime = time;
            }
        }

        private void EndStorage(GraphDataSource graphData)
        {
        }


        /// <summary>
        /// Pushes each item's current smoothing, scale and offset, plus the configuration's time
        /// window, to its series. Scale and offset are written under the series lock.
        /// </summary>
        public void RefreshGraphData()
        {
            if (!ContainsData)
            {
                return;
            }

            foreach (var p in graphDatas_)
            {
                var item = p.Key;
                var graphData = p.Value;

                graphData.TimeWindow = graphConfiguration_.TimeWindow;
                graphData.Smoothing = item.Smoothing;

                lock (graphData.SyncLock)
                {
                    graphData.YScaleFactor = item.YScaleFactor;
                    graphData.YOffset = item.YOffset;
                }
            }
        }

        void setGraphDataFromConfiguration()
        {
            // Rebuilds from scratch: all existing series are dropped and a new one is created per
            // configuration item. A configuration holding the same item twice makes Dictionary.Add
            // throw.
            graphDatas_.Clear();
            foreach (var item in graphConfiguration_)
            {
                var graphData = CreateNewGraphDataSource();
                AddGraph(item, graphData);
            }
        }

        private void AddGraph(GraphItem item, GraphDataSource graphData)
        {
            // The series is configured before the Y label is set again below. That second
            // assignment reruns GraphDataSource's label-driven scaling over the scaling copied
            // from the item, so an RPM series ends up fixed at 0 to 2000 whatever the item's
            // YAxisScaling holds.
            configureGraphDataSourceFromGraphItem(graphData, item);

            // Adding an item that is already a key throws, as Dictionary.Add does for duplicates.
            graphDatas_.Add(item, graphData);

            // English labels are used only while collecting in English units; otherwise PID items
            // get their metric label and other items their own label.
            if (CollectionType != CollectionType.None)
            {
                if (UnitSystem == UnitSystem.English && item.Item is PIDSupported pid)
                {
                    graphData.YPlotLabel = pid.GetPlotLabel(UnitSystem.English);
                }
                else
                {
                    graphData.YPlotLabel = item.Item is PIDSupported pid1
                        ? pid1.GetPlotLabel(UnitSystem.Metric)
                        : item.Item.GetPlotLabel();
                }
            }
            else
            {
                graphData.YPlotLabel = item.Item is PIDSupported pid2
                    ? pid2.GetPlotLabel(UnitSystem.Metric)
                    : item.Item.GetPlotLabel();
            }
            graphData.TimeWindow = graphConfiguration_.TimeWindow;
            // A series added while collecting counts from the same start as the others.
            if (startTime != null)
            {
                graphData.StartTime = startTime.Value;
            }
        }

        /// <summary>
        /// The X label is set first because the TimeWindow and Smoothing setters below change its
        /// units only when one is present.
        /// </summary>
        private void configureGraphDataSourceFromGraphItem(GraphDataSource graphData, GraphItem item)
        {
            graphData.XPlotLabel = XPlotLabel;
            if (CollectionType != CollectionType.None)
            {
                if (UnitSystem == UnitSystem.English && item.Item is PIDSupported pid)
                {
                    graphData.YPlotLabel = pid.GetPlotLabel(UnitSystem.English);
                }
                else
                {
                    graphData.YPlotLabel = item.Item is PIDSupported pid1
                            ? pid1.GetPlotLabel(UnitSystem.Metric)
                            : item.Item.GetPlotLabel();
                }
            }
            else
            {
                graphData.YPlotLabel = item.Item is PIDSupported pid2
                    ? pid2.GetPlotLabel(UnitSystem.Metric)
                    : item.Item.GetPlotLabel();
            }

            graphData.Color = item.PlotColor;

            graphData.YScaleFactor = item.YScaleFactor;

            graphData.YOffset = item.YOffset;

            // Copied after the Y label is set, so the item's own scaling replaces the defaults the
            // label setter chose.
            graphData.YAxisScaling.CopyFrom(item.YAxisScaling);

            graphData.TimeWindow = graphConfiguration_.TimeWindow;

            // Points outside the window are kept only when a window is set: 60 keeps them, 0 does
            // not.
            graphData.KeepPointsOutsideOfTimeWindow = graphConfiguration_.TimeWindow > 0.0;


            graphData.Smoothing = item.Smoothing;
        }

        /// <summary>
        /// Only stages the configuration; nothing changes until SynchronizeConfiguration runs, and
        /// a second Import before then replaces the first.
        /// </summary>
        public void Import(GraphConfiguration config)
        {
            importedConfiguration = config;
            configurationOutOfSync = true;
            RequiresReplot = true;
        }

        public bool ConfigurationOutOfSync
        {
            get
            {
                return configurationOutOfSync;
            }
        }

        public void SynchronizeConfiguration()
        {
            if (importedConfiguration != null && configurationOutOfSync)
            {
                // Written to the field, not the property, so no series is relabelled here; the
                // rebuild below then gives every PID series its metric label.
                unitSystem_ = UnitSystem.Metric;

                // Copies the staged items, time window and sampling into the existing
                // configuration object, so holders of Configuration see the change.
                graphConfiguration_.Import(importedConfiguration);
                setGraphDataFromConfiguration();
                configurationOutOfSync = false;
                importedConfiguration = null;
            }
        }

        public void HandleNewPidResponse(PIDResponse pidResponse)
        {
            bool isCollecting = IsCollecting;

            if (isCollecting)
            {
                var now = DateTime.Now;

                // Adds one to the frame number. If graphing started at frame 10, a response from
                // frame 10 gives 11 and is plotted, while one from frame 9 gives 10 and is
                // skipped.
                var currentPIDFrameNumber = pidResponse.PIDFrame.FrameNumber + 1;
                if (currentPIDFrameNumber > pidFrameNumberWhenGraphingStarted)
                {
                    foreach (var pid in pidResponse)
                    {
                        bool matchFound = false;

                        foreach (var p in graphDatas_)
                        {
                            var item = p.Key;
                            if (!(item.Item is PIDSupported pidItem))
                                continue;
                            // A match needs the same PID, unit and formatter name; non-PID items
                            // never match.
                            if (pidItem.PID != pid.PID || pidItem.Unit != pid.Unit ||
                                pidItem.Formatter.Name != pid.PIDFormat.Name)
                                continue;
                            // A disabled match still counts as found, so no duplicate item is
                            // created for it, but it gets no point.
                            matchFound = true;
                            if (!item.Enabled)
                                continue;
                            // The item turns the response into its CurrentValue, which is then
                            // stored at the single timestamp taken above for this response.
                            item.Item.ProcessPidValue(now, pidResponse.PIDFrame, pidResponse);
                            p.Value.Add(now, item.Item.CurrentValue);
                        }

                        if (!matchFound)
                        {
                            // The new item goes into graphDatas_ only, not into the
                            // GraphConfiguration. It gets the next generated color and the current
                            // unit system, and later readings in the same response can match it.
                            var item = new GraphItem(new PIDSupported(pid.PID, pid.Unit,
                                            pid.PIDFormat, unitSystem_), GraphAppearance.GenerateNextColor());
                            var graphData = CreateNewGraphDataSource();
                            AddGraph(item, graphData);

                            item.Item.ProcessPidValue(now, pidResponse.PIDFrame, pidResponse);

                            graphData.Add(now, item.Item.CurrentValue);
                        }
                    }
                }
            }
        }

        public event EventHandler CollectionTypeChanged
        {
            add
            {
                collectionTypeChanged_ += value;
            }
            remove
            {
                collectionTypeChanged_ -= value;
            }
        }

        protected readonly IMainThreadService MainThreadService;

        readonly GraphConfiguration graphConfiguration_;
        readonly Dictionary<GraphItem, GraphDataSource> graphDatas_;
        /// <summary>
        /// Frame number recorded by Start; responses from earlier frames are ignored.
        /// </summary>
        int pidFrameNumberWhenGraphingStarted;
        CollectionType collectionType;

        UnitSystem unitSystem_;
        /// <summary>
        /// Null when not collecting; Start sets it and hands it to every series and to series added
        /// later.
        /// </summary>
        DateTime? startTime = null;
        /// <summary>
        /// True from Import until SynchronizeConfiguration applies importedConfiguration and clears
        /// both.
        /// </summary>
        bool configurationOutOfSync;
        GraphConfiguration importedConfiguration;

        EventHandler? collectionTypeChanged_ = null;
    }
}
