/*
 * Gives the trip statistics viewer one static, one-line helper for each control, graph, grid, trip
 * or scan-tool member it touches. Most helpers take their target as object, cast it to a concrete
 * type and forward to a single property, method or static member. A non-matching argument throws
 * InvalidCastException. A null argument passes the cast and then throws NullReferenceException on
 * the member access. The helpers are meant to be chained in a fixed order: walk a grid down to its
 * sort columns, fill a BarGraphData before plotting it, rebuild data-source rows inside suspended
 * binding notifications, and step an enumerator with MoveNext before reading Current.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using WelmeBex.Common;
using WelmeBex.Interfaces;
using WelmeBex.Interfaces.Plotting;
using WelmeBex.Plotting;
using WelmeBex.Utilities;
using WelmeBex.Utilities.Fuel;
using WelmeBex.Utilities.VehicleManagement;

namespace WelmeBex.OBD2.Applications.Logs
{
    public partial class TripStatisticsViewer : UserControl, ISupportColorThemes
    {
        #region Nested Classes

        internal partial class CallHelper
        {
            /// <summary>
            /// The explicit cast means a non-RadioButton argument throws InvalidCastException, and
            /// null passes the cast but fails when Checked is read; every object-typed helper below
            /// follows the same pattern.
            /// </summary>
            internal static bool IsChecked1(object control) {
                return ((RadioButton)control).Checked;
            }
            /// <summary>
            /// Same body as IsChecked1. Each numbered variant reads Checked of whatever radio
            /// button the caller passes, so the number does not tie it to a particular button.
            /// </summary>
            internal static bool IsChecked2(object control) {
                return ((RadioButton)control).Checked;
            }
            internal static bool IsChecked3(object control) {
                return ((RadioButton)control).Checked;
            }
            internal static bool IsChecked4(object control) {
                return ((RadioButton)control).Checked;
            }
            internal static bool IsChecked5(object control) {
                return ((RadioButton)control).Checked;
            }
            internal static bool IsChecked6(object control) {
                return ((RadioButton)control).Checked;
            }
            internal static bool IsChecked7(object control) {
                return ((RadioButton)control).Checked;
            }
            internal static bool IsChecked8(object control) {
                return ((RadioButton)control).Checked;
            }
            /// <summary>
            /// The unit system read here is the value the Convert* and *UnitsName helpers below
            /// take, so converted numbers and their labels come from the same setting.
            /// </summary>
            internal static UnitSystem GetUnitSystem(object scanTool) {
                return ((ScanTool)scanTool).UnitSystem;
            }
            /// <summary>
            /// A static read with no argument, so no cast can fail here. CombinePath can join the
            /// result with a file name.
            /// </summary>
            internal static string GetTripStatisticsDirectory() {
                return TripManager.TripStatisticsDirectory;
            }
            /// <summary>
            /// Forwards to string.Format with one argument. A null format throws
            /// ArgumentNullException, and a placeholder above {0} throws FormatException. For
            /// example, "{0} trips" with 3 gives "3 trips".
            /// </summary>
            internal static string FormatString(string format, object arg) {
                return string.Format(format, arg);
            }
            /// <summary>
            /// Path.Combine adds a separator only when path1 does not already end in one, so "dir"
            /// and "file.dat" give "dir\file.dat" on Windows. A rooted path2 is returned alone with
            /// path1 dropped, and a null part throws ArgumentNullException.
            /// </summary>
            internal static string CombinePath(string path1, string path2) {
                return Path.Combine(path1, path2);
            }
            /// <summary>
            /// Only graph is cast. The error display is already typed and is handed to the graph
            /// unchanged.
            /// </summary>
            internal static void InitializeBarGraph(object graph, IErrorDisplay errorDisplay) {
                ((BarGraph)graph).Initialize(errorDisplay);
            }
            /// <summary>
            /// File.Exists returns false instead of throwing for null, empty or malformed paths and
            /// for files the process may not read, so false does not prove the file is absent.
            /// </summary>
            internal static bool FileExists(string path) {
                return File.Exists(path);
            }
            /// <summary>
            /// Returns the graph's settings object. ApplySettings can then be used to call Apply on
            /// it or on another settings instance.
            /// </summary>
            internal static BarGraphSettings GetGraphSettings(object graph) {
                return ((BarGraph)graph).GraphSettings;
            }
            /// <summary>
            /// Apply is called on the first argument with the second as its parameter, so swapping
            /// the two changes which object Apply runs on.
            /// </summary>
            internal static void ApplySettings(object settings, BarGraphSettings source) {
                ((BarGraphSettings)settings).Apply(source);
            }
            /// <summary>
            /// This setter and the ones through SetDataSecondaryColor each write one BarGraphData
            /// property. Together with AddPoint and SetDataTitle they fill a data object that
            /// PlotData then hands to a graph.
            /// </summary>
            internal static void SetYPlotLabel(object data, PlotLabel value) {
                ((BarGraphData)data).YPlotLabel = value;
            }
            /// <summary>
            /// GetDataTimeFrame reads back the value written here.
            /// </summary>
            internal static void SetDataTimeFrame(object data, TimeFrame value) {
                ((BarGraphData)data).TimeFrame = value;
            }
            /// <summary>
            /// MinDate and MaxDate can be copied from a TripStatisticsCollection to a BarGraphData
            /// through these Get/Set pairs, so the graph's date range matches the collection's.
            /// </summary>
            internal static DateTime GetCollectionMinDate(object collection) {
                return ((TripStatisticsCollection)collection).MinDate;
            }
            internal static void SetDataMinDate(object data, DateTime value) {
                ((BarGraphData)data).MinDate = value;
            }
            /// <summary>
            /// The counterpart of GetCollectionMinDate, feeding SetDataMaxDate.
            /// </summary>
            internal static DateTime GetCollectionMaxDate(object collection) {
                return ((TripStatisticsCollection)collection).MaxDate;
            }
            internal static void SetDataMaxDate(object data, DateTime value) {
                ((BarGraphData)data).MaxDate = value;
            }
            /// <summary>
            /// SetDataSecondaryColor sets the second colour on the same data object.
            /// </summary>
            internal static void SetDataColor(object data, Color value) {
                ((BarGraphData)data).Color = value;
            }
            internal static void SetDataSecondaryColor(object data, Color value) {
                ((BarGraphData)data).SecondaryColor = value;
            }
            /// <summary>
            /// The collection's TimeFrame has the same type as the one SetDataTimeFrame takes, so
            /// it can be passed straight through.
            /// </summary>
            internal static TimeFrame GetCollectionTimeFrame(object collection) {
                return ((TripStatisticsCollection)collection).TimeFrame;
            }
            /// <summary>
            /// The start time of a single trip can be the DateTime for an AddPoint call.
            /// GetGroupStartTime plays the same role for grouped data.
            /// </summary>
            internal static DateTime GetTripStartTime(object trip) {
                return ((TripStatistics)trip).StartTime;
            }
            /// <summary>
            /// Adds one (time, value) point to the data object. AddPoint2 has the same body.
            /// </summary>
            internal static void AddPoint(object data, DateTime time, double value) {
                ((BarGraphData)data).AddPoint(time, value);
            }
            /// <summary>
            /// The group average comes back as a TripStatistics, so every per-trip getter below,
            /// such as GetFuelEconomy or GetDisplayItemValue, also works on a group's averages.
            /// </summary>
            internal static TripStatistics GetAverageStatistics(object group) {
                return ((TripStatisticsGroup)group).GetAverageStatistics();
            }
            /// <summary>
            /// GetGroupStartTime2 and GetGroupStartTime3 have the same body, so any of them gives a
            /// group's start time.
            /// </summary>
            internal static DateTime GetGroupStartTime(object group) {
                return ((TripStatisticsGroup)group).StartTime;
            }
            internal static void AddPoint2(object data, DateTime time, double value) {
                ((BarGraphData)data).AddPoint(time, value);
            }
            /// <summary>
            /// ClearGraph and PlotData act on the same BarGraph cast. PlotData takes an
            /// already-typed BarGraphData plus an index.
            /// </summary>
            internal static void ClearGraph(object graph) {
                ((BarGraph)graph).Clear();
            }
            internal static void PlotData(object graph, BarGraphData data, int index) {
                ((BarGraph)graph).PlotData(data, index);
            }
            /// <summary>
            /// Control.Refresh invalidates the control and its children and repaints them at once,
            /// instead of waiting for the next paint message.
            /// </summary>
            internal static void RefreshControl(object control) {
                ((Control)control).Refresh();
            }
            /// <summary>
            /// Must be paired with ResumeBindingNotifications on the same data source. Between the
            /// two, rows can be cleared and re-added without the bound grid reacting to each
            /// change; a missing resume leaves the grid out of step with its rows.
            /// </summary>
            internal static void SuspendBindingNotifications(object dataSource) {
                ((UltraDataSource)dataSource).SuspendBindingNotifications();
            }
            /// <summary>
            /// The rows collection is what ClearDataRows and AddDataRow work on. GetDataSourceRows2
            /// returns the same collection.
            /// </summary>
            internal static UltraDataRowsCollection GetDataSourceRows(object dataSource) {
                return ((UltraDataSource)dataSource).Rows;
            }
            internal static void ClearDataRows(object rows) {
                ((UltraDataRowsCollection)rows).Clear();
            }
            /// <summary>
            /// The group's TimeFrame and start time can be passed to GetTimeFrameString to build a
            /// label for the group.
            /// </summary>
            internal static TimeFrame GetGroupTimeFrame(object group) {
                return ((TripStatisticsGroup)group).TimeFrame;
            }
            internal static DateTime GetGroupStartTime2(object group) {
                return ((TripStatisticsGroup)group).StartTime;
            }
            internal static DateTime GetGroupStartTime3(object group) {
                return ((TripStatisticsGroup)group).StartTime;
            }
            /// <summary>
            /// A static call with typed arguments, so no cast happens here; the time frame and the
            /// start and end dates go to TripStatistics unchanged.
            /// </summary>
            internal static string GetTimeFrameString(TimeFrame timeFrame, DateTime start, DateTime end) {
                return TripStatistics.GetTimeFrameString(timeFrame, start, end);
            }
            internal static UltraDataRowsCollection GetDataSourceRows2(object dataSource) {
                return ((UltraDataSource)dataSource).Rows;
            }
            /// <summary>
            /// The start and end times come from the same trip. IsTripInProgress is read from that
            /// trip too, so the caller can decide how to show an unfinished trip's end.
            /// </summary>
            internal static DateTime GetTripStartTime2(object trip) {
                return ((TripStatistics)trip).StartTime;
            }
            internal static bool IsTripInProgress(object trip) {
                return ((TripStatistics)trip).IsInProgress;
            }
            internal static DateTime GetTripEndTime(object trip) {
                return ((TripStatistics)trip).EndTime;
            }
            /// <summary>
            /// The values array supplies the new row's cells. The new UltraDataRow is returned so
            /// SetDataRowTag can attach the source object to it, and GetDataRowTag reads that
            /// object back later.
            /// </summary>
            internal static UltraDataRow AddDataRow(object rows, object[] values) {
                return ((UltraDataRowsCollection)rows).Add(values);
            }
            internal static void SetDataRowTag(object row, object value) {
                ((UltraDataRow)row).Tag = value;
            }
            internal static void ResumeBindingNotifications(object dataSource) {
                ((UltraDataSource)dataSource).ResumeBindingNotifications();
            }
            /// <summary>
            /// Sorting is reached through a chain: grid, then Rows, then Band, then SortedColumns.
            /// GetRowsBand and GetSortedColumns take each step in turn.
            /// </summary>
            internal static RowsCollection GetGridRows(object grid) {
                return ((UltraGridBase)grid).Rows;
            }
            internal static UltraGridBand GetRowsBand(object rows) {
                return ((RowsCollection)rows).Band;
            }
            internal static SortedColumnsCollection GetSortedColumns(object band) {
                return ((UltraGridBand)band).SortedColumns;
            }
            /// <summary>
            /// Removes every sort column of the band, including group-by columns, so the grid falls
            /// back to unsorted, ungrouped rows.
            /// </summary>
            internal static void ClearSortedColumns(object columns) {
                ((SortedColumnsCollection)columns).Clear();
            }
            internal static RowsCollection GetGridRows2(object grid) {
                return ((UltraGridBase)grid).Rows;
            }
            /// <summary>
            /// Counts the grid's rows through a cast to DisposableObjectCollectionBase, so the
            /// argument must derive from that type.
            /// </summary>
            internal static int GetCollectionCount(object collection) {
                return ((Infragistics.Shared.DisposableObjectCollectionBase)collection).Count;
            }
            internal static RowsCollection GetGridRows3(object grid) {
                return ((UltraGridBase)grid).Rows;
            }
            internal static UltraGridBand GetRowsBand2(object rows) {
                return ((RowsCollection)rows).Band;
            }
            internal static SortedColumnsCollection GetSortedColumns2(object band) {
                return ((UltraGridBand)band).SortedColumns;
            }
            /// <summary>
            /// Adds a sort on the column whose key is given. Passing true for descending reverses
            /// the order, and passing true for groupBy also groups the rows under group-by rows,
            /// which IsGroupByRow can later tell apart from data rows. The return value is the new
            /// entry's index.
            /// </summary>
            internal static int AddSortedColumn(object columns, string key, bool descending, bool groupBy) {
                return ((SortedColumnsCollection)columns).Add(key, descending, groupBy);
            }
            /// <summary>
            /// This getter and the next two read back what SetDataTimeFrame, SetDataMinDate and
            /// SetDataMaxDate stored. Their results match the parameters of GetTimeFrameString2.
            /// </summary>
            internal static TimeFrame GetDataTimeFrame(object data) {
                return ((BarGraphData)data).TimeFrame;
            }
            internal static DateTime GetDataMinDate(object data) {
                return ((BarGraphData)data).MinDate;
            }
            internal static DateTime GetDataMaxDate(object data) {
                return ((BarGraphData)data).MaxDate;
            }
            internal static string GetTimeFrameString2(TimeFrame timeFrame, DateTime start, DateTime end) {
                return TripStatistics.GetTimeFrameString(timeFrame, start, end);
            }
            /// <summary>
            /// No cast happens here: the object goes to Utilities.GetDescription as given.
            /// </summary>
            internal static string GetDescription(object value) {
                return Utilities.GetDescription(value);
            }
            /// <summary>
            /// Two-argument string.Format. For example, "{0} - {1}" with "Fuel" and "May" gives
            /// "Fuel - May".
            /// </summary>
            internal static string FormatString2(string format, object arg0, object arg1) {
                return string.Format(format, arg0, arg1);
            }
            internal static void SetDataTitle(object data, string value) {
                ((BarGraphData)data).Title = value;
            }
            /// <summary>
            /// Uses the same ScanTool cast as GetUnitSystem.
            /// </summary>
            internal static bool IsConnected(object scanTool) {
                return ((ScanTool)scanTool).Connected;
            }
            internal static string ReadVinNumber(object scanTool) {
                return ((ScanTool)scanTool).ReadVINNumber();
            }
            /// <summary>
            /// The VIN is reached in two steps: GetVehicleGeneral returns the VehicleGeneral object
            /// that GetVin then reads, so the two must run in that order.
            /// </summary>
            internal static VehicleGeneral GetVehicleGeneral(object vehicle) {
                return ((Vehicle)vehicle).General;
            }
            internal static string GetVin(object general) {
                return ((VehicleGeneral)general).VIN;
            }
            /// <summary>
            /// The arguments are typed, so nothing is cast; the time frame, count and VIN go to
            /// TripManager unchanged. The collection it returns is what the collection getters
            /// above read.
            /// </summary>
            internal static TripStatisticsCollection GetTripStatistics(TimeFrame timeFrame, int count, string vin) {
                return TripManager.GetTripStatistics(timeFrame, count, vin);
            }
            /// <summary>
            /// The returned NameUnits carries both a display name and a unit name, read by
            /// GetUnitsName and GetUnitName.
            /// </summary>
            internal static NameUnits GetNameUnits(TripDisplayItem item, UnitSystem unitSystem) {
                return TripStatistics.GetNameUnits(item, unitSystem);
            }
            internal static string GetUnitsName(object nameUnits) {
                return ((NameUnits)nameUnits).Name;
            }
            internal static string GetUnitName(object nameUnits) {
                return ((NameUnits)nameUnits).UnitName;
            }
            /// <summary>
            /// Fuel economy goes through three steps: the raw trip value, ConvertFuelEfficiency
            /// into the chosen unit system, then Round. Converting before rounding makes the digits
            /// apply to the shown unit; for example, a converted 23.46 rounded to 1 digit shows
            /// 23.5.
            /// </summary>
            internal static double GetFuelEconomy(object trip) {
                return ((TripStatistics)trip).FuelEconomy;
            }
            internal static double ConvertFuelEfficiency(double value, UnitSystem unitSystem) {
                return FuelCalculator.ConvertFuelEfficiencyUnits(value, unitSystem);
            }
            /// <summary>
            /// Math.Round rounds midpoints to even by default, so 2.5 with 0 digits gives 2 and 3.5
            /// gives 4. A digits value outside 0 to 15 throws ArgumentOutOfRangeException.
            /// </summary>
            internal static double Round(double value, int digits) {
                return Math.Round(value, digits);
            }
            /// <summary>
            /// The label is chosen by the same unit system used for the conversion. FormatString3
            /// can then join the rounded number and this label.
            /// </summary>
            internal static string GetFuelEfficiencyUnitsName(UnitSystem unitSystem) {
                return FuelCalculator.GetFuelEfficiencyUnitsName(unitSystem);
            }
            internal static string FormatString3(string format, object arg0, object arg1) {
                return string.Format(format, arg0, arg1);
            }
            /// <summary>
            /// Fuel used follows the same convert, round and label sequence as fuel economy, using
            /// the volume converter and GetFuelVolumeUnitsName.
            /// </summary>
            internal static double GetFuelConsumed(object trip) {
                return ((TripStatistics)trip).FuelConsumed;
            }
            internal static double ConvertFuelVolume(double value, UnitSystem unitSystem) {
                return FuelCalculator.ConvertFuelVolumeUnits(value, unitSystem);
            }
            internal static double Round2(double value, int digits) {
                return Math.Round(value, digits);
            }
            internal static string GetFuelVolumeUnitsName(UnitSystem unitSystem) {
                return FuelCalculator.GetFuelVolumeUnitsName(unitSystem);
            }
            internal static string FormatString4(string format, object arg0, object arg1) {
                return string.Format(format, arg0, arg1);
            }
            /// <summary>
            /// Fuel rate repeats that sequence with ConvertFuelRate, Round3 and
            /// GetFuelRateUnitsName.
            /// </summary>
            internal static double GetFuelRate(object trip) {
                return ((TripStatistics)trip).FuelRate;
            }
            internal static double ConvertFuelRate(double value, UnitSystem unitSystem) {
                return FuelCalculator.ConvertFuelRateUnits(value, unitSystem);
            }
            internal static double Round3(double value, int digits) {
                return Math.Round(value, digits);
            }
            internal static string GetFuelRateUnitsName(UnitSystem unitSystem) {
                return FuelCalculator.GetFuelRateUnitsName(unitSystem);
            }
            internal static string FormatString5(string format, object arg0, object arg1) {
                return string.Format(format, arg0, arg1);
            }
            /// <summary>
            /// Unlike the fuel values, distance has no converter here. The helpers only expose the
            /// KilometersPerMile factor and the two labels, KilometersShort and Miles, so the
            /// conversion arithmetic happens in the caller.
            /// </summary>
            internal static double GetDistance(object trip) {
                return ((TripStatistics)trip).Distance;
            }
            internal static double GetKilometersPerMile() {
                return UnitConverter.KilometersPerMile;
            }
            internal static double Round4(double value, int digits) {
                return Math.Round(value, digits);
            }
            /// <summary>
            /// The unit labels come from a resource class, so their text follows that resource set
            /// rather than being fixed in code.
            /// </summary>
            internal static string GetKilometersShort() {
                return Properties.Units.ResourcesUnits.KilometersShort;
            }
            internal static string GetMiles() {
                return Properties.Units.ResourcesUnits.Miles;
            }
            internal static string FormatString6(string format, object arg0, object arg1) {
                return string.Format(format, arg0, arg1);
            }
            /// <summary>
            /// Average and maximum speed share one factor and one pair of labels,
            /// KilometersPerHourShort and MilesPerHourShort, so both speeds are shown in the same
            /// unit.
            /// </summary>
            internal static double GetAverageSpeed(object trip) {
                return ((TripStatistics)trip).AverageSpeed;
            }
            internal static double GetMaxSpeed(object trip) {
                return ((TripStatistics)trip).MaxSpeed;
            }
            internal static double GetKilometersPerMile2() {
                return UnitConverter.KilometersPerMile;
            }
            internal static double Round5(double value, int digits) {
                return Math.Round(value, digits);
            }
            internal static string GetKilometersPerHourShort() {
                return Properties.Units.ResourcesUnits.KilometersPerHourShort;
            }
            internal static string GetMilesPerHourShort() {
                return Properties.Units.ResourcesUnits.MilesPerHourShort;
            }
            internal static string FormatString7(string format, object arg0, object arg1) {
                return string.Format(format, arg0, arg1);
            }
            /// <summary>
            /// Lets one TripDisplayItem be read from any trip or group average in the given unit
            /// system, without a separate getter for each measure.
            /// </summary>
            internal static double GetDisplayItemValue(object trip, TripDisplayItem item, UnitSystem unitSystem) {
                return ((TripStatistics)trip).GetDisplayItemValue(item, unitSystem);
            }
            internal static void SetBackColor(object control, Color value) {
                ((Control)control).BackColor = value;
            }
            /// <summary>
            /// GetBackColor can read one control's colour and the SetBackColor variants can copy it
            /// onto another. An unset BackColor reports the parent's colour.
            /// </summary>
            internal static Color GetBackColor(object control) {
                return ((Control)control).BackColor;
            }
            internal static void SetBackColor2(object control, Color value) {
                ((Control)control).BackColor = value;
            }
            /// <summary>
            /// FlatAppearance.CheckedBackColor only shows when the button's FlatStyle is Flat and
            /// the button is checked, so SetFlatStyle must be applied for these colours to appear.
            /// </summary>
            internal static FlatButtonAppearance GetFlatAppearance(object button) {
                return ((ButtonBase)button).FlatAppearance;
            }
            internal static void SetCheckedBackColor(object appearance, Color value) {
                ((FlatButtonAppearance)appearance).CheckedBackColor = value;
            }
            internal static FlatButtonAppearance GetFlatAppearance2(object button) {
                return ((ButtonBase)button).FlatAppearance;
            }
            internal static void SetCheckedBackColor2(object appearance, Color value) {
                ((FlatButtonAppearance)appearance).CheckedBackColor = value;
            }
            internal static FlatButtonAppearance GetFlatAppearance3(object button) {
                return ((ButtonBase)button).FlatAppearance;
            }
            internal static void SetCheckedBackColor3(object appearance, Color value) {
                ((FlatButtonAppearance)appearance).CheckedBackColor = value;
            }
            internal static FlatButtonAppearance GetFlatAppearance4(object button) {
                return ((ButtonBase)button).FlatAppearance;
            }
            internal static void SetCheckedBackColor4(object appearance, Color value) {
                ((FlatButtonAppearance)appearance).CheckedBackColor = value;
            }
            /// <summary>
            /// Enumerating a table's controls takes this order: GetTableControls, GetEnumerator,
            /// then MoveNext, reading GetCurrent only after MoveNext has returned true. Reading
            /// Current before the first MoveNext or after it returns false is invalid.
            /// </summary>
            internal static TableLayoutControlCollection GetTableControls(object panel) {
                return ((TableLayoutPanel)panel).Controls;
            }
            internal static IEnumerator GetEnumerator(object collection) {
                return ((System.Windows.Forms.Layout.ArrangedElementCollection)collection).GetEnumerator();
            }
            internal static object GetCurrent(object enumerator) {
                return ((IEnumerator)enumerator).Current;
            }
            internal static void SetFlatStyle(object button, System.Windows.Forms.FlatStyle value) {
                ((ButtonBase)button).FlatStyle = value;
            }
            /// <summary>
            /// The graph settings' fore colour can be passed to SetForeColor so the surrounding
            /// controls share the graph's text colour.
            /// </summary>
            internal static Color GetSettingsForeColor(object settings) {
                return ((BarGraphSettings)settings).ForeColor;
            }
            internal static void SetForeColor(object control, Color value) {
                ((Control)control).ForeColor = value;
            }
            internal static FlatButtonAppearance GetFlatAppearance5(object button) {
                return ((ButtonBase)button).FlatAppearance;
            }
            internal static void SetCheckedBackColor5(object appearance, Color value) {
                ((FlatButtonAppearance)appearance).CheckedBackColor = value;
            }
            /// <summary>
            /// Control.Font is ambient: a control with no font of its own reports its parent's.
            /// Setting a font on a container also changes children that have not set their own.
            /// </summary>
            internal static Font GetFont(object control) {
                return ((Control)control).Font;
            }
            internal static void SetFont(object control, Font value) {
                ((Control)control).Font = value;
            }
            internal static bool MoveNext(object enumerator) {
                return ((IEnumerator)enumerator).MoveNext();
            }
            /// <summary>
            /// Disposes through IDisposable, so any argument that does not implement it throws
            /// InvalidCastException.
            /// </summary>
            internal static void DisposeObject(object disposable) {
                ((IDisposable)disposable).Dispose();
            }
            /// <summary>
            /// Reaches the grid's base appearance through its DisplayLayout. SetAppearanceBackColor
            /// can then give the grid the colour read from a control by GetBackColor2.
            /// </summary>
            internal static UltraGridLayout GetDisplayLayout(object grid) {
                return ((UltraGridBase)grid).DisplayLayout;
            }
            internal static Infragistics.Win.AppearanceBase GetLayoutAppearance(object layout) {
                return ((UltraGridLayout)layout).Appearance;
            }
            internal static Color GetBackColor2(object control) {
                return ((Control)control).BackColor;
            }
            internal static void SetAppearanceBackColor(object appearance, Color value) {
                ((Infragistics.Win.AppearanceBase)appearance).BackColor = value;
            }
            /// <summary>
            /// The tab control's appearance takes the same AppearanceBase setters as the grid's, so
            /// both can be themed with the same calls.
            /// </summary>
            internal static Infragistics.Win.AppearanceBase GetTabAppearance(object tabControl) {
                return ((Infragistics.Win.UltraWinTabControl.UltraTabControlBase)tabControl).Appearance;
            }
            /// <summary>
            /// Returns the fixed Color.Black, with no input.
            /// </summary>
            internal static Color GetBlack() {
                return Color.Black;
            }
            internal static void SetAppearanceForeColor(object appearance, Color value) {
                ((Infragistics.Win.AppearanceBase)appearance).ForeColor = value;
            }
            /// <summary>
            /// DisplayError and the ClearError variants act on the same IErrorDisplay, so an error
            /// shown through it stays until one of the ClearError calls runs.
            /// </summary>
            internal static void DisplayError(object errorDisplay, Exception exception) {
                ((IErrorDisplay)errorDisplay).DisplayError(exception);
            }
            internal static void ClearError(object errorDisplay) {
                ((IErrorDisplay)errorDisplay).ClearError();
            }
            /// <summary>
            /// Setting Enabled to false on a container disables all of its child controls as well.
            /// </summary>
            internal static void SetEnabled(object control, bool value) {
                ((Control)control).Enabled = value;
            }
            internal static void SetEnabled2(object control, bool value) {
                ((Control)control).Enabled = value;
            }
            /// <summary>
            /// IsChecked9 through IsChecked18 repeat IsChecked1's body, each reading whichever
            /// radio button it is given.
            /// </summary>
            internal static bool IsChecked9(object control) {
                return ((RadioButton)control).Checked;
            }
            internal static void ClearError2(object errorDisplay) {
                ((IErrorDisplay)errorDisplay).ClearError();
            }
            internal static void SetEnabled3(object control, bool value) {
                ((Control)control).Enabled = value;
            }
            internal static void SetEnabled4(object control, bool value) {
                ((Control)control).Enabled = value;
            }
            internal static bool IsChecked10(object control) {
                return ((RadioButton)control).Checked;
            }
            internal static void ClearError3(object errorDisplay) {
                ((IErrorDisplay)errorDisplay).ClearError();
            }
            internal static void SetEnabled5(object control, bool value) {
                ((Control)control).Enabled = value;
            }
            internal static void SetEnabled6(object control, bool value) {
                ((Control)control).Enabled = value;
            }
            internal static bool IsChecked11(object control) {
                return ((RadioButton)control).Checked;
            }
            internal static void ClearError4(object errorDisplay) {
                ((IErrorDisplay)errorDisplay).ClearError();
            }
            internal static void SetEnabled7(object control, bool value) {
                ((Control)control).Enabled = value;
            }
            internal static void SetEnabled8(object control, bool value) {
                ((Control)control).Enabled = value;
            }
            internal static bool IsChecked12(object control) {
                return ((RadioButton)control).Checked;
            }
            internal static bool IsChecked13(object control) {
                return ((RadioButton)control).Checked;
            }
            internal static bool IsChecked14(object control) {
                return ((RadioButton)control).Checked;
            }
            internal static bool IsChecked15(object control) {
                return ((RadioButton)control).Checked;
            }
            internal static bool IsChecked16(object control) {
                return ((RadioButton)control).Checked;
            }
            internal static bool IsChecked17(object control) {
                return ((RadioButton)control).Checked;
            }
            internal static bool IsChecked18(object control) {
                return ((RadioButton)control).Checked;
            }
            internal static void ClearError5(object errorDisplay) {
                ((IErrorDisplay)errorDisplay).ClearError();
            }
            internal static void SetEnabled9(object control, bool value) {
                ((Control)control).Enabled = value;
            }
            internal static void ClearError6(object errorDisplay) {
                ((IErrorDisplay)errorDisplay).ClearError();
            }
            internal static void SetEnabled10(object control, bool value) {
                ((Control)control).Enabled = value;
            }
            /// <summary>
            /// Places a control inside a PopupDialogForm before the form is shown.
            /// </summary>
            internal static void SetUserControl(object dialog, Control control) {
                ((PopupDialogForm)dialog).SetUserControl(control);
            }
            /// <summary>
            /// ShowDialog blocks until the form closes and returns its DialogResult. A form shown
            /// this way is not disposed when it closes, which is why a separate Dispose call such
            /// as DisposeObject2 is needed afterwards.
            /// </summary>
            internal static DialogResult ShowDialog(object form, IWin32Window owner) {
                return ((Form)form).ShowDialog(owner);
            }
            /// <summary>
            /// Has the same body as GetGraphSettings and ApplySettings, so settings can be copied
            /// between graphs after a dialog closes.
            /// </summary>
            internal static BarGraphSettings GetGraphSettings2(object graph) {
                return ((BarGraph)graph).GraphSettings;
            }
            internal static void ApplySettings2(object settings, BarGraphSettings source) {
                ((BarGraphSettings)settings).Apply(source);
            }
            internal static void DisposeObject2(object disposable) {
                ((IDisposable)disposable).Dispose();
            }
            /// <summary>
            /// Both parameters are typed, so nothing is cast; the control and the delegate go to
            /// ThreadHelper unchanged.
            /// </summary>
            internal static void SyncExecute(Control control, MethodInvoker method) {
                ThreadHelper.SyncExecute(control, method);
            }
            /// <summary>
            /// Returns the rows the grid is about to delete.
            /// </summary>
            internal static UltraGridRow[] GetDeletedRows(object args) {
                return ((BeforeRowsDeletedEventArgs)args).Rows;
            }
            /// <summary>
            /// Setting Cancel to true on the event arguments stops the pending deletion.
            /// </summary>
            internal static void SetCancel(object args, bool value) {
                ((CancelEventArgs)args).Cancel = value;
            }
            /// <summary>
            /// Setting DisplayPromptMsg to false stops the grid's built-in delete confirmation, so
            /// any confirmation comes from a ShowMessage call instead.
            /// </summary>
            internal static void SetDisplayPromptMsg(object args, bool value) {
                ((BeforeRowsDeletedEventArgs)args).DisplayPromptMsg = value;
            }
            /// <summary>
            /// MessageBox.Show blocks until the user answers and returns the button pressed as a
            /// DialogResult. The owner keeps the box modal over that window.
            /// </summary>
            internal static DialogResult ShowMessage(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) {
                return MessageBox.Show(owner, text, caption, buttons, icon);
            }
            internal static void SetCancel2(object args, bool value) {
                ((CancelEventArgs)args).Cancel = value;
            }
            /// <summary>
            /// A grid row's ListObject is cast by GetDataRowTag to UltraDataRow, so the grid must
            /// be bound to the UltraDataSource rows. The tag read from that row is then the object
            /// SetDataRowTag stored.
            /// </summary>
            internal static object GetListObject(object row) {
                return ((UltraGridRow)row).ListObject;
            }
            internal static object GetDataRowTag(object row) {
                return ((UltraDataRow)row).Tag;
            }
            /// <summary>
            /// CanDelete is read from the same trip that DeleteTrip would delete, so a delete can
            /// be skipped when the trip reports it cannot be deleted.
            /// </summary>
            internal static bool CanDelete(object trip) {
                return ((TripStatistics)trip).CanDelete;
            }
            internal static void DeleteTrip(object trip) {
                ((TripStatistics)trip).Delete();
            }
            /// <summary>
            /// Selected rows are reached in two steps: Selected, then Rows. GetCount and GetAll
            /// then read that collection through SparseCollectionBase.
            /// </summary>
            internal static Selected GetSelected(object grid) {
                return ((UltraGrid)grid).Selected;
            }
            internal static SelectedRowsCollection GetSelectedRows(object selected) {
                return ((Selected)selected).Rows;
            }
            internal static int GetCount(object collection) {
                return ((Infragistics.Shared.SparseCollectionBase)collection).Count;
            }
            internal static int GetCount2(object collection) {
                return ((Infragistics.Shared.SparseCollectionBase)collection).Count;
            }
            /// <summary>
            /// GetAll returns the selected rows as object[], so each element is cast again by
            /// IsGroupByRow or GetListObject.
            /// </summary>
            internal static object[] GetAll(object collection) {
                return ((Infragistics.Shared.SparseCollectionBase)collection).All;
            }
            /// <summary>
            /// Group-by rows are headers for grouped rows and stand for no single trip, which is
            /// why they can be told apart before their list object is used.
            /// </summary>
            internal static bool IsGroupByRow(object row) {
                return ((UltraGridRow)row).IsGroupByRow;
            }
            internal static DialogResult ShowMessage2(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) {
                return MessageBox.Show(owner, text, caption, buttons, icon);
            }
            internal static void DeleteTrip2(object trip) {
                ((TripStatistics)trip).Delete();
            }
            /// <summary>
            /// Gets the tab from a tab event, and GetTabPage then gets the page control that the
            /// tab shows.
            /// </summary>
            internal static Infragistics.Win.UltraWinTabControl.UltraTab GetTab(object args) {
                return ((Infragistics.Win.UltraWinTabControl.TabEventArgs)args).Tab;
            }
            internal static Infragistics.Win.UltraWinTabControl.UltraTabPageControl GetTabPage(object tab) {
                return ((Infragistics.Win.UltraWinTabControl.UltraTab)tab).TabPage;
            }
            internal static Selected GetSelected2(object grid) {
                return ((UltraGrid)grid).Selected;
            }
            internal static SelectedRowsCollection GetSelectedRows2(object selected) {
                return ((Selected)selected).Rows;
            }
            internal static int GetCount3(object collection) {
                return ((Infragistics.Shared.SparseCollectionBase)collection).Count;
            }
            /// <summary>
            /// Hiding a control with Visible set to false also hides its children.
            /// </summary>
            internal static void SetVisible(object control, bool value) {
                ((Control)control).Visible = value;
            }
            internal static Selected GetSelected3(object grid) {
                return ((UltraGrid)grid).Selected;
            }
            internal static SelectedRowsCollection GetSelectedRows3(object selected) {
                return ((Selected)selected).Rows;
            }
            internal static int GetCount4(object collection) {
                return ((Infragistics.Shared.SparseCollectionBase)collection).Count;
            }
            internal static void SetEnabled11(object control, bool value) {
                ((Control)control).Enabled = value;
            }
            internal static void DisposeObject3(object disposable) {
                ((IDisposable)disposable).Dispose();
            }
            /// <summary>
            /// Calls the viewer's protected Dispose(bool) overload. A nested class may call
            /// protected members of its containing type on an instance of that type.
            /// </summary>
            internal static void DisposeContainer(object container, bool disposing) {
                ((TripStatisticsViewer)container).Dispose(disposing);
            }
            /// <summary>
            /// Each SuspendLayout must be matched by a ResumeLayout on the same control. Calls
            /// nest, and layout only runs again once all of them are resumed.
            /// </summary>
            internal static void SuspendLayout1(object control) {
                ((Control)control).SuspendLayout();
            }
            internal static void SuspendLayout2(object control) {
                ((Control)control).SuspendLayout();
            }
            internal static void SuspendLayout3(object control) {
                ((Control)control).SuspendLayout();
            }
            internal static void SuspendLayout4(object control) {
                ((Control)control).SuspendLayout();
            }
            internal static void SuspendLayout5(object control) {
                ((Control)control).SuspendLayout();
            }
            /// <summary>
            /// BeginInit must be followed by EndInit on the same component; until then, property
            /// changes may be held back rather than applied one by one.
            /// </summary>
            internal static void BeginInit1(object component) {
                ((ISupportInitialize)component).BeginInit();
            }
            internal static void BeginInit2(object component) {
                ((ISupportInitialize)component).BeginInit();
            }
            internal static void SuspendLayout6(object control) {
                ((Control)control).SuspendLayout();
            }
            internal static void SuspendLayout7(object control) {
                ((Control)control).SuspendLayout();
            }
            internal static void BeginInit3(object component) {
                ((ISupportInitialize)component).BeginInit();
            }
            internal static void SuspendLayout8(object control) {
                ((Control)control).SuspendLayout();
            }
            internal static void SuspendLayout9(object control) {
                ((Control)control).SuspendLayout();
            }
            /// <summary>
            /// GetControls returns a control's child collection, to which AddControl appends a
            /// child. Adding a control already parented elsewhere moves it.
            /// </summary>
            internal static Control.ControlCollection GetControls(object control) {
                return ((Control)control).Controls;
            }
            internal static void AddControl(object controls, Control control) {
                ((Control.ControlCollection)controls).Add(control);
            }
            internal static void SetLocation(object control, Point value) {
                ((Control)control).Location = value;
            }
            internal static void SetName(object control, string value) {
                ((Control)control).Name = value;
            }
            internal static void SetSize(object control, Size value) {
                ((Control)control).Size = value;
            }
            /// <summary>
            /// ColumnCount sets the table's column count; the column styles added next describe how
            /// wide those columns are.
            /// </summary>
            internal static void SetColumnCount(object panel, int value) {
                ((TableLayoutPanel)panel).ColumnCount = value;
            }
            internal static TableLayoutColumnStyleCollection GetColumnStyles(object panel) {
                return ((TableLayoutPanel)panel).ColumnStyles;
            }
            internal static int AddColumnStyle(object styles, System.Windows.Forms.ColumnStyle style) {
                return ((TableLayoutColumnStyleCollection)styles).Add(style);
            }
            internal static TableLayoutColumnStyleCollection GetColumnStyles2(object panel) {
                return ((TableLayoutPanel)panel).ColumnStyles;
            }
            internal static int AddColumnStyle2(object styles, System.Windows.Forms.ColumnStyle style) {
                return ((TableLayoutColumnStyleCollection)styles).Add(style);
            }
            internal static TableLayoutControlCollection GetTableControls2(object panel) {
                return ((TableLayoutPanel)panel).Controls;
            }
            /// <summary>
            /// Adds a control at a given column and row of the table, so the order of these calls
            /// does not decide where the control ends up.
            /// </summary>
            internal static void AddTableControl(object controls, Control control, int column, int row) {
                ((TableLayoutControlCollection)controls).Add(control, column, row);
            }
            internal static TableLayoutControlCollection GetTableControls3(object panel) {
                return ((TableLayoutPanel)panel).Controls;
            }
            internal static void AddTableControl2(object controls, Control control, int column, int row) {
                ((TableLayoutControlCollection)controls).Add(control, column, row);
            }
            /// <summary>
            /// Docking makes the control fill or attach to an edge of its parent; for a docked
            /// control, Location and Size are then managed by that parent's layout.
            /// </summary>
            internal static void SetDock(object control, System.Windows.Forms.DockStyle value) {
                ((Control)control).Dock = value;
            }
            internal static void SetLocation2(object control, Point value) {
                ((Control)control).Location = value;
            }
            internal static void SetName2(object control, string value) {
                ((Control)control).Name = value;
            }
            /// <summary>
            /// RowCount and the row styles work like ColumnCount and the column styles, for heights
            /// instead of widths.
            /// </summary>
            internal static void SetRowCount(object panel, int value) {
                ((TableLayoutPanel)panel).RowCount = value;
            }
            internal static TableLayoutRowStyleCollection GetRowStyles(object panel) {
                return ((TableLayoutPanel)panel).RowStyles;
            }
            internal static int AddRowStyle(object styles, System.Windows.Forms.RowStyle style) {
                return ((TableLayoutRowStyleCollection)styles).Add(style);
            }
            internal static void SetSize2(object control, Size value) {
                ((Control)control).Size = value;
            }
            /// <summary>
            /// TabIndex sets the control's place in keyboard Tab order among its siblings.
            /// </summary>
            internal static void SetTabIndex(object control, int value) {
                ((Control)control).TabIndex = value;
            }
        }

        #endregion
    }
}
