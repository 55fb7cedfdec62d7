/*
 * Wraps a ZedGraph control in a Windows Forms user control that stacks a chosen number of graph
 * panes with no gap between them, and pairs each pane with a GraphPaneHelper. All the helpers
 * share one GraphSettings object, and settings changes, zooming and resizing each lead back to
 * SetGrid, SetRanges or DoPlot. Data goes in through PlotData, which runs DoPlotData via
 * ThreadHelper.SyncExecute. Exceptions from plotting and from the event handlers go to the
 * IErrorDisplay given to Initialize, so Initialize has to be called before any of them can occur.
 * BeginUpdate and EndUpdate bracket a batch of changes, and EndUpdate draws once at the end.
 */
namespace WelmeBex.Interfaces.Plotting
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	using ZedGraph;

	using WelmeBex.Common;
	using WelmeBex.Utilities;


	public partial class Plotter : UserControl
	{
		private readonly object syncObject = new object();

		/// <summary>
		/// Holds the series given for plotting; Clear empties it.
		/// </summary>
		private readonly List<GraphData> graphData = new List<GraphData>();
		/// <summary>
		/// Filled in PaneList order by the constructor, so index n here is the helper for pane n;
		/// the cursor getters depend on this.
		/// </summary>
		private readonly List<GraphPaneHelper> paneHelper = new List<GraphPaneHelper>();
		private readonly RefreshLimiter refreshLimiter = new RefreshLimiter(100);
		
		/// <summary>
		/// Text added through AddText is kept here as well as in its pane's GraphObjList.
		/// </summary>
		private readonly List<TextObj> userTextObjects = new List<TextObj>();

		private IErrorDisplay errorDisplay;
		/// <summary>
		/// Set by BeginUpdate and cleared by EndUpdate.
		/// </summary>
		private bool suspendPlot;

		private float top;
		private float left;
		private bool plotPending;
		private bool zoomToolEnabled;
		private bool panToolEnabled;
		/// <summary>
		/// The same instance is handed to every GraphPaneHelper, so one settings object drives all
		/// panes.
		/// </summary>
		private readonly GraphSettings graphSettings = new GraphSettings();
		private double xAxisScaleMax = 10;

		public Plotter() : this(1) { }

		/// <summary>
		/// A count below 1 throws before any control is created.
		/// </summary>
		public Plotter(int numberOfGraphPanes)
		{
			if (numberOfGraphPanes < 1)
				throw new ArgumentException("numberOfGraphPanes");

			this.InitializeComponent();

			// SetLayout needs a Graphics to measure with; it is disposed as soon as the layout is
			// set.
			using (var g = this.CreateGraphics())
			{
				this.zedGraph.MasterPane.SetLayout(g, PaneLayout.ExplicitCol12);
			}

			this.zedGraph.MasterPane.InnerPaneGap = 0f;

			// Clearing first means the loop below leaves exactly numberOfGraphPanes panes,
			// whatever the control started with.
			this.zedGraph.MasterPane.PaneList.Clear();

			while (this.zedGraph.MasterPane.PaneList.Count < numberOfGraphPanes)
				this.zedGraph.MasterPane.Add(new GraphPane());

			int i = 0;

			foreach (GraphPane graphPane in this.zedGraph.MasterPane.PaneList)
			{
				graphPane.Border.IsVisible = false;
				graphPane.Chart.Fill = new Fill(Color.White);
				graphPane.Title.IsVisible = false;
				graphPane.YAxis.Title.IsVisible = false;
				graphPane.Margin.Bottom = 2;
				// Only panes after the first get a top margin, so the first pane sits flush at the
				// top and the others are spaced 5 apart.
				if (i > 0)
					graphPane.Margin.Top = 5;
				graphPane.XAxis.Scale.FontSpec.Size = 12;
				graphPane.XAxis.Title.Gap = 0f;

				graphPane.Fill = new Fill(Color.WhiteSmoke);
				graphPane.Legend.Border.InflateFactor = 2.5f;
				graphPane.IsFontsScaled = false;
				// Turning off auto min and max means the x range comes only from code, not from
				// the data.
				graphPane.XAxis.Scale.MinAuto = false;
				graphPane.XAxis.Scale.MaxAuto = false;

				graphPane.IsAlignGrids = true;

				// Helpers are added in the same order as the panes, which keeps the index pairing
				// the cursor getters rely on.
				this.paneHelper.Add(new GraphPaneHelper(this.zedGraph, this.graphSettings, graphPane));
				i++;
			}

			// These go through the property setters so the ZedGraph zoom and pan flags are set
			// too.
			this.ZoomToolEnabled = false;

			this.PanToolEnabled = false;

			// Mouse pan only on left mouse button
			this.zedGraph.PanButtons = MouseButtons.Left;
			this.zedGraph.PanModifierKeys = Keys.None;

			// Mouse zoom only on left mouse button
			this.zedGraph.ZoomButtons = MouseButtons.Left;
			this.zedGraph.ZoomModifierKeys = Keys.None;

			this.graphSettings.SettingsChanged += this.graphSettings_SettingsChanged;

			// Disable context menu popup
			this.zedGraph.IsShowContextMenu = false;

			this.zedGraph.MouseClick += this.zedGraph_MouseClicked;
			// MouseMove is routed to the same handler, so it runs on moves as well as clicks.
			this.zedGraph.MouseMove += this.zedGraph_MouseClicked;
			this.zedGraph.ZoomEvent += this.zedGraph_ZoomEvent;

			this.SetGrid();
		}

		public bool ZoomToolEnabled
		{
			get { return this.zoomToolEnabled; }
			set
			{
				this.zoomToolEnabled = value;

				// The one flag drives vertical, horizontal and general zoom together.
				this.zedGraph.IsEnableVZoom = this.zoomToolEnabled;
				this.zedGraph.IsEnableHZoom = this.zoomToolEnabled;
				this.zedGraph.IsEnableZoom = this.zoomToolEnabled;
			}
		}

		public bool PanToolEnabled
		{
			get { return this.panToolEnabled; }
			set
			{
				this.panToolEnabled = value;

				this.zedGraph.IsEnableHPan = this.panToolEnabled;
				this.zedGraph.IsEnableVPan = this.panToolEnabled;
				// X axes are synchronized only while panning is on and GraphSettings.AlignXAxes is
				// true at the time this setter runs.
				this.zedGraph.IsSynchronizeXAxes = this.panToolEnabled && this.graphSettings.AlignXAxes;
			}
		}

		public override Color BackColor
		{
			get { return base.BackColor; }
			set { base.BackColor = value; }
		}

		public GraphSettings GraphSettings
		{
			get { return this.graphSettings; }
		}

		public double XAxisScaleMax
		{
			get { return this.xAxisScaleMax; }
			set { this.xAxisScaleMax = value; }
		}

		public int NumberOfGraphPanes
		{
			get { return this.zedGraph.MasterPane.PaneList.Count; }
		}

		/// <summary>
		/// graphPane indexes PaneList directly; the object is recorded so Clear can forget it.
		/// </summary>
		public void AddText(TextObj textObject, int graphPane)
		{
			this.userTextObjects.Add(textObject);
			this.zedGraph.MasterPane.PaneList[graphPane].GraphObjList.Add(textObject);
		}

		/// <summary>
		/// The cursor curve's Tag is cast to GraphData; selectedGraphData is null when the left
		/// cursor has no curve.
		/// </summary>
		public int GetLeftCursorIndex(int graphPane, out GraphData selectedGraphData)
		{
			if (graphPane < 0 || graphPane >= this.paneHelper.Count)
				throw new ArgumentException("Invalid graphPane - GetLeftCursorIndex()");

			CurveItem cursorCurve = this.paneHelper[graphPane].LeftCursor.CursorCurveItem;

			selectedGraphData = cursorCurve == null ? null : (GraphData)cursorCurve.Tag;

			return this.paneHelper[graphPane].LeftCursor.CursorIndex;
		}

		/// <summary>
		/// Mirrors GetLeftCursorIndex for the right cursor.
		/// </summary>
		public int GetRightCursorIndex(int graphPane, out GraphData selectedGraphData)
		{
			if (graphPane < 0 || graphPane >= this.paneHelper.Count)
				throw new ArgumentException("Invalid graphPane - GetRightCursorIndex()");

			CurveItem cursorCurve = this.paneHelper[graphPane].RightCursor.CursorCurveItem;

			selectedGraphData = cursorCurve == null ? null : (GraphData)cursorCurve.Tag;

			return this.paneHelper[graphPane].RightCursor.CursorIndex;
		}

		public void RestoreView()
		{
			this.SetGrid();
		}

		/// <summary>
		/// Clear does not call DoPlot, so the emptied chart appears only after RefreshPlot or
		/// EndUpdate. Every pane is emptied and keeps one hidden Y and Y2 axis, which ZedGraph
		/// needs to draw.
		/// </summary>
		public void Clear()
		{
			this.graphData.Clear();

			foreach (GraphPane graphPane in this.zedGraph.MasterPane.PaneList)
			{
				graphPane.CurveList.Clear();
				graphPane.GraphObjList.Clear();

				graphPane.YAxisList.Clear();
				graphPane.Y2AxisList.Clear();
				graphPane.YAxisList.Add(string.Empty);
				graphPane.Y2AxisList.Add(string.Empty);
				graphPane.YAxis.IsVisible = false;
				graphPane.YAxis.Title.IsVisible = false;
				graphPane.Y2Axis.IsVisible = false;
			}

			this.userTextObjects.Clear();
		}

		/// <summary>
		/// Exceptions from DoPlotData are passed to HandleException instead of reaching the caller.
		/// </summary>
		public void PlotData(GraphData graphData, int graphPaneNumber)
		{
			ThreadHelper.SyncExecute(this, new MethodInvoker(() =>
			{
				try
				{
					this.DoPlotData(graphData, graphPaneNumber);
				}
				catch (Exception ex)
				{
					this.HandleException(ex);
				}
			}));
		}

		/// <summary>
		/// Unlike PlotData, this neither goes through ThreadHelper nor catches exceptions.
		/// </summary>
		public void RefreshPlot()
		{
			this.DoPlot();
		}

		public void Initialize(IErrorDisplay errorDisplay)
		{
			this.errorDisplay = errorDisplay;
		}

		private void HandleException(Exception e)
		{
			this.errorDisplay.DisplayError(e);
		}

		public void BeginUpdate()
		{
			this.suspendPlot = true;
		}

		/// <summary>
		/// Clears the flag before drawing, so the changes made since BeginUpdate appear in a single
		/// DoPlot.
		/// </summary>
		public void EndUpdate()
		{
			this.suspendPlot = false;
			this.DoPlot();
		}

		/// <summary>
		/// Each handler catches its own exceptions and passes them to the error display rather than
		/// letting them escape the event.
		/// </summary>
		private void graphSettings_SettingsChanged(object sender, EventArgs e)
		{
			try
			{
				this.SetGrid();
			}
			catch (Exception ex)
			{
				this.HandleException(ex);
			}
		}

		private void zedGraph_ZoomEvent(ZedGraphControl sender, ZoomState oldState, ZoomState newState)
		{
			try
			{
				this.SetRanges();
			}
			catch (Exception ex)
			{
				this.HandleException(ex);
			}
		}

		/// <summary>
		/// Redraws on resize only when DisplayDataValues is set.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			try
			{
				base.OnResize(e);

				if (this.graphSettings.DisplayDataValues)
					this.DoPlot();
			}
			catch (Exception ex)
			{
				this.HandleException(ex);
			}
		}

		/// <summary>
		/// Applies the settings to every pane, drops any zoom and draws again.
		/// </summary>
		private void SetGrid()
		{
			foreach (GraphPaneHelper helper in this.paneHelper)
			{
				helper.GraphPane.ZoomStack.Clear();
				helper.ApplySettings();
			}
			this.zedGraph.IsSynchronizeXAxes = this.panToolEnabled && this.graphSettings.AlignXAxes;
			this.DoPlot();
		}

		/// <summary>
		/// After a zoom: with AlignXAxes every pane takes the X range of the pane zoomed last,
		/// then the value texts and cursors are placed on the new scales.
		/// </summary>
		private void SetRanges()
		{
			if (this.graphSettings.AlignXAxes)
			{
				GraphPaneHelper zoomed = this.paneHelper[0];
				foreach (GraphPaneHelper helper in this.paneHelper)
				{
					if (helper.GraphPane.ZoomStack.Count > zoomed.GraphPane.ZoomStack.Count)
						zoomed = helper;
				}
				foreach (GraphPaneHelper helper in this.paneHelper)
				{
					helper.GraphPane.XAxis.Scale.Min = zoomed.GraphPane.XAxis.Scale.Min;
					helper.GraphPane.XAxis.Scale.Max = zoomed.GraphPane.XAxis.Scale.Max;
				}
			}
			this.zedGraph.AxisChange();
			foreach (GraphPaneHelper helper in this.paneHelper)
				helper.PlaceObjects();
			this.zedGraph.Invalidate();
		}

		/// <summary>
		/// Draws every pane: curves on their axes, the X range, the value texts and cursors. The
		/// X range is the data's span with AutoScaleXAxis, else a window of XAxisScaleMax seconds
		/// ending at the newest sample; with AlignXAxes all panes share it. The sample lists are
		/// locked while they are read, since the collecting thread adds to them.
		/// </summary>
		private void DoPlot()
		{
			if (this.suspendPlot)
			{
				this.plotPending = true;
				return;
			}
			this.plotPending = false;

			List<object> locks = new List<object>();
			try
			{
				lock (this.syncObject)
				{
					foreach (GraphData data in this.graphData)
					{
						System.Threading.Monitor.Enter(data.SyncLock);
						locks.Add(data.SyncLock);
					}
				}

				double allMin = double.MaxValue, allMax = 0;
				double[] min = new double[this.paneHelper.Count], max = new double[this.paneHelper.Count];
				for (int i = 0; i < this.paneHelper.Count; i++)
				{
					this.paneHelper[i].Plot();
					GetDataRange(this.paneHelper[i].GraphPane, out min[i], out max[i]);
					allMin = Math.Min(allMin, min[i]);
					allMax = Math.Max(allMax, max[i]);
				}
				for (int i = 0; i < this.paneHelper.Count; i++)
				{
					if (this.graphSettings.AlignXAxes)
						this.SetXRange(this.paneHelper[i], allMin, allMax);
					else
						this.SetXRange(this.paneHelper[i], min[i], max[i]);
				}

				// The panes stand in one full-width column and the charts are laid out anew each
				// time; AlignCharts then fixes their edges.
				using (Graphics g = this.zedGraph.CreateGraphics())
					this.zedGraph.MasterPane.SetLayout(g, PaneLayout.SingleColumn);
				foreach (GraphPane graphPane in this.zedGraph.MasterPane.PaneList)
					graphPane.Chart.IsRectAuto = true;
				this.zedGraph.AxisChange();
				if (this.graphSettings.AlignYAxes)
					this.AlignCharts();
				foreach (GraphPaneHelper helper in this.paneHelper)
					helper.PlaceObjects();
				this.zedGraph.Refresh();
			}
			finally
			{
				foreach (object syncLock in locks)
					System.Threading.Monitor.Exit(syncLock);
			}
		}

		/// <summary>
		/// The span of the pane's series, each within its own time window; an empty pane gives a
		/// minimum above its maximum.
		/// </summary>
		private static void GetDataRange(GraphPane graphPane, out double min, out double max)
		{
			min = double.MaxValue;
			max = 0;
			foreach (CurveItem curve in graphPane.CurveList)
			{
				GraphData data = (GraphData)curve.Tag;
				if (data.Count == 0)
					continue;
				min = Math.Min(min, data.XMin);
				max = Math.Max(max, data.XMax);
			}
		}

		private void SetXRange(GraphPaneHelper helper, double min, double max)
		{
			if (!this.graphSettings.AutoScaleXAxis || min > max)
			{
				min = Math.Max(0, max - this.xAxisScaleMax);
				max = min + this.xAxisScaleMax;
			}
			helper.SetXRange(min, max);
		}

		/// <summary>
		/// Gives every chart the same left and right edges, so the Y axes of stacked panes line
		/// up.
		/// </summary>
		private void AlignCharts()
		{
			float left = 0, right = float.MaxValue;
			foreach (GraphPane graphPane in this.zedGraph.MasterPane.PaneList)
			{
				left = Math.Max(left, graphPane.Chart.Rect.Left);
				right = Math.Min(right, graphPane.Chart.Rect.Right);
			}
			foreach (GraphPane graphPane in this.zedGraph.MasterPane.PaneList)
			{
				RectangleF rect = graphPane.Chart.Rect;
				graphPane.Chart.Rect = new RectangleF(left, rect.Top, right - left, rect.Height);
			}
		}

		/// <summary>
		/// A series new to the plotter becomes a curve of the given pane, drawn from the same
		/// point list the series fills. Samples arriving faster than the refresh limit are drawn
		/// with a later one.
		/// </summary>
		private void DoPlotData(GraphData data, int graphPaneNumber)
		{
			lock (this.syncObject)
			{
				if (!this.graphData.Contains(data))
				{
					this.graphData.Add(data);
					GraphPane graphPane = this.zedGraph.MasterPane.PaneList[graphPaneNumber];
					LineItem curve = graphPane.AddCurve(string.Empty, data.Points, data.Color, SymbolType.None);
					curve.Tag = data;
					if (data.XPlotLabel != null)
						graphPane.XAxis.Title.Text = data.XPlotLabel.Label;
				}
			}
			if (this.refreshLimiter.ShouldRefresh || this.plotPending)
				this.DoPlot();
		}

		/// <summary>
		/// With the zoom and pan tools off, pressing or dragging the left button moves the left
		/// cursor and the right button the right cursor, in the pane under the mouse.
		/// </summary>
		private void zedGraph_MouseClicked(object sender, MouseEventArgs e)
		{
			try
			{
				if (this.zoomToolEnabled || this.panToolEnabled || (e.Button != MouseButtons.Left && e.Button != MouseButtons.Right))
					return;
				GraphPane graphPane = this.zedGraph.MasterPane.FindChartRect(e.Location);
				if (graphPane == null)
					return;
				GraphPaneHelper helper = this.paneHelper[this.zedGraph.MasterPane.PaneList.IndexOf(graphPane)];
				helper.MoveCursor(e.Button == MouseButtons.Left ? helper.LeftCursor : helper.RightCursor, e.Location);
			}
			catch (Exception ex)
			{
				this.HandleException(ex);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private IContainer components = null;
		private ZedGraphControl zedGraph;

		private void InitializeComponent()
		{
			this.components = new Container();
			this.zedGraph = new ZedGraphControl();
			this.SuspendLayout();
			this.zedGraph.Dock = DockStyle.Fill;
			this.zedGraph.Location = new Point(0, 0);
			this.zedGraph.Name = "zedGraph";
			this.zedGraph.ScrollGrace = 0D;
			this.zedGraph.ScrollMaxX = 0D;
			this.zedGraph.ScrollMaxY = 0D;
			this.zedGraph.ScrollMaxY2 = 0D;
			this.zedGraph.ScrollMinX = 0D;
			this.zedGraph.ScrollMinY = 0D;
			this.zedGraph.ScrollMinY2 = 0D;
			this.zedGraph.Size = new Size(458, 351);
			this.zedGraph.TabIndex = 1;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.zedGraph);
			this.Margin = new Padding(0);
			this.Name = "Plotter";
			this.Size = new Size(458, 351);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
