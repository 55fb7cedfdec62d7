/*
 * Draws one pane of a Plotter under the GraphSettings that all panes share. Each curve's Tag is
 * its GraphData. With IndependentYAxes each curve gets a Y axis of its own, the first on the left,
 * the next on the right and so on; otherwise all share the left axis. The helper also shows the
 * value texts and keeps the pane's left and right cursors, each a vertical line on a point of one
 * curve.
 */
namespace WelmeBex.Interfaces.Plotting
{
	using System;
	using System.Drawing;

	using ZedGraph;

	internal class GraphPaneHelper
	{
		private readonly ZedGraphControl zedGraph;
		private readonly GraphSettings graphSettings;
		private readonly GraphPane graphPane;

		public GraphPaneHelper(ZedGraphControl zedGraph, GraphSettings graphSettings, GraphPane graphPane)
		{
			this.zedGraph = zedGraph;
			this.graphSettings = graphSettings;
			this.graphPane = graphPane;
			this.LeftCursor = new GraphCursor(Color.Blue);
			this.RightCursor = new GraphCursor(Color.Red);
		}

		public GraphCursor LeftCursor { get; private set; }

		public GraphCursor RightCursor { get; private set; }

		public GraphPane GraphPane
		{
			get { return this.graphPane; }
		}

		/// <summary>
		/// Colours, legend, X axis text and grids; the Y axes follow in Plot, since they exist
		/// per curve.
		/// </summary>
		public void ApplySettings()
		{
			this.graphPane.Fill = new Fill(this.graphSettings.BackgroundColor);
			this.graphPane.Chart.Fill = new Fill(this.graphSettings.GraphColor);
			this.graphPane.Legend.IsVisible = this.graphSettings.DisplayLegend;
			this.graphPane.Legend.FontSpec.FontColor = this.graphSettings.LegendForeColor;
			this.graphPane.Legend.Fill = new Fill(this.graphSettings.LegendBackColor);

			XAxis xAxis = this.graphPane.XAxis;
			SetAxisColor(xAxis, this.graphSettings.AxisColor);
			xAxis.Title.IsVisible = this.graphSettings.DisplayXAxisLabel;
			xAxis.Scale.IsVisible = this.graphSettings.DisplayXAxisNumbers;
			xAxis.MajorGrid.IsVisible = this.graphSettings.XAxisGridSettings.MajorGridEnabled;
			xAxis.MinorGrid.IsVisible = this.graphSettings.XAxisGridSettings.MinorGridEnabled;
		}

		/// <summary>
		/// Lays the curves on their Y axes and scales them; curves and texts take their colours
		/// and labels from their GraphData.
		/// </summary>
		public void Plot()
		{
			int leftAxes = 0;
			int rightAxes = 0;
			foreach (CurveItem curve in this.graphPane.CurveList)
			{
				GraphData data = (GraphData)curve.Tag;
				curve.Color = data.Color;
				curve.Label.Text = data.YPlotLabel == null ? string.Empty : data.YPlotLabel.Label;
				((LineItem)curve).Line.Width = this.graphSettings.LineWidth;

				// Shared axis: every curve on the first left axis, scaled to fit them all.
				curve.IsY2Axis = this.graphSettings.IndependentYAxes && rightAxes < leftAxes;
				curve.YAxisIndex = !this.graphSettings.IndependentYAxes ? 0 : curve.IsY2Axis ? rightAxes++ : leftAxes++;
				data.IsY2Axis = curve.IsY2Axis;
				data.TextObject.IsY2Axis = curve.IsY2Axis;

				Axis axis = GetYAxis(curve.IsY2Axis, curve.YAxisIndex);
				axis.IsVisible = true;
				axis.Title.Text = curve.Label.Text;
				SetAxisColor(axis, this.graphSettings.IndependentYAxes ? data.Color : this.graphSettings.AxisColor);
				SetYScale(axis.Scale, this.graphSettings.IndependentYAxes ? data.YAxisScaling : null);
			}
			if (!this.graphSettings.IndependentYAxes && this.graphPane.CurveList.Count > 0)
				leftAxes = 1;

			// Axes left over from curves that are gone are hidden, not removed, so the indexes
			// of the others stay.
			HideAxes(this.graphPane.YAxisList, leftAxes);
			HideAxes(this.graphPane.Y2AxisList, rightAxes);

			if (this.LeftCursor.CursorCurveItem != null && !this.graphPane.CurveList.Contains(this.LeftCursor.CursorCurveItem))
				this.LeftCursor.Set(null, -1);
			if (this.RightCursor.CursorCurveItem != null && !this.graphPane.CurveList.Contains(this.RightCursor.CursorCurveItem))
				this.RightCursor.Set(null, -1);
		}

		/// <summary>
		/// Kept while the pane is zoomed, so a zoom is not undone by the next sample.
		/// </summary>
		public void SetXRange(double min, double max)
		{
			if (!this.graphPane.ZoomStack.IsEmpty)
				return;
			this.graphPane.XAxis.Scale.Min = min;
			this.graphPane.XAxis.Scale.Max = max;
		}

