namespace App.Options
{
	using System;
	using System.Drawing;
	using LocalizedCategoryAttribute = WelmeBex.OBD2.Applications.LocalizedCategoryAttribute;
	using LocalizedDisplayNameAttribute = WelmeBex.OBD2.Applications.LocalizedDisplayNameAttribute;
	using LocalizedDescriptionAttribute = WelmeBex.OBD2.Applications.LocalizedDescriptionAttribute;
	using ResourcesCustomDashboard = WelmeBex.OBD2.Applications.Properties.ResourcesCustomDashboard;

	/// <summary>
	/// Exposes the editable properties of a readout panel to a property grid.
	/// </summary>
	public class ValueProxy : ReadingPropertyView
	{
		/// <summary>
		/// The readout panel whose settings the property grid edits.
		/// </summary>
		private ReadoutPanel contents;
		/// <summary>
		/// Constructor for the ValueProxy class.
		/// </summary>
		/// <param name="component">The readout panel to associate this proxy with.</param>
		internal ValueProxy(ReadoutPanel component)
			: base(component)
		{
			contents = component;
		}

		/// <summary>
		/// Add browsable objects to a Property Grid.
		/// </summary>
		[
		LocalizedDescription("Description_DisplayName"), LocalizedDisplayName("DisplayName_DisplayName"), LocalizedCategory("Category_Appearance")
		]
		public string Title
		{
			// Setting the title refreshes the panel's caption at once.
			get { return contents.Name; }
			set { contents.Name = value; }
		}

		/// <summary>
		/// Add browsable objects to a Property Grid.
		/// </summary>
		[
		LocalizedDescription("Description_NumberOfDecimalsDisplay"), LocalizedDisplayName("DisplayName_NumberOfDecimalsDisplay"), LocalizedCategory("Category_Data")
		]
		public int DecimalPlaces
		{
			get { return contents.DecimalPlaces; }
			set
			{
				// Negative decimal places are refused with an error that the property grid shows
				// to the user.
				if (value < 0)
				{
					throw new Exception(ResourcesCustomDashboard.Error_ValueMustBeGreaterOrEqualToZero);
				}

				contents.DecimalPlaces = value;
			}
		}

		/// <summary>
		/// Add browsable objects to a Property Grid.
		/// </summary>
		[
		LocalizedCategory("Category_Appearance"), LocalizedDisplayName("DisplayName_Font"), LocalizedDescription("Description_Font")
		]
		public Font ValueFont
		{
			get { return contents.Font; }
			set
			{
				contents.Font = value;
				// Repaints so the new font shows without waiting for the next value.
				contents.Invalidate();
			}
		}

		/// <summary>
		/// Add browsable objects to a Property Grid.
		/// </summary>
		[
		LocalizedDescription("Description_Font"), LocalizedDisplayName("DisplayName_TitleFont"), LocalizedCategory("Category_Appearance")
		]
		public Font TitleFont
		{
			get { return contents.TitleFont; }
			set
			{
				contents.TitleFont = value;
				contents.Invalidate();
			}
		}

		/// <summary>
		/// Add browsable objects to a Property Grid.
		/// </summary>
		[
		LocalizedDescription("Description_BorderWidth"), LocalizedDisplayName("DisplayName_BorderWidth"), LocalizedCategory("Category_Appearance")
		]
		public int BorderWidth
		{
			get { return contents.BorderWidth; }
			set
			{
				// Negative border widths are refused, as with the decimal places.
				if (value < 0)
				{
					throw new Exception(ResourcesCustomDashboard.Error_ValueMustBeGreaterOrEqualToZero);
				}

				contents.BorderWidth = value;
			}
		}
	}
}
