/*
 * Applies day or night colour themes to a tree of Windows Forms controls, and keeps those themes
 * as XML files in a theme folder under the user's documents path. GetColorTheme first tries the
 * file on disk for the mode. If that fails, it falls back to the in-memory theme that SetTheme or
 * ResetTheme last set, and writes that theme out so the file exists next time. SetPageTheme and
 * SetControlColorTheme then walk the control tree, picking a sub-theme or colour rule per control
 * type. Load and Save handle the XML format, including the culture used for values.
 */
using System;
using System.Text;
using WelmeBex.Controls;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Globalization;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using App.Options;

namespace WelmeBex.OBD2.Applications
{
	using WelmeBex.OBD2.Applications.Properties;
	public static class Themer
	{
		/// <summary>
		/// In-memory fallback themes, returned only when the matching file is missing or cannot be
		/// loaded; SetTheme and ResetTheme replace them.
		/// </summary>
		private static ColorTheme nightTheme;
		private static ColorTheme dayTheme;

        public const string ThemeExtension = "thm";
		private const string NightSkinFileName = "NightSkin." + ThemeExtension;
		private const string DaySkinFileName = "DaySkin." + ThemeExtension;

		private static string ThemesFileType = @"Themes";

		public static readonly ColorTheme DefaultDayTheme = new ColorTheme("Themes/Day",
			Color.Black, SystemColors.Control, Color.Silver,
			DigitalDisplayTheme.DefaultDayTheme,
			GaugeTheme.DefaultDayTheme,
			LogTheme.DefaultDayTheme,
			PowerBarTheme.DefaultDayTheme,
			GridTheme.DefaultDayTheme,
			ButtonTheme.DefaultDayTheme,
            ToolStripTheme.DefaultDayTheme,
            ListViewTheme.DefaultDayTheme);

		public static readonly ColorTheme DefaultNightTheme = new ColorTheme("Themes/Night",
			Color.WhiteSmoke, Color.DimGray, Color.Gray,
			WelmeBex.OBD2.Applications.DigitalDisplayTheme.DefaultNightTheme,
			GaugeTheme.DefaultNightTheme,
			LogTheme.DefaultNightTheme,
			PowerBarTheme.DefaultNightTheme,
			GridTheme.DefaultNightTheme,
            ButtonTheme.DefaultNightTheme,
            ToolStripTheme.DefaultNightTheme,
            ListViewTheme.DefaultNightTheme);

		static Themer()
		{
			nightTheme = DefaultNightTheme;
			dayTheme = DefaultDayTheme;
		}

		/// <summary>
		/// The file on disk always takes priority over the in-memory theme; a failed save of the
		/// fallback is ignored, so the caller still gets a theme.
		/// </summary>
		public static ColorTheme GetColorTheme(ThemeMode mode)
		{
			ColorTheme theme = null;
			switch (mode)
			{
				case ThemeMode.Day:
					theme =	TryLoadTheme(DaySkinFileName);
					if (theme == null)
					{
						theme = dayTheme;
						try
						{
							Save(Path.Combine(ThemeDirectory, DaySkinFileName), theme);
						}
						catch { }
					}
					break;
				case ThemeMode.Night:
					theme = TryLoadTheme(NightSkinFileName);
					if (theme == null)
					{
						theme = nightTheme;
						try
						{
							Save(Path.Combine(ThemeDirectory, NightSkinFileName), theme);
						}
						catch { }
					}
					break;
				default:
					throw new ArgumentException(Resources.InvalidColorMode);
			}
			return theme;
		}

		/// <summary>
		/// Returns null both when the file does not exist and when loading throws; in the second
		/// case the user sees a message box, and the caller then overwrites the unreadable file
		/// with the fallback.
		/// </summary>
		private static ColorTheme TryLoadTheme(string fileName)
		{
			try
			{
				string fullFileName = Path.Combine(ThemeDirectory, fileName);
				if (File.Exists(fullFileName))
					return Load(fullFileName);
			}
			catch (Exception e)
			{
                MessageBox.Show(String.Format(Resources.ErrorLoadingSkinMessage, fileName, e.Message), Resources.ErrorCaption);
			}
			return null;

		}

