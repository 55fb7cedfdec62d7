using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using WelmeBex.Interfaces;
using WelmeBex.Interfaces.Plotting;
using WelmeBex.Plotting;
using WelmeBex.Utilities;
using Xunit;
using ZedGraph;

namespace WelmeBex.Tests
{
    /// <summary>
    /// The graphs of the Logs screens: the live time graph (Plotter), its settings file, the saved
    /// series and data maps, and the trip-statistics bar graph.
    /// </summary>
    [Collection("WinForms")]
    public class PlottingTests
    {
        private static GraphData Series(string name, int seconds)
        {
            GraphData data = new GraphData(new PlotLabel("Time", "s")) { YPlotLabel = new PlotLabel(name, "rpm") };
            DateTime start = new DateTime(2024, 5, 1, 12, 0, 0);
            for (int i = 0; i <= seconds; i++)
                data.Add(start.AddSeconds(i), 1000 + 10 * i);
            return data;
        }

        private static void Click(ZedGraphControl zedGraph, PointF at, MouseButtons button)
        {
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(zedGraph, new object[] { new MouseEventArgs(button, 1, (int)at.X, (int)at.Y, 0) });
        }

        [Fact]
        public void LiveSeriesIsDrawnInATimeWindowWithCursorsAndAZoomThatRestoreViewUndoes()
        {
            Errors errors = new Errors();
            using (Form form = new Form { ClientSize = new Size(640, 480) })
            using (Plotter plotter = new Plotter(2) { Dock = DockStyle.Fill })
            {
                form.Controls.Add(plotter);
                form.Show();
                plotter.Initialize(errors);
                plotter.XAxisScaleMax = 10;

                GraphData rpm = Series("RPM", 30);
                plotter.PlotData(rpm, 1);
                plotter.RefreshPlot();

                ZedGraphControl zedGraph = (ZedGraphControl)plotter.Controls[0];
                GraphPane pane = zedGraph.MasterPane.PaneList[1];
                Assert.Same(rpm.Points, pane.CurveList[0].Points);
                Assert.Equal("RPM (rpm)", pane.CurveList[0].Label.Text);
                // A window of XAxisScaleMax seconds that ends at the newest sample.
                Assert.Equal(20, pane.XAxis.Scale.Min, 6);
                Assert.Equal(30, pane.XAxis.Scale.Max, 6);

                Click(zedGraph, pane.GeneralTransform(25, 1250, CoordType.AxisXYScale), MouseButtons.Left);
                Click(zedGraph, pane.GeneralTransform(28, 1280, CoordType.AxisXYScale), MouseButtons.Right);
                GraphData selected;
                Assert.Equal(25, plotter.GetLeftCursorIndex(1, out selected));
                Assert.Same(rpm, selected);
                Assert.Equal(28, plotter.GetRightCursorIndex(1, out selected));

                // A zoomed pane keeps its range while samples come in, until RestoreView.
                pane.ZoomStack.Push(pane, ZoomState.StateType.Zoom);
                pane.XAxis.Scale.Min = 22;
                pane.XAxis.Scale.Max = 24;
                rpm.Add(new DateTime(2024, 5, 1, 12, 0, 31), 1310);
                plotter.RefreshPlot();
                Assert.Equal(22, pane.XAxis.Scale.Min, 6);
                plotter.RestoreView();
                Assert.Equal(21, pane.XAxis.Scale.Min, 6);
                Assert.Equal(31, pane.XAxis.Scale.Max, 6);
                Assert.Empty(errors.Seen);
            }
        }

        [Fact]
        public void PanesStandFullWidthOneUnderAnotherAndFillTheHeight()
        {
            using (Form form = new Form { ClientSize = new Size(640, 480) })
            using (Plotter plotter = new Plotter(3) { Dock = DockStyle.Fill })
            {
                plotter.Initialize(new Errors());
                form.Controls.Add(plotter);
                form.Show();
                plotter.BeginUpdate();
                plotter.PlotData(Series("RPM", 30), 0);
                plotter.PlotData(Series("Speed", 30), 2);
                plotter.EndUpdate();

                ZedGraphControl zedGraph = (ZedGraphControl)plotter.Controls[0];
                float bottom = 0;
                foreach (GraphPane pane in zedGraph.MasterPane.PaneList)
                {
                    Assert.Equal(bottom, pane.Rect.Top, 0);
                    Assert.Equal(zedGraph.ClientSize.Width, pane.Rect.Width, 0);
                    Assert.True(pane.Chart.Rect.Width > 0);
                    bottom = pane.Rect.Bottom;
                }
                Assert.Equal(zedGraph.ClientSize.Height, bottom, 0);
                Click(zedGraph, zedGraph.MasterPane.PaneList[2].GeneralTransform(25, 1250, CoordType.AxisXYScale), MouseButtons.Left);
                GraphData selected;
                Assert.Equal(25, plotter.GetLeftCursorIndex(2, out selected));
            }
        }

