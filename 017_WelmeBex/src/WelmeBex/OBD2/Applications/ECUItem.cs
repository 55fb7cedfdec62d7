/*
 * Holds the item's ECU ID, name, supported PIDs (their Count fills the label), SelectionChanged
 * handlers, and a flag muting that event while Selected is set in code.
 */
using System;
using System.Windows.Forms;

using WelmeBex.OBD2.Applications;
using WelmeBex.PIDPlugin;
using WelmeBex.Utilities;
using WelmeBex.Common;

namespace WelmeBex.OBD2.Applications
{
	/// <summary>
	/// Display ECUItem.
	/// </summary>
	public partial class ECUItem : UserControl
	{
        #region Fval
        private string _ecuId;
		
		private string _ecuName;
		
		private SupportedPIDs _supportedPIDs;
		
		private bool _settingSelection;
		
		private System.EventHandler _selectionChanged;
		
		private System.ComponentModel.IContainer components;
		#endregion

    }
}