		public static void SetPageTheme(Control control, ColorTheme colorTheme)
		{
			RecurseControlColorTheme(control, colorTheme);
		}
		/// <summary>
		/// Themes only the children of the given control, not the control itself; each child's
		/// descendants are reached by SetControlColorTheme's own recursion.
		/// </summary>
		public static void RecurseControlColorTheme(Control control, ColorTheme colorTheme)
		{
			foreach (Control c in control.Controls)
			{
				SetControlColorTheme(c, colorTheme);
			}
		}
		/// <summary>
		/// Branch order matters. Controls that force basic colours or theme themselves return
		/// early, so their children are not visited here. Combo boxes, editable text boxes and
		/// numeric up-downs hit empty branches, which keeps their colours but still themes their
		/// children. Every branch that does not return falls through to the recursion at the end.
		/// </summary>
		public static void SetControlColorTheme(Control control, ColorTheme colorTheme)
		{
			if (control is WelmeBex.Interfaces.IForceBasicColorTheme)
			{
				control.ForeColor = colorTheme.ForeColor;
				control.BackColor = colorTheme.BackColor;
				return;
			}
			if (control is ISupportColorThemes)
			{
				((ISupportColorThemes)control).SetColorMode(colorTheme);
				return;
			}
			if ( control is Button || 
				(control is CheckBox && ((CheckBox)control).Appearance == System.Windows.Forms.Appearance.Button)
			)
			{
				// Buttons and button-style check boxes with an image keep their back colour and
				// get a black foreground. The transparency test below checks the overall theme's
				// BackColor, not the button theme's.
				if ((control is Button && ((Button)control).Image == null) ||
					(control is CheckBox && ((CheckBox)control).Image == null)
				)
				{
					if (colorTheme.BackColor != Color.Transparent)
						control.BackColor = colorTheme.ButtonTheme.BackColor;
					control.ForeColor = colorTheme.ButtonTheme.ForeColor;
				}
				else
					control.ForeColor = Color.Black;
			}
			else if (control is RadioButton && ((RadioButton)control).Appearance == System.Windows.Forms.Appearance.Button)
			{
				// Button-style radio buttons take the page back colour, and the button theme
				// colour only when checked or hovered; flat style is needed for FlatAppearance
				// colours to apply.
				if (colorTheme.BackColor != Color.Transparent)
					control.BackColor = colorTheme.BackColor;
				RadioButton rb = (RadioButton)control;
				rb.FlatStyle = FlatStyle.Flat;
				rb.FlatAppearance.CheckedBackColor = colorTheme.ButtonTheme.BackColor;
				rb.FlatAppearance.MouseOverBackColor = colorTheme.ButtonTheme.BackColor;
				rb.ForeColor = colorTheme.ButtonTheme.ForeColor;
			}
			else if (control is System.Windows.Forms.DataGridView)
			{
				SetDataGridViewColorTheme((DataGridView)control, colorTheme.GridTheme);
			}
			else if (control is ComboBox)
			{
			}
			else if (control is PowerBar)
			{
				SetPowerBarTheme((PowerBar)control, colorTheme.PowerBarTheme);
			}
            else if (control is DigitalDisplay)
            {
                ((DigitalDisplay)control).SetTheme(colorTheme.DigitalDisplayTheme);
            }
            else if (control is RoundedLabel)
            {
                RoundedLabel label = (RoundedLabel)control;
                label.BackColor1 = colorTheme.DigitalDisplayTheme.Label.BackColor;
                label.BackColor2 = colorTheme.DigitalDisplayTheme.Label.BackColor2;
                label.ForeColor = colorTheme.DigitalDisplayTheme.Label.ForeColor;
            }
            else if (control is ToolStrip)
            {
                ToolStrip ts = (ToolStrip)control;
                // A new renderer is built on every call, using the tool strip theme as its
                // ProfessionalColorTable, so the renderer's colours come from the theme.
                ts.Renderer = new ToolStripProfessionalRenderer(colorTheme.ToolStripTheme);
                ts.ForeColor = colorTheme.ToolStripTheme.ForeColor;
            }
            else if (control is Gauge)
			{
				SetGaugeTheme((Gauge)control, colorTheme.GaugeTheme);
			}
			else if (control is LinearGauge)
			{
				SetLinearGaugeTheme((LinearGauge)control, colorTheme.GaugeTheme);
			}
			else if (control is ThemedListView)
			{
				SetListViewTheme((ThemedListView)control, colorTheme.ListViewTheme);
			}
			else if (control is TextBox && !((TextBox)control).ReadOnly)
			{
			}
			else if (control is NumericUpDown)
			{
			}
			else if (control is Infragistics.Win.Misc.UltraLabel)
			{
				UltraLabel label = (UltraLabel)control;
				label.Appearance.BackColor = colorTheme.BackColor;
				label.Appearance.BackColor2 = colorTheme.BackColor2;
				label.Appearance.ForeColor = colorTheme.ForeColor;
				// Gives the label a rectangular gradient from BackColor to BackColor2.
				label.Appearance.BackGradientStyle = GradientStyle.Rectangular;
			}
			else
			{
				// Setters here can throw, for example when a control rejects a transparent back
				// colour, and the catch keeps the walk going.
				try
				{
					control.ForeColor = colorTheme.ForeColor;
					// A transparent theme back colour is still applied to controls outside the
					// IsSkinable list, while listed controls such as text boxes keep their own
					// colour. UltraPanelClientArea never gets a back colour here.
					if (colorTheme.BackColor != Color.Transparent||!IsSkinable(control))
					{
						if(!(control is UltraPanelClientArea))
							control.BackColor = colorTheme.BackColor;
					}
					if (control is TabControl)
					{
						TabControl tabControl = (TabControl)control;
						// Forces tab controls back to normal tab appearance.
						tabControl.Appearance = TabAppearance.Normal;
					}
				}
				catch
				{
				}
			}
			// Recurses into the children of every control that reached this point, including those
			// in the empty branches.
			foreach (Control c in control.Controls)
			{
				SetControlColorTheme(c, colorTheme);
			}
		}