		/// <summary>
		/// Runs after the scales are calculated: the value texts go side by side across the
		/// middle of the chart, and the cursor lines onto their points.
		/// </summary>
		public void PlaceObjects()
		{
			int count = this.graphPane.CurveList.Count;
			for (int i = 0; i < count; i++)
			{
				ValueTextObj text = ((GraphData)this.graphPane.CurveList[i].Tag).TextObject;
				this.graphPane.GraphObjList.Remove(text);
				if (!this.graphSettings.DisplayDataValues)
					continue;
				Scale scale = text.IsY2Axis ? this.graphPane.Y2Axis.Scale : this.graphPane.YAxis.Scale;
				text.Location.CoordinateFrame = text.IsY2Axis ? CoordType.XChartFractionY2Scale : CoordType.XChartFractionYScale;
				text.Location.X = (i + 0.5) / count;
				text.Location.Y = (scale.Min + scale.Max) / 2;
				this.graphPane.GraphObjList.Add(text);
			}
			this.LeftCursor.Place(this.graphPane, this.graphSettings.DisplayCursorLine);
			this.RightCursor.Place(this.graphPane, this.graphSettings.DisplayCursorLine);
		}

		/// <summary>
		/// Puts the cursor on the point nearest in X to the mouse, on the curve under the mouse, or
		/// else the cursor's own curve, or else the first one.
		/// </summary>
		public void MoveCursor(GraphCursor cursor, PointF mouseLocation)
		{
			CurveItem curve;
			int nearest;
			if (!this.graphPane.FindNearestPoint(mouseLocation, out curve, out nearest))
				curve = cursor.CursorCurveItem ?? (this.graphPane.CurveList.Count > 0 ? this.graphPane.CurveList[0] : null);
			if (curve == null || curve.Points.Count == 0)
				return;

			double x, y;
			this.graphPane.ReverseTransform(mouseLocation, out x, out y);
			int index = 0;
			for (int i = 1; i < curve.Points.Count; i++)
			{
				if (Math.Abs(curve.Points[i].X - x) < Math.Abs(curve.Points[index].X - x))
					index = i;
			}
			cursor.Set(curve, index);
			cursor.Place(this.graphPane, this.graphSettings.DisplayCursorLine);
			this.zedGraph.Invalidate();
		}

		private Axis GetYAxis(bool isY2Axis, int index)
		{
			if (isY2Axis)
			{
				while (this.graphPane.Y2AxisList.Count <= index)
					this.graphPane.Y2AxisList.Add(string.Empty);
				return this.graphPane.Y2AxisList[index];
			}
			while (this.graphPane.YAxisList.Count <= index)
				this.graphPane.YAxisList.Add(string.Empty);
			return this.graphPane.YAxisList[index];
		}

		private void SetYScale(Scale scale, AxisScaling axisScaling)
		{
			// A scaling without a range (a label that knows no scale gives NaN) leaves the axis
			// to fit the data.
			bool fixedRange = axisScaling != null && axisScaling.Max > axisScaling.Min;
			scale.MinAuto = !fixedRange;
			scale.MaxAuto = !fixedRange;
			scale.MajorStepAuto = !fixedRange || !(axisScaling.MajorStep > 0);
			scale.MinorStepAuto = !fixedRange || !(axisScaling.MinorStep > 0);
			if (fixedRange)
			{
				scale.Min = axisScaling.Min;
				scale.Max = axisScaling.Max;
				if (!scale.MajorStepAuto)
					scale.MajorStep = axisScaling.MajorStep;
				if (!scale.MinorStepAuto)
					scale.MinorStep = axisScaling.MinorStep;
			}
		}

		private void HideAxes<T>(System.Collections.Generic.List<T> axes, int used) where T : Axis
		{
			for (int i = 0; i < axes.Count; i++)
			{
				axes[i].MajorGrid.IsVisible = i == 0 && this.graphSettings.YAxisGridSettings.MajorGridEnabled;
				axes[i].MinorGrid.IsVisible = i == 0 && this.graphSettings.YAxisGridSettings.MinorGridEnabled;
				axes[i].Title.IsVisible = this.graphSettings.DisplayYAxisLabels;
				if (i >= used)
					axes[i].IsVisible = false;
			}
		}

		private static void SetAxisColor(Axis axis, Color color)
		{
			axis.Color = color;
			axis.Scale.FontSpec.FontColor = color;
			axis.Title.FontSpec.FontColor = color;
			axis.MajorTic.Color = color;
			axis.MinorTic.Color = color;
		}

		/// <summary>
		/// A cursor of the pane: the curve it sits on and the index of the point, -1 for none.
		/// </summary>
		public class GraphCursor
		{
			private readonly LineObj line;

			public GraphCursor(Color color)
			{
				// The line spans the chart's full height at the point's X.
				this.line = new LineObj(color, 0, 0, 0, 1);
				this.line.Location.CoordinateFrame = CoordType.XScaleYChartFraction;
				this.line.IsClippedToChartRect = true;
				this.CursorIndex = -1;
			}

			public CurveItem CursorCurveItem { get; private set; }

			public int CursorIndex { get; private set; }

			public void Set(CurveItem curve, int index)
			{
				this.CursorCurveItem = curve;
				this.CursorIndex = index;
			}

			public void Place(GraphPane graphPane, bool visible)
			{
				graphPane.GraphObjList.Remove(this.line);
				if (!visible || this.CursorCurveItem == null || this.CursorIndex >= this.CursorCurveItem.Points.Count)
					return;
				this.line.Location.X = this.CursorCurveItem.Points[this.CursorIndex].X;
				graphPane.GraphObjList.Add(this.line);
			}
		}
	}
}
