/*
 * Combines a grid selector of loggable items with two bounded numeric boxes for the sample period
 * and the plot window, and exposes their current values through read-only internal properties.
 * Construction only builds the layout, with defaults of 1 s and 30 s. A caller must then run
 * Initialize, which passes the context to the selector and overwrites both values and their unit
 * labels. The hosting window reads the title and icon through IHasDisplayOptions.
 */
using WelmeBex.Interfaces;
namespace WelmeBex.OBD2.Applications.Logs
{
	using System.Windows.Forms;
	using System.Drawing;

	/// <summary>
	/// A control used to configure real-time plotting logs.
	/// </summary>
	public class PlotConfigurationDisplay : UserControl, IHasDisplayOptions
	{

		/// <summary>
		/// Kept from Initialize and handed to the selector.
		/// </summary>
		private IContext context;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelContainer;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSettings;
		private Label labelSampleTime;
		private App.Options.NumericStepper txtSampleTime;
		private App.Options.NumericStepper txtDisplayWindow;
		private Label labelDuration;
		private LoggableItemGridSelector loggableItemGridSelector;

		#region Constructors

		/// <summary>
		/// Constructs a new instance of this class.
		/// </summary>
		public PlotConfigurationDisplay()
		{
			InitializeComponent();
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Gets the sample time in seconds.
		/// </summary>
		internal double SampleTime
		{
			// Reads the box's live value, so it includes any user edits made after Initialize.
			get
			{
				return this.txtSampleTime.Value;
			}
		}

		/// <summary>
		/// Gets the display time window in seconds.
		/// </summary>
		internal double TimeWindow
		{
			get
			{
				return this.txtDisplayWindow.Value;
			}
		}


		/// <summary>
		/// Gets the loggable item selector control.
		/// </summary>
		internal LoggableItemGridSelector Selector
		{
			get
			{
				return this.loggableItemGridSelector;
			}
		}

		#endregion

		#region Initialise

		/// <summary>
		/// The selector gets the context first, then both boxes get their values; the arrows step
		/// 0.25 s and 10 s, as set in InitializeComponent.
		/// </summary>
		internal void Initialize(IContext context, double sampleTimeS, double windowTimeS)
		{
			this.context = context;
			this.loggableItemGridSelector.Initialize(this.context);
			this.txtSampleTime.Value = sampleTimeS;
			this.txtSampleTime.Unit = WelmeBex.Resources.Units.Strings.SecondsShort;
			this.txtDisplayWindow.Value = windowTimeS;
			this.txtDisplayWindow.Unit = WelmeBex.Resources.Units.Strings.SecondsShort;
		}

		#endregion

		#region IHasDisplayOptions Members
		public Icon Icon
		{
			// Always null, so no icon is supplied to the host.
			get { return null; }
		}

		public string TitleText
		{
			get
			{
				return Properties.Resources.PlotConfigurationCaption;
			}
		}

		#endregion

		#region Component Designer generated code

		protected override void Dispose(bool disposing)
		{
			// The container is released only on explicit disposal, not from a finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlotConfigurationDisplay));
			this.tableLayoutPanelContainer = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanelSettings = new System.Windows.Forms.TableLayoutPanel();
			this.labelSampleTime = new System.Windows.Forms.Label();
			this.labelDuration = new System.Windows.Forms.Label();
			this.txtSampleTime = new App.Options.NumericStepper();
			this.txtDisplayWindow = new App.Options.NumericStepper();
			this.loggableItemGridSelector = new LoggableItemGridSelector();
			this.tableLayoutPanelContainer.SuspendLayout();
			this.tableLayoutPanelSettings.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanelContainer
			// 
			resources.ApplyResources(this.tableLayoutPanelContainer, "tableLayoutPanelContainer");
			this.tableLayoutPanelContainer.Controls.Add(this.tableLayoutPanelSettings, 0, 0);
			this.tableLayoutPanelContainer.Controls.Add(this.loggableItemGridSelector, 0, 1);
			this.tableLayoutPanelContainer.Name = "tableLayoutPanelContainer";
			// 
			// tableLayoutPanelSettings
			// 
			resources.ApplyResources(this.tableLayoutPanelSettings, "tableLayoutPanelSettings");
			this.tableLayoutPanelSettings.Controls.Add(this.labelSampleTime, 0, 0);
			this.tableLayoutPanelSettings.Controls.Add(this.txtSampleTime, 1, 0);
			this.tableLayoutPanelSettings.Controls.Add(this.labelDuration, 2, 0);
			this.tableLayoutPanelSettings.Controls.Add(this.txtDisplayWindow, 3, 0);
			this.tableLayoutPanelSettings.Name = "tableLayoutPanelSettings";
			// 
			// labelSampleTime
			// 
			resources.ApplyResources(this.labelSampleTime, "labelSampleTime");
			this.labelSampleTime.Name = "labelSampleTime";
			// 
			// labelDuration
			// 
			resources.ApplyResources(this.labelDuration, "labelDuration");
			this.labelDuration.Name = "labelDuration";
			// 
			// txtSampleTime
			// 
			this.txtSampleTime.BackColor = Color.Transparent;
			resources.ApplyResources(this.txtSampleTime, "txtSampleTime");
			this.txtSampleTime.Step = 0.25D;
			this.txtSampleTime.Maximum = 10D;
			this.txtSampleTime.Minimum = 0D;
			this.txtSampleTime.Name = "txtSampleTime";
			this.txtSampleTime.Unit = "s";
			this.txtSampleTime.Value = 1D;
			// 
			// txtDisplayWindow
			// 
			this.txtDisplayWindow.BackColor = Color.Transparent;
			resources.ApplyResources(this.txtDisplayWindow, "txtDisplayWindow");
			this.txtDisplayWindow.Step = 10D;
			this.txtDisplayWindow.Maximum = 1400D;
			this.txtDisplayWindow.Minimum = 10D;
			this.txtDisplayWindow.Name = "txtDisplayWindow";
			this.txtDisplayWindow.Unit = "s";
			this.txtDisplayWindow.Value = 30D;
			// 
			// loggableItemGridSelector
			// 
			resources.ApplyResources(this.loggableItemGridSelector, "loggableItemGridSelector");
			this.loggableItemGridSelector.Name = "loggableItemGridSelector";
			// 
			// PlotConfigurationDisplay
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanelContainer);
			this.Name = "PlotConfigurationDisplay";
			this.tableLayoutPanelContainer.ResumeLayout(false);
			this.tableLayoutPanelSettings.ResumeLayout(false);
			this.tableLayoutPanelSettings.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
