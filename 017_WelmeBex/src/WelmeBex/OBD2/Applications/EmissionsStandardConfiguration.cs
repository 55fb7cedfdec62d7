/*
 * Converts a region's readiness rule to and from editable controls. Reading ReadinessStandard
 * builds a fresh rule from the text boxes, check boxes and combo selection, and assigning one
 * writes each value back. The combo holds the integers 0 to 3, so an item's index equals its
 * value.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using WelmeBex;

namespace WelmeBex.OBD2.Applications
{
	public partial class EmissionsStandardConfiguration : UserControl, IHasDisplayOptions
	{
		/// <summary>
		/// Gets the readiness standard from the data on the form
		/// </summary>
		internal ReadinessStandard ReadinessStandard { get { return new ReadinessStandard(_stateTextBox.Text, _countyTextBox.Text, _yearsTextBox.Text, _catRequiredCheckBox.Checked, _evapRequiredCheckBox.Checked, _secAirRequiredCheckBox.Checked, _O2RequiredCheckBox.Checked, _O2HeaterRequiredCheckBox.Checked, _EGRCheckBox.Checked, (int)_notCompleteComboBox.SelectedItem); }
			/// <summary>
			/// Sets the form data from the readiness standard
			/// </summary>
			set
			{
				_stateTextBox.Text = value.State;
				_countyTextBox.Text = value.County;
				_yearsTextBox.Text = value.Years;
				_catRequiredCheckBox.Checked = value.CatRequired;
				_evapRequiredCheckBox.Checked = value.EvapRequired;
				_secAirRequiredCheckBox.Checked = value.SecAirRequired;
				_O2RequiredCheckBox.Checked = value.O2Required;
				_O2HeaterRequiredCheckBox.Checked = value.O2HeaterRequired;
				_EGRCheckBox.Checked = value.EGRRequired;
				// The index doubles as the allowed count: 3 selects the item 3, while 4 or -1
				// throws. The fields above have already been overwritten by then.
				if ((value.AllowedNotComplete >= 0) && (value.AllowedNotComplete < _notCompleteComboBox.Items.Count))
				{
					_notCompleteComboBox.SelectedIndex = value.AllowedNotComplete;
				} else
				{ throw new Exception(Properties.Resources.EmissionStandardsConfigurationInvalidReadinessStandard); }
			}
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public EmissionsStandardConfiguration()
		{
			// This must run first, since it creates the combo box that the next lines fill.
			InitializeComponent();
			_notCompleteComboBox.Items.AddRange(new object[] { 0, 1, 2, 3 });
			// The default selection is the item 2, so a new panel allows two incomplete monitors.
			_notCompleteComboBox.SelectedIndex = 2;
		}

		#region

		/// <summary>
		/// No icon is supplied.
		/// </summary>
		public Icon Icon { get => null; }
		public string TitleText { get => Properties.Resources.EmissionsReadinessStandardText; }

		#endregion
	}
}