        [Fact]
        public void GraphSettingsSavedToAFileAreLoadedBack()
        {
            GraphSettings settings = new GraphSettings();
            settings.XAxisGridSettings.MinorGridEnabled = true;
            settings.YAxisGridSettings.MajorGridEnabled = false;
            settings.GraphColor = Color.FromArgb(255, 10, 20, 30);
            settings.AxisColor = Color.Red;
            settings.LineWidth = 3.5f;
            settings.DisplayLegend = false;
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + "." + GraphSettings.FileExtension);
            settings.Save(file);

            GraphSettings loaded = GraphSettings.Load(file);

            Assert.True(loaded.XAxisGridSettings.MinorGridEnabled);
            Assert.False(loaded.YAxisGridSettings.MajorGridEnabled);
            Assert.Equal(Color.FromArgb(255, 10, 20, 30).ToArgb(), loaded.GraphColor.ToArgb());
            Assert.Equal(Color.Red.ToArgb(), loaded.AxisColor.ToArgb());
            Assert.Equal(SystemColors.Control.ToArgb(), loaded.BackgroundColor.ToArgb());
            Assert.Equal(3.5f, loaded.LineWidth);
            Assert.False(loaded.DisplayLegend);
        }

        [Fact]
        public void SettingsChangesAreDrawnOnEveryPane()
        {
            using (Plotter plotter = new Plotter(2))
            {
                plotter.Initialize(new Errors());
                plotter.GraphSettings.XAxisGridSettings.MinorGridEnabled = true;
                plotter.GraphSettings.DisplayLegend = false;
                plotter.GraphSettings.GraphColor = Color.Black;

                foreach (GraphPane pane in ((ZedGraphControl)plotter.Controls[0]).MasterPane.PaneList)
                {
                    Assert.True(pane.XAxis.MinorGrid.IsVisible);
                    Assert.False(pane.Legend.IsVisible);
                    Assert.Equal(Color.Black.ToArgb(), pane.Chart.Fill.Color.ToArgb());
                }
            }
        }

        [Fact]
        public void IndependentYAxesGiveEachSeriesItsOwnAxisLeftThenRight()
        {
            using (Plotter plotter = new Plotter(1))
            {
                plotter.Initialize(new Errors());
                GraphData rpm = Series("RPM", 5);
                GraphData speed = Series("Speed", 5);
                plotter.PlotData(rpm, 0);
                plotter.PlotData(speed, 0);
                plotter.RefreshPlot();

                GraphPane pane = ((ZedGraphControl)plotter.Controls[0]).MasterPane.PaneList[0];
                Assert.False(pane.CurveList[0].IsY2Axis);
                Assert.True(pane.CurveList[1].IsY2Axis);
                Assert.Equal("Speed (rpm)", pane.Y2Axis.Title.Text);

                plotter.GraphSettings.IndependentYAxes = false;
                Assert.False(pane.CurveList[1].IsY2Axis);
                Assert.False(pane.Y2Axis.IsVisible);
            }
        }

        [Fact]
        public void ClearEmptiesEveryPaneOfAOnePanePlotterAndItDrawsAgain()
        {
            Errors errors = new Errors();
            using (Plotter plotter = new Plotter())
            {
                plotter.Initialize(errors);
                plotter.PlotData(Series("RPM", 3), 0);
                plotter.Clear();
                plotter.RefreshPlot();
                plotter.PlotData(Series("RPM", 3), 0);
                plotter.RefreshPlot();

                GraphPane pane = ((ZedGraphControl)plotter.Controls[0]).MasterPane.PaneList[0];
                Assert.Single(pane.CurveList);
                Assert.Empty(errors.Seen);
            }
        }

        [Fact]
        public void SavedSeriesIsReadBackWithItsPointsAndColor()
        {
            GraphData data = Series("RPM", 4);
            data.Color = Color.FromArgb(255, 1, 2, 3);
            StringWriter text = new StringWriter();
            using (XmlWriter writer = XmlWriter.Create(text))
            {
                writer.WriteStartElement("GraphData");
                data.ToXml(writer, CultureInfo.GetCultureInfo("de-DE"));
                writer.WriteEndElement();
            }
            XmlDocument document = new XmlDocument();
            document.LoadXml(text.ToString());

            GraphData read = GraphData.FromXml(document.DocumentElement, CultureInfo.GetCultureInfo("de-DE"));

            Assert.Equal(5, read.Count);
            Assert.Equal(4, read.Points[4].X, 6);
            Assert.Equal(1040, read.Points[4].Y, 6);
            Assert.Equal(data.Color.ToArgb(), read.Color.ToArgb());
        }

