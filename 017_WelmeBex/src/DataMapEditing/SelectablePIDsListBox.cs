using System.Linq;
using WelmeBex.Controls.Common;
using WelmeBex.OBD2;
using WelmeBex.Utilities;

namespace DataMapEditing
{
    /// <summary>
    /// A searchable list of the values one ECU supports, as items to log.
    /// </summary>
    internal class SelectablePIDsListBox : SearchableListBox
    {
        /// <summary>
        /// Lists the ECU's numeric PIDs, replacing what was listed.
        /// </summary>
        internal void PopulateControl(SupportedPIDs ecu)
        {
            BeginUpdate();
            try
            {
                Clear();
                foreach (PID pid in ecu.Where(pid => pid.IsNumeric))
                {
                    AddItem(new PIDLoggableItem(pid));
                }
            }
            finally
            {
                EndUpdate();
            }
        }

        internal LoggableItem[] GetSelectedItemsAsHolder()
        {
            return SelectedItems.Cast<LoggableItem>().ToArray();
        }

        internal LoggableItem[] GetAllItemsAsHolder()
        {
            return UnderlyingListBox.Items.Cast<LoggableItem>().ToArray();
        }
    }
}