		/// <summary>
		/// Control types that keep their own back colour when the theme's back colour is
		/// transparent.
		/// </summary>
		private static bool IsSkinable(Control control)
		{
			return control is TextBox || control is ListBox || control is HScrollBar || control is VScrollBar ||
				control is DateTimePicker || control is WebBrowser || control is ListView || control is TrackBar ||
				control is RichTextBox;
		}

		public static void SetDataGridViewColorTheme(DataGridView dataGridView, GridTheme colorTheme)
		{
			dataGridView.ForeColor = colorTheme.ForeColor;
			// Grid lines and the empty-area background are left alone when the theme colour is
			// transparent; row and alternating-row back colours are always set.
			if (colorTheme.ForeColor != Color.Transparent)
				dataGridView.GridColor = colorTheme.ForeColor;
			dataGridView.RowsDefaultCellStyle.BackColor = colorTheme.BackColor;
			dataGridView.AlternatingRowsDefaultCellStyle.BackColor = colorTheme.BackColor2;
			if (colorTheme.BackgroundColor != Color.Transparent)
				dataGridView.BackgroundColor = colorTheme.BackgroundColor;
		}
		
		public static void SetGaugeTheme(Gauge gauge, GaugeTheme gaugeTheme)
		{
			// Gauge takes the theme foreground as TextColor, while LinearGauge takes it as
			// ForeColor; the other colours map one to one.
			gauge.TextColor = gaugeTheme.ForeColor;
			gauge.BackColor1 = gaugeTheme.BackColor;
			gauge.BackColor2 = gaugeTheme.BackColor2;
			gauge.NeedleColor1 = gaugeTheme.NeedleColor1;
			gauge.NeedleColor2 = gaugeTheme.NeedleColor2;
			gauge.BorderColor1 = gaugeTheme.BorderColor1;
			gauge.BorderColor2 = gaugeTheme.BorderColor2;
		}
		public static void SetLinearGaugeTheme(LinearGauge gauge, GaugeTheme gaugeTheme)
		{
			gauge.ForeColor = gaugeTheme.ForeColor;
			gauge.BackColor1 = gaugeTheme.BackColor;
			gauge.BackColor2 = gaugeTheme.BackColor2;
			gauge.NeedleColor1 = gaugeTheme.NeedleColor1;
			gauge.NeedleColor2 = gaugeTheme.NeedleColor2;
			gauge.BorderColor1 = gaugeTheme.BorderColor1;
			gauge.BorderColor2 = gaugeTheme.BorderColor2;
		}
		public static void SetPowerBarTheme(PowerBar powerBar, PowerBarTheme powerBarTheme)
		{
			powerBar.ForeColor1 = powerBarTheme.ForeColor;
			powerBar.ForeColor2 = powerBarTheme.ForeColor2;
			powerBar.BackColor1 = powerBarTheme.BackColor;
			powerBar.BackColor2 = powerBarTheme.BackColor2;
			powerBar.TextColor1 = powerBarTheme.TextColor1;
			powerBar.TextColor2 = powerBarTheme.TextColor2;

			powerBar.LabelBackColor1 = powerBarTheme.Label.BackColor;
			powerBar.LabelBackColor2 = powerBarTheme.Label.BackColor2;
			powerBar.LabelForeColor = powerBarTheme.Label.ForeColor;
			// The default foreground pair is set to the same colours as the current pair.
			powerBar.DefaultForeColor1 = powerBarTheme.ForeColor;
			powerBar.DefaultForeColor2 = powerBarTheme.ForeColor2;
		}
		public static void SetListViewTheme(ThemedListView listView, ListViewTheme theme)
		{
			listView.ForeColor = theme.ForeColor;
			// A transparent list view back colour leaves the existing back colour in place.
			if (theme.BackColor != Color.Transparent)
				listView.BackColor = theme.BackColor;
		}
		/// <summary>
		/// Changes only the in-memory fallback. GetColorTheme still prefers an existing file, so
		/// this theme is used only when that file is missing or unreadable. Other mode values are
		/// ignored.
		/// </summary>
		public static void SetTheme(ColorTheme theme, ThemeMode mode)
		{
			switch (mode)
			{
				case ThemeMode.Night:
					nightTheme = theme;
					break;
				case ThemeMode.Day:
					dayTheme = theme;
					break;
			}
		}

