/*
 * Exposes a linear gauge's settings to a property grid, with each property reading and writing the
 * control directly. Setters check their input first and throw a localized error before anything
 * changes, so a rejected edit leaves the gauge as it was. Changing orientation also swaps the
 * control's width and height. Font changes repaint the control.
 */
using System;
using System.Drawing;
using LocalizedCategoryAttribute = WelmeBex.OBD2.Applications.LocalizedCategoryAttribute;
using LocalizedDisplayNameAttribute = WelmeBex.OBD2.Applications.LocalizedDisplayNameAttribute;
using LocalizedDescriptionAttribute = WelmeBex.OBD2.Applications.LocalizedDescriptionAttribute;
using ResourcesCustomDashboard = WelmeBex.OBD2.Applications.Properties.ResourcesCustomDashboard;

namespace App.Options
{
	public class ScaleProperties : ReadingPropertyView
	{
		/// <summary>
		/// The gauge being edited; the view holds no values of its own.
		/// </summary>
		private LinearGaugeControl m_cControl;

		internal ScaleProperties(LinearGaugeControl cControl) : base(cControl)
		{
			m_cControl = cControl;
		}

		#region Browsable properties
		[LocalizedDisplayName("DisplayName_DisplayName"), LocalizedDescription("Description_DisplayName"),
		LocalizedCategory("Category_Appearance")]
		public string ScaleTitle
		{
			get { return m_cControl.DisplayName; }
			set
			{
				m_cControl.DisplayName	 = value;
			}
		}
		[LocalizedDisplayName("DisplayName_Min"), LocalizedDescription("Description_Min"),
		LocalizedCategory("Category_Data")]
		public double MinValue
		{
			get { return m_cControl.MinValue; }
			set
			{
				// Equal bounds are allowed: with MaxValue 100, setting 100 is accepted and 120
				// throws.
				if (value > MaxValue)
					throw new Exception(ResourcesCustomDashboard.Error_MinMustBeLessThanMax);

				m_cControl.MinValue = value;
			}
		}
		[LocalizedDisplayName("DisplayName_Max"), LocalizedDescription("Description_Max"),
		LocalizedCategory("Category_Data")]
		public double MaxValue
		{
			get { return m_cControl.MaxValue; }
			set
			{
				// With MinValue 0, setting -5 throws and 0 is accepted.
				if (value < MinValue)
					throw new Exception(ResourcesCustomDashboard.Error_MaxMustBeGreaterThanMin);

				m_cControl.MaxValue = value;
			}
		}
		[LocalizedDisplayName("DisplayName_NumberOfMajorTicks"), LocalizedDescription("Description_NumberOfMajorTicks"),
		LocalizedCategory("Category_TickMarks")]
		public int MajorTickCount
		{
			get { return m_cControl.NumberOfMajorTicks; }
			set
			{
				// Two is the smallest accepted count; 0 or 1 throws.
				if (value < 2)
					throw new Exception(ResourcesCustomDashboard.Error_InvalidValue);

				m_cControl.NumberOfMajorTicks = value;
			}
		}
		[LocalizedDisplayName("DisplayName_NumberOfMinorTicks"), LocalizedDescription("Description_NumberOfMinorTicks"),
		LocalizedCategory("Category_TickMarks")]
		public int MinorTickCount
		{
			get { return m_cControl.NumberOfMinorTicks; }
			set
			{
				// Same lower bound as the major ticks: 1 throws and 2 is accepted.
				if (value < 2)
					throw new Exception(ResourcesCustomDashboard.Error_InvalidValue);

				m_cControl.NumberOfMinorTicks = value;
			}
		}
		[LocalizedDisplayName("DisplayName_NumberOfDecimalsDisplay"), LocalizedDescription("Description_NumberOfDecimalsDisplay"),
		LocalizedCategory("Category_Data")]
		public int DecimalPlacesDisplay
		{
			get { return m_cControl.NumberOfDecimalsDisplay; }
			set 
			{ 
				// Zero decimals is accepted; only negative counts throw.
				if (value < 0)
					throw new Exception(ResourcesCustomDashboard.Error_ValueMustBeGreaterOrEqualToZero);

				m_cControl.NumberOfDecimalsDisplay = value; 
			}
		}
		[LocalizedDisplayName("DisplayName_Orientation"), LocalizedDescription("Description_Orientation"),
		LocalizedCategory("Category_Appearance")]
		public WelmeBex.Controls.Orientation ScaleOrientation
		{
			get 
			{ 
				return m_cControl.Orientation;
			}
			set
			{ 
				// Setting the current orientation again does nothing, so the size is not swapped a
				// second time.
				if (m_cControl.Orientation != value)
				{
					Size sz = m_cControl.Size;
					// Width and height are swapped before the orientation changes. For example, a
					// 40 by 200 control becomes 200 by 40.
					m_cControl.Size = new Size(sz.Height, sz.Width);
					m_cControl.Orientation = value; 
				}
			}
		}
		[LocalizedDisplayName("DisplayName_Font"), LocalizedDescription("Description_Font"),
		LocalizedCategory("Category_Appearance")]
		public Font TitleFont
		{
			get { return m_cControl.Font; }
			set
			{ 
				m_cControl.Font = value;
				// Invalidate forces a repaint so the new font shows at once.
				m_cControl.Invalidate();
			}
		}
		[LocalizedDisplayName("DisplayName_NumberFont"), LocalizedDescription("Description_Font"),
		LocalizedCategory("Category_Appearance")]
		public Font NumberFont
		{
			get { return m_cControl.NumberFont; }
			set
			{ 
				m_cControl.NumberFont = value;
				m_cControl.Invalidate();
			}
		}
		[LocalizedDisplayName("DisplayName_BorderWidth"), LocalizedDescription("Description_BorderWidth"),
		LocalizedCategory("Category_Appearance")]
		public int BorderWidth
		{
			get { return m_cControl.BorderWidth; }
			set 
			{ 
				// Zero throws; 1 is the thinnest accepted border.
				if (value < 1)
					throw new Exception(ResourcesCustomDashboard.Error_ValueMustBeGreaterThanZero);

				m_cControl.BorderWidth = value; 
			}
		}

		#endregion
	}
}
