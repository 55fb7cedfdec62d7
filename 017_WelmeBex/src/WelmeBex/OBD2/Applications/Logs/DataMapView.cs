/*
 * Builds a coloured grid from live readings: one chosen reading picks the row, another picks the
 * column, and a third is accumulated into the cell where they meet. Initialize stores the context,
 * applies a configuration and subscribes to PID, fuel rate and fuel efficiency events. Each
 * handler routes a matching value to the Y, X or Z input of the shared GraphData3D. When that
 * table reports an updated point, the matching grid cell is rewritten through
 * ThreadHelper.SyncExecute with the chosen statistic and a colour. Collection is gated by a flag,
 * and PrepareDispose is the only place the event handlers are detached.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using WelmeBex.Utilities;
using WelmeBex.Utilities.Fuel;
using WelmeBex.Interfaces.Plotting;
using WelmeBex.Common;
using WelmeBex.Interfaces;

namespace WelmeBex.OBD2.Applications.Logs
{
  public partial class DataMapView : UserControl
  {
    private IContext context;
    /// <summary>
    /// Accumulates incoming X, Y and Z values; its Table3D raises TablePointUpdated, which is the
    /// only path that writes values into the grid. Its X scale indexes grid columns and its Y scale
    /// indexes grid rows.
    /// </summary>
    private GraphData3D cellData;
    private DataMapConfiguration dataMapConfiguration;
    private LoggableItem rowItem;
    private LoggableItem columnItem;
    private LoggableItem cellItem;
    private ColorMap colorMap;
    /// <summary>
    /// Gate read by all three data handlers. IsCollecting also requires a live connection or active
    /// playback, so setting this flag alone does not make IsCollecting true.
    /// </summary>
    private bool collectData;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.DataGridView dataMapTable;
    private System.Windows.Forms.TableLayoutPanel mapLayoutPanel;
    private RotatableLabel rowLabel;
    private RotatableLabel columnLabel;
    private System.Windows.Forms.TableLayoutPanel outerLayoutPanel;
    private RotatableLabel cellLabel;
    /// <summary>
    /// Digits kept when rounding a cell for display; applying a configuration replaces it with the
    /// configuration's value.
    /// </summary>
    private int cellPrecision = 3;
    /// <summary>
    /// Captured once from the scan tool in Initialize. Every incoming value and unit label is
    /// converted to this system, so a later unit change on the scan tool is not picked up by this
    /// view.
    /// </summary>
    private UnitSystem selectedUnitSystem = UnitSystem.English;
    private StatisticalValue statisticalValue = StatisticalValue.Minimum;

    public DataMapView()
    {
      InitializeComponent();
    }

    public DataMapConfiguration Configuration
    {
      get
      {
        return this.dataMapConfiguration;
      }

      set
      {
        // Refused only while IsCollecting is true; with the flag set but no connection or
        // playback, the configuration can still be replaced.
        if (this.IsCollecting)
        {
          throw new InvalidOperationException("Can't change configuration during collection.");
        }

        this.dataMapConfiguration = value;
        this.rowItem = this.dataMapConfiguration.RowItem;
        this.columnItem = this.dataMapConfiguration.ColumnItem;
        this.cellItem = this.dataMapConfiguration.CellItem;

        // These are set before the new table is wired up, because UpdateCellValue reads the colour
        // map, precision and statistic for every point it draws.
        this.colorMap = this.dataMapConfiguration.ColorMap;
        this.cellPrecision = this.dataMapConfiguration.CellPrecision;
        this.statisticalValue = this.dataMapConfiguration.StatisticalValue;

        // Detach the old table so its later updates no longer write into the grid; on the first
        // call cellData is still null, so there is nothing to detach.
        if (this.cellData != null)
        {
          this.cellData.Table3D.TablePointUpdated -= this.UpdateCellValue;
        }

        // The column scale becomes X and the row scale becomes Y, matching UpdateCellValue, which
        // takes the row by yIndex and the cell within it by xIndex.
        this.cellData = new GraphData3D(this.dataMapConfiguration.ColumnScale, this.dataMapConfiguration.RowScale);
        this.cellData.Table3D.TablePointUpdated += this.UpdateCellValue;
        this.CreateTable();
        this.UpdateAxisLabels();
      }
    }

    /// <summary>
    /// Lays the grid out for the configuration: one column per point of the column scale and one
    /// row per point of the row scale, headed by the scale values rounded to their precision, in
    /// cells of the configured size.
    /// </summary>
    private void CreateTable()
    {
      this.dataMapTable.Rows.Clear();
      this.dataMapTable.Columns.Clear();
      foreach (double columnValue in this.dataMapConfiguration.ColumnScale.GetScaleValues())
      {
        DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
        column.HeaderText = Math.Round(columnValue, this.dataMapConfiguration.ColumnPrecision).ToString();
        column.Width = this.dataMapConfiguration.CellWidth;
        column.SortMode = DataGridViewColumnSortMode.NotSortable;
        this.dataMapTable.Columns.Add(column);
      }
      foreach (double rowValue in this.dataMapConfiguration.RowScale.GetScaleValues())
      {
        DataGridViewRow row = this.dataMapTable.Rows[this.dataMapTable.Rows.Add()];
        row.HeaderCell.Value = Math.Round(rowValue, this.dataMapConfiguration.RowPrecision).ToString();
        row.Height = this.dataMapConfiguration.CellHeight;
      }
    }

    public StatisticalValue StatisticalValue
    {
      get
      {
        return this.statisticalValue;
      }

      set
      {
        if (this.statisticalValue != value)
        {
          this.statisticalValue = value;
          // Written back so the stored configuration keeps the statistic chosen here.
          this.dataMapConfiguration.StatisticalValue = this.statisticalValue;

          Table3D map = this.cellData.Table3D;

          // Updating all values is very time consuming, only update values already collected.
          for (int x = 0; x < map.XScale.NumberOfPoints; x++)
          {
            for (int y = 0; y < map.YScale.NumberOfPoints; y++)
            {
              // Positions with a null point are left as they are. For example, a 16 by 12 table
              // checks all 192 positions but redraws only the non-null ones.
              PointZ p = map.GetPoint(x, y);
              if (p != null)
              {
                this.UpdateCellValue(x, y, p);
              }
            }
          }
        }
      }
    }

    public bool IsCollecting
    {
      get
      {
        // Reads context, so this is only usable after Initialize has set it.
        return this.collectData && (this.context.ScanTool.Connected || this.context.PidMonitor.Playback.IsPlaybackActive);
      }

      set
      {
        this.collectData = value;
      }
    }

    public PID[] RequiredPIDs
    {
      get
      {
        // Gathers the PIDs of the row, column and cell items in that order, skipping duplicates,
        // so a PID used on two axes appears once.
        List<PID> requiredPIDs = new List<PID>();

        if (this.dataMapConfiguration.RowItem != null)
        {
          foreach (PID pid in this.dataMapConfiguration.RowItem.GetRequiredPIDs())
          {
            if (!requiredPIDs.Contains(pid))
            {
              requiredPIDs.Add(pid);
            }
          }
        }

        if (this.dataMapConfiguration.ColumnItem != null)
        {
          foreach (PID pid in this.dataMapConfiguration.ColumnItem.GetRequiredPIDs())
          {
            if (!requiredPIDs.Contains(pid))
            {
              requiredPIDs.Add(pid);
            }
          }
        }

        if (this.dataMapConfiguration.CellItem != null)
        {
          foreach (PID pid in this.dataMapConfiguration.CellItem.GetRequiredPIDs())
          {
            if (!requiredPIDs.Contains(pid))
            {
              requiredPIDs.Add(pid);
            }
          }
        }

        return requiredPIDs.ToArray();
      }
    }

    public bool IsEmpty
    {
      get
      {
        return this.cellData.Table3D.IsEmpty;
      }
    }

    public void Initialize(IContext context, DataMapConfiguration dataMapConfiguration)
    {
      this.context = context;
      // The context must be set before Configuration is applied, because applying it formats the
      // axis labels through context.ScanTool.
      this.selectedUnitSystem = this.context.ScanTool.UnitSystem;

      this.Configuration = dataMapConfiguration;

      // These subscriptions remain until PrepareDispose; each further call to Initialize adds
      // another subscription to each event.
      this.context.PidMonitor.NewPIDResponseArrived += this.NewPIDResponseArrived;
      this.context.FuelCalculator.NewFuelRateArrived += this.NewFuelRateArrived;
      this.context.FuelCalculator.NewFuelEfficiencyArrived += this.NewFuelEfficiencyArrived;
    }

    private void UpdateAxisLabels()
    {
      // The vertical columnLabel sits to the left of the grid and the horizontal rowLabel sits
      // above it. The row item, which feeds Y and picks the grid row, is therefore shown on
      // columnLabel, and the column item on rowLabel.
      this.columnLabel.Text = this.FormatLoggableLabel(this.rowItem);
      this.rowLabel.Text = this.FormatLoggableLabel(this.columnItem);
      this.cellLabel.Text = this.FormatLoggableLabel(this.cellItem);
    }

    private string FormatLoggableLabel(LoggableItem e)
    {
      string name = e.Name;
      string units = e.GetUnitsName(this.selectedUnitSystem);
      // Units are appended only when the item reports some, for example "Speed (km/h)"; otherwise
      // the bare name is used.
      if (!string.IsNullOrEmpty(units))
      {
        name = string.Format("{0} ({1})", name, units);
      }

      return name;
    }

    public void SetColorMode(ColorTheme theme)
    {
      Themer.RecurseControlColorTheme(this, theme);
    }

    private void DisplayError(Exception e)
    {
      this.context.StatusDisplay.DisplayError(e);
    }

    private void AddZToMapPoint(double z)
    {
      this.cellData.AddZ(z);
    }

    private void AddXToMapPoint(double x)
    {
      this.cellData.AddX(x);
    }

    private void AddYToMapPoint(double y)
    {
      this.cellData.AddY(y);
    }

    private void UpdateCellValue(int xIndex, int yIndex, PointZ p)
    {
      DataGridViewCell cell = this.dataMapTable.Rows[yIndex].Cells[xIndex];

      // The displayed value is rounded to cellPrecision, so 12.34567 at precision 3 shows 12.346;
      // the colour is taken from the unrounded value.
      double value = p.GetValue(this.statisticalValue);
      cell.Value = Math.Round(value, this.cellPrecision);
      // For the sample count, the colour comes from the point's mean instead of from the displayed
      // statistic.
      if (this.statisticalValue == StatisticalValue.NumberOfSamples)
      {
        value = p.GetValue(StatisticalValue.Mean);
      }

      cell.Style.BackColor = this.colorMap.GetColor(value);
    }

    public void ClearData()
    {
      // The stored points are cleared first. Every grid cell is then blanked and set to white,
      // overwriting the colour-map colours.
      this.cellData.Table3D.Clear();
      for (int yIndex = 0; yIndex < this.dataMapTable.Rows.Count; yIndex++)
      {
        for (int xIndex = 0; xIndex < this.dataMapTable.Rows[yIndex].Cells.Count; xIndex++)
        {
          this.dataMapTable.Rows[yIndex].Cells[xIndex].Value = null;
          this.dataMapTable.Rows[yIndex].Cells[xIndex].Style.BackColor = System.Drawing.Color.White;
        }
      }
    }

    public void SetCollection(bool enableCollection)
    {
      // Same effect as the IsCollecting setter; each handler sees the new value at its next event.
      if (enableCollection != this.collectData)
      {
        this.collectData = enableCollection;
      }
    }

    /// <summary>
    /// Dispose does not detach these, so this must be called before the control is discarded;
    /// otherwise the context keeps invoking the handlers.
    /// </summary>
    public void PrepareDispose()
    {
      this.context.PidMonitor.NewPIDResponseArrived -= this.NewPIDResponseArrived;
      this.context.FuelCalculator.NewFuelRateArrived -= this.NewFuelRateArrived;
      this.context.FuelCalculator.NewFuelEfficiencyArrived -= this.NewFuelEfficiencyArrived;
    }

    private void NewPIDResponseArrived(object source, PIDResponseEventArgs e)
    {
      try
      {
        // The flag is checked per event, so turning collection off drops further readings at once,
        // while points already stored remain.
        if (this.collectData)
        {
          GenericPIDResponse response = e.PIDResponse;
          if (response != null)
          {
            // Each axis is tested independently, so a PID chosen for more than one axis feeds each
            // of them from the same response. Row feeds Y, column feeds X and cell feeds Z.
            if (this.rowItem is PIDLoggableItem && ((PIDLoggableItem)this.rowItem).PID == response.PID)
            {
              this.AddYToMapPoint(response.GetValue(this.selectedUnitSystem));
            }

            if (this.columnItem is PIDLoggableItem && ((PIDLoggableItem)this.columnItem).PID == response.PID)
            {
              this.AddXToMapPoint(response.GetValue(this.selectedUnitSystem));
            }

            if (this.cellItem is PIDLoggableItem && ((PIDLoggableItem)this.cellItem).PID == response.PID)
            {
              this.AddZToMapPoint(response.GetValue(this.selectedUnitSystem));
            }
          }
        }
      }
      catch (Exception exception)
      {
        // Errors go to the status display rather than back to the PID monitor that raised the
        // event.
        this.DisplayError(exception);
      }
    }

    private void NewFuelEfficiencyArrived(object source, FuelEfficiencyEventArgs e)
    {
      try
      {
        if (this.collectData)
        {
          // Only the two efficiency display types are handled here. A FuelRate item is fed by
          // NewFuelRateArrived instead, and other types are ignored.
          if (this.rowItem is FuelLoggableItem)
          {
            FuelLoggableItem fuelLoggableItem = (FuelLoggableItem)rowItem;
            switch (fuelLoggableItem.FuelDisplayType)
            {
              case FuelDisplayType.InstantFuelEconomy:
                // InstantMPG feeds instant-efficiency items and TotalMPG feeds average-efficiency
                // items; both are converted to the selected unit system before they are stored.
                this.AddYToMapPoint(FuelCalculator.ConvertFuelEfficiencyUnits(e.InstantMPG, this.selectedUnitSystem));
                break;

              case FuelDisplayType.TotalFuelEconomy:
                this.AddYToMapPoint(FuelCalculator.ConvertFuelEfficiencyUnits(e.TotalMPG, this.selectedUnitSystem));
                break;
            }
          }

          if (this.columnItem is FuelLoggableItem)
          {
            FuelLoggableItem fuelLoggableItem = (FuelLoggableItem)columnItem;
            switch (fuelLoggableItem.FuelDisplayType)
            {
              case FuelDisplayType.InstantFuelEconomy:
                this.AddXToMapPoint(FuelCalculator.ConvertFuelEfficiencyUnits(e.InstantMPG, this.selectedUnitSystem));
                break;

              case FuelDisplayType.TotalFuelEconomy:
                this.AddXToMapPoint(FuelCalculator.ConvertFuelEfficiencyUnits(e.TotalMPG, this.selectedUnitSystem));
                break;
            }
          }

          if (this.cellItem is FuelLoggableItem)
          {
            FuelLoggableItem fuelLoggableItem = (FuelLoggableItem)cellItem;
            switch (fuelLoggableItem.FuelDisplayType)
            {
              case FuelDisplayType.InstantFuelEconomy:
                this.AddZToMapPoint(FuelCalculator.ConvertFuelEfficiencyUnits(e.InstantMPG, this.selectedUnitSystem));
                break;

              case FuelDisplayType.TotalFuelEconomy:
                this.AddZToMapPoint(FuelCalculator.ConvertFuelEfficiencyUnits(e.TotalMPG, this.selectedUnitSystem));
                break;
            }
          }
        }
      }
      catch (Exception exception)
      {
        this.DisplayError(exception);
      }
    }

    private void NewFuelRateArrived(object source, FuelRateEventArgs e)
    {
      try
      {
        if (this.collectData)
        {
          if (this.rowItem is FuelLoggableItem)
          {
            FuelLoggableItem fuelLoggableItem = (FuelLoggableItem)rowItem;
            // Fuel rate events feed only items whose display type is FuelRate; this mirrors the
            // efficiency handler.
            if (fuelLoggableItem.FuelDisplayType == FuelDisplayType.FuelRate)
            {
              this.AddYToMapPoint(FuelCalculator.ConvertFuelRateUnits(e.NewValue, this.selectedUnitSystem));
            }
          }

          if (this.columnItem is FuelLoggableItem)
          {
            FuelLoggableItem fuelLoggableItem = (FuelLoggableItem)columnItem;
            if (fuelLoggableItem.FuelDisplayType == FuelDisplayType.FuelRate)
            {
              this.AddXToMapPoint(FuelCalculator.ConvertFuelRateUnits(e.NewValue, this.selectedUnitSystem));
            }
          }

          if (this.cellItem is FuelLoggableItem)
          {
            FuelLoggableItem fuelLoggableItem = (FuelLoggableItem)cellItem;
            if (fuelLoggableItem.FuelDisplayType == FuelDisplayType.FuelRate)
            {
              this.AddZToMapPoint(FuelCalculator.ConvertFuelRateUnits(e.NewValue, this.selectedUnitSystem));
            }
          }
        }
      }
      catch (Exception exception)
      {
        this.DisplayError(exception);
      }
    }

    private void UpdateCellValue(object source, TablePointEventArgs e)
    {
      // Cell writes go through ThreadHelper.SyncExecute with this control, so the DataGridView is
      // updated on its owning thread whichever thread raised the table event. Errors are reported
      // instead of being thrown back into the table.
      ThreadHelper.SyncExecute(
        this,
        new MethodInvoker(
          delegate()
          {
            try
            {
              this.UpdateCellValue(e.XIndex, e.YIndex, e.PointZ);
            }
            catch (Exception exception)
            {
              this.DisplayError(exception);
            }
          }));
    }

    protected override void Dispose(bool disposing)
    {
        // Releases the designer components only; the context subscriptions are removed by
        // PrepareDispose.
        if (disposing && (components != null))
        {
          components.Dispose();
        }

        base.Dispose(disposing);
      }

    /// <summary>
    /// A 30 pixel header row holds the cell label above an inner panel. The inner panel's 25 pixel
    /// left column holds the vertical row-axis label and its 25 pixel top row holds the horizontal
    /// column-axis label, with the grid filling the rest. The grid is read-only, selects single
    /// cells only, and users cannot add, delete or resize rows.
    /// </summary>
    private void InitializeComponent()
    {
          System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
          System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
          System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
          System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
          this.dataMapTable = new System.Windows.Forms.DataGridView();
          this.mapLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
          this.rowLabel = new RotatableLabel();
          this.columnLabel = new RotatableLabel();
          this.outerLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
          this.cellLabel = new RotatableLabel();
          ((System.ComponentModel.ISupportInitialize)(this.dataMapTable)).BeginInit();
          this.mapLayoutPanel.SuspendLayout();
          this.outerLayoutPanel.SuspendLayout();
          this.SuspendLayout();
          // 
          // dataMapTable
          // 
          this.dataMapTable.AllowUserToAddRows = false;
          this.dataMapTable.AllowUserToDeleteRows = false;
          this.dataMapTable.AllowUserToResizeRows = false;
          dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
          dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
          dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
          dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
          dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
          dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
          this.dataMapTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
          this.dataMapTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
          dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
          dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
          dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
          dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
          dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
          dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
          this.dataMapTable.DefaultCellStyle = dataGridViewCellStyle2;
          this.dataMapTable.Dock = System.Windows.Forms.DockStyle.Fill;
          this.dataMapTable.Location = new System.Drawing.Point(28, 28);
          this.dataMapTable.MultiSelect = false;
          this.dataMapTable.Name = "dataMapTable";
          dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
          dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
          dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
          dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
          dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
          dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
          this.dataMapTable.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
          this.dataMapTable.RowHeadersWidth = 70;
          dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
          this.dataMapTable.RowsDefaultCellStyle = dataGridViewCellStyle4;
          this.dataMapTable.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
          this.dataMapTable.RowTemplate.ReadOnly = true;
          this.dataMapTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
          this.dataMapTable.Size = new System.Drawing.Size(484, 212);
          this.dataMapTable.TabIndex = 0;
          // 
          // mapLayoutPanel
          // 
          this.mapLayoutPanel.ColumnCount = 2;
          this.mapLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
          this.mapLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
          this.mapLayoutPanel.Controls.Add(this.dataMapTable, 1, 1);
          this.mapLayoutPanel.Controls.Add(this.rowLabel, 1, 0);
          this.mapLayoutPanel.Controls.Add(this.columnLabel, 0, 1);
          this.mapLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
          this.mapLayoutPanel.Location = new System.Drawing.Point(4, 35);
          this.mapLayoutPanel.Name = "mapLayoutPanel";
          this.mapLayoutPanel.RowCount = 2;
          this.mapLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
          this.mapLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
          this.mapLayoutPanel.Size = new System.Drawing.Size(515, 243);
          this.mapLayoutPanel.TabIndex = 1;
          // 
          // rowLabel
          // 
          this.rowLabel.AutoSize = true;
          this.rowLabel.Dock = System.Windows.Forms.DockStyle.Fill;
          this.rowLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.rowLabel.Location = new System.Drawing.Point(28, 0);
          this.rowLabel.Name = "rowLabel";
          this.rowLabel.Orientation = System.Windows.Forms.Orientation.Horizontal;
          this.rowLabel.Size = new System.Drawing.Size(484, 25);
          this.rowLabel.TabIndex = 1;
          this.rowLabel.Text = "rowLabel";
          // 
          // columnLabel
          // 
          this.columnLabel.AutoSize = true;
          this.columnLabel.Dock = System.Windows.Forms.DockStyle.Fill;
          this.columnLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.columnLabel.Location = new System.Drawing.Point(3, 25);
          this.columnLabel.Name = "columnLabel";
          this.columnLabel.Orientation = System.Windows.Forms.Orientation.Vertical;
          this.columnLabel.Size = new System.Drawing.Size(19, 218);
          this.columnLabel.TabIndex = 2;
          this.columnLabel.Text = "columnLabel";
          this.columnLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
          // 
          // outerLayoutPanel
          // 
          this.outerLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
          this.outerLayoutPanel.ColumnCount = 1;
          this.outerLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
          this.outerLayoutPanel.Controls.Add(this.mapLayoutPanel, 0, 1);
          this.outerLayoutPanel.Controls.Add(this.cellLabel, 0, 0);
          this.outerLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
          this.outerLayoutPanel.Location = new System.Drawing.Point(0, 0);
          this.outerLayoutPanel.Name = "outerLayoutPanel";
          this.outerLayoutPanel.RowCount = 2;
          this.outerLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
          this.outerLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
          this.outerLayoutPanel.Size = new System.Drawing.Size(523, 282);
          this.outerLayoutPanel.TabIndex = 2;
          // 
          // cellLabel
          // 
          this.cellLabel.AutoSize = true;
          this.cellLabel.BackColor = System.Drawing.SystemColors.ActiveCaption;
          this.cellLabel.Dock = System.Windows.Forms.DockStyle.Fill;
          this.cellLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.cellLabel.Location = new System.Drawing.Point(1, 1);
          this.cellLabel.Margin = new System.Windows.Forms.Padding(0);
          this.cellLabel.Name = "cellLabel";
          this.cellLabel.Orientation = System.Windows.Forms.Orientation.Horizontal;
          this.cellLabel.Size = new System.Drawing.Size(521, 30);
          this.cellLabel.TabIndex = 2;
          this.cellLabel.Text = "cellLabel";
          // 
          // DataMapView
          // 
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
          this.Controls.Add(this.outerLayoutPanel);
          this.Name = "DataMapView";
          this.Size = new System.Drawing.Size(523, 282);
          ((System.ComponentModel.ISupportInitialize)(this.dataMapTable)).EndInit();
          this.mapLayoutPanel.ResumeLayout(false);
          this.mapLayoutPanel.PerformLayout();
          this.outerLayoutPanel.ResumeLayout(false);
          this.outerLayoutPanel.PerformLayout();
          this.ResumeLayout(false);

      }
  }
}