		public static ColorTheme Load(string fileName)
		{
			XmlDocument xDoc = new XmlDocument();
			// With no resolver, external resources such as DTDs or entities referenced by the file
			// are not fetched.
			xDoc.XmlResolver = null;
			xDoc.Load(fileName);
			XmlNode xThemeNode = xDoc[ColorTheme.XmlNodeName];
			// Values in the file are parsed with the culture named in the root element's
			// attribute. A missing root node or attribute throws here, which TryLoadTheme catches.
			CultureInfo fileCultureInfo = CultureInfo.GetCultureInfo(xThemeNode.Attributes[ColorTheme.XmlAttr_CultureInfoName].Value);
			return ColorTheme.LoadFromXml(xThemeNode, fileCultureInfo);
		}
		public static void Save(string fileName, ColorTheme theme)
		{
			// FileMode.Create overwrites any existing theme file.
			using (FileStream fs = new System.IO.FileStream(fileName, System.IO.FileMode.Create))
			{
				XmlTextWriter xWrite = new XmlTextWriter(fs, Encoding.UTF8);
				xWrite.Formatting = System.Xml.Formatting.Indented;
				xWrite.Indentation = 4;
				xWrite.Namespaces = false;
				xWrite.WriteStartDocument();
				// The invariant culture is always used for writing, and its name is recorded so
				// Load parses the values with the same culture.
				CultureInfo currentCulture = CultureInfo.InvariantCulture;
				xWrite.WriteStartElement(ColorTheme.XmlNodeName);
				xWrite.WriteAttributeString(ColorTheme.XmlAttr_CultureInfoName, currentCulture.Name);
				xWrite.WriteAttributeString(ColorTheme.XmlAttrb_Type, Themer.ThemesFileType);
				xWrite.WriteAttributeString(ColorTheme.XmlAttrb_NodeType, HighlightTarget.Control.ToString());
				theme.ToXml(xWrite, currentCulture);
				xWrite.WriteEndElement();
				xWrite.Close();
			}
		}
		/// <summary>
		/// Resets memory and file together. Unlike GetColorTheme, a failed save here propagates to
		/// the caller, and unknown modes do nothing.
		/// </summary>
		public static void ResetTheme(ThemeMode mode)
		{
			switch (mode)
			{
				case ThemeMode.Day:
					dayTheme = DefaultDayTheme;
					Themer.Save(Path.Combine(ThemeDirectory, Themer.DaySkinFileName), DefaultDayTheme);
					break;
				case ThemeMode.Night:
					nightTheme = DefaultNightTheme;
					Themer.Save(Path.Combine(ThemeDirectory, Themer.NightSkinFileName), DefaultNightTheme);
					break;
				default:
					return;
			}
		}

		public static string ThemeDirectory
		{
			get
			{
				// The folder is created on first access and seeded with both default themes, not
				// the current in-memory ones.
				string themeDirectory = Path.Combine(MainForm.UserDocumentsDirectory, "Theme");
				if (!Directory.Exists(themeDirectory))
				{
					Directory.CreateDirectory(themeDirectory);
					try
					{
						// Reading ThemeDirectory again here re-enters this getter, but the
						// directory already exists by then, so the recursion stops after one
						// level. Save errors are ignored.
						Save(Path.Combine(ThemeDirectory, DaySkinFileName), DefaultDayTheme);
						Save(Path.Combine(ThemeDirectory, NightSkinFileName), DefaultNightTheme);
					}
					catch { }
				}
				return themeDirectory;
			}
		}
	}
}