        [Fact]
        public void ThePlotColorPickerGivesNoColorUntilOneIsChosen()
        {
            using (WelmeBex.Controls.ColorPickerComboBox picker = new WelmeBex.Controls.ColorPickerComboBox())
            {
                Assert.Equal(Color.Empty, picker.Color);
            }
        }

        [Fact]
        public void ValueTextShowsTheNewestSampleToTwoDecimals()
        {
            GraphData data = new GraphData(new PlotLabel("Time", "s"));
            data.Add(new DateTime(2024, 5, 1), 12.346f);
            data.YPlotLabel = new PlotLabel("Fuel economy", "mpg");

            Assert.StartsWith(12.35.ToString() + " mpg", data.TextObject.Text);

            // A live sample rewrites the text as it comes.
            data.Add(new DateTime(2024, 5, 1, 0, 0, 1), 20f);
            Assert.StartsWith("20 mpg", data.TextObject.Text);
        }

        [Fact]
        public void DataMapCellsKeepTheirStandardDeviationThroughAFile()
        {
            Table3D table = new Table3D(new LinearScale(0, 10, 11), new LinearScale(0, 10, 11));
            foreach (double z in new[] { 2.0, 4.0, 6.0 })
                table.AddXYZ(5, 5, z);
            StringWriter text = new StringWriter();
            using (XmlWriter writer = XmlWriter.Create(text))
            {
                writer.WriteStartElement("Table");
                table.ToXml(writer, CultureInfo.InvariantCulture);
                writer.WriteEndElement();
            }
            XmlDocument document = new XmlDocument();
            document.LoadXml(text.ToString());

            Table3D read = Table3D.FromXml(document.DocumentElement, CultureInfo.InvariantCulture);
            read.AddXYZ(5, 5, 8);

            PointZ cell = read.GetPoint(5, 5);
            Assert.Equal(5, cell.GetValue(StatisticalValue.Mean), 6);
            // 2, 4, 6 and 8 have a sample standard deviation of the square root of 20/3.
            Assert.Equal(Math.Sqrt(20.0 / 3), cell.GetValue(StatisticalValue.StandardDeviation), 6);

            // A file saved before the running mean and squared deviations were written still loads.
            foreach (XmlNode node in document.SelectNodes("//Mean | //M2"))
                node.ParentNode.RemoveChild(node);
            PointZ older = Table3D.FromXml(document.DocumentElement, CultureInfo.InvariantCulture).GetPoint(5, 5);
            Assert.Equal(3, older.NumberOfPoints);
            Assert.Equal(4, older.GetValue(StatisticalValue.Mean), 6);
        }

        [Fact]
        public void TripStatisticsAreBarsOnADateAxisSteppingByTheTimeFrameAndClearRemovesThem()
        {
            using (BarGraph graph = new BarGraph())
            {
                graph.Initialize(new Errors());
                BarGraphData week = new BarGraphData();
                week.TimeFrame = TimeFrame.Week;
                week.YPlotLabel = new PlotLabel("Distance", "km");
                week.MinDate = new DateTime(2024, 1, 1);
                week.MaxDate = new DateTime(2024, 1, 29);
                for (int i = 0; i < 5; i++)
                    week.AddPoint(week.MinDate.AddDays(7 * i), 100 + i);
                graph.PlotData(week, 0);

                GraphPane pane = ((ZedGraphControl)graph.Controls[0]).MasterPane.PaneList[0];
                Assert.IsType<BarItem>(pane.CurveList[0]);
                Assert.Equal(AxisType.Date, pane.XAxis.Type);
                Assert.Equal(DateUnit.Day, pane.XAxis.Scale.MajorUnit);
                Assert.Equal(7, pane.XAxis.Scale.MajorStep);
                Assert.Equal(new XDate(2024, 1, 1).XLDate - 3.5, pane.XAxis.Scale.Min, 6);
                Assert.Equal("Distance (km)", pane.YAxis.Title.Text);

                graph.GraphSettings.GraphType = GraphType.Line;
                graph.Clear();
                Assert.True(pane.YAxis.Scale.MinAuto);
                graph.PlotData(week, 0);
                Assert.IsType<LineItem>(Assert.Single(pane.CurveList));
            }
        }
    }
}
