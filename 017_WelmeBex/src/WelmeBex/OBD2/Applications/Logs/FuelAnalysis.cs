/*
 * The Logs page's fuel analysis tab: the live fuel rate and economy readouts beside the trip
 * meter with its totals. Both views follow the fuel calculator's events themselves once
 * initialized, so the tab only hands them the context and the colour theme.
 */
using System.Windows.Forms;
using WelmeBex.Interfaces;

namespace WelmeBex.OBD2.Applications.Logs
{
    public class FuelAnalysis : UserControl, ISupportColorThemes
    {
        private TableLayoutPanel tableLayoutPanel;
        private FuelEfficiencyDisplay fuelEfficiencyDisplay;
        private TripDisplay tripDisplay;
        private bool pageActive;

        public FuelAnalysis()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Call once: each view subscribes to the calculator and scan tool events here.
        /// </summary>
        public void Initialize(IContext context)
        {
            fuelEfficiencyDisplay.Initialize(context);
            tripDisplay.Initialize(context);
        }

        /// <summary>
        /// Gets/sets whether this tab is the one shown. The readouts keep running either way, so
        /// the totals are current when the tab is opened.
        /// </summary>
        public bool PageActive
        {
            get { return pageActive; }
            set { pageActive = value; }
        }

        /// <summary>
        /// Called when the program closes. The fuel and trip totals are kept by the fuel
        /// calculator, so there is no file of its own to close here.
        /// </summary>
        public void NotifyClosing()
        {
        }

        public void SetColorMode(ColorTheme theme)
        {
            Themer.SetPageTheme(this, theme);
        }

        private void InitializeComponent()
        {
            tableLayoutPanel = new TableLayoutPanel();
            fuelEfficiencyDisplay = new FuelEfficiencyDisplay();
            tripDisplay = new TripDisplay();
            tableLayoutPanel.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            tableLayoutPanel.ColumnCount = 2;
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel.Controls.Add(fuelEfficiencyDisplay, 0, 0);
            tableLayoutPanel.Controls.Add(tripDisplay, 1, 0);
            tableLayoutPanel.Dock = DockStyle.Fill;
            tableLayoutPanel.Name = "tableLayoutPanel";
            tableLayoutPanel.RowCount = 1;
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            // 
            // fuelEfficiencyDisplay
            // 
            fuelEfficiencyDisplay.Dock = DockStyle.Fill;
            fuelEfficiencyDisplay.Name = "fuelEfficiencyDisplay";
            // 
            // tripDisplay
            // 
            tripDisplay.Dock = DockStyle.Fill;
            tripDisplay.Name = "tripDisplay";
            // 
            // FuelAnalysis
            // 
            Controls.Add(tableLayoutPanel);
            Name = "FuelAnalysis";
            tableLayoutPanel.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
