/*
 * The data-logging panel's list of what to record: one row per numeric PID the scan tool knows and
 * one per fuel figure, each with a Log check box. The checked rows are what a recording logs; the
 * choice is written to and restored from the logging settings file (one PID element per checked
 * PID, as PID.ToXmlShort writes it, and one FuelStatistic element per checked fuel figure).
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using WelmeBex.Interfaces;
using WelmeBex.Resources;
using WelmeBex.Utilities.Fuel;

namespace WelmeBex.OBD2.Applications
{
    public class LoggableItemGridSelector : UserControl
    {
        private const string PIDElement = "PID";
        private const string FuelStatisticElement = "FuelStatistic";

        private DataGridView grid;
        private DataGridViewCheckBoxColumn logColumn;
        private DataGridViewTextBoxColumn nameColumn;
        private DataGridViewTextBoxColumn descriptionColumn;

        public LoggableItemGridSelector()
        {
            grid = new DataGridView();
            logColumn = new DataGridViewCheckBoxColumn();
            nameColumn = new DataGridViewTextBoxColumn();
            descriptionColumn = new DataGridViewTextBoxColumn();
            logColumn.Name = "Log";
            logColumn.HeaderText = "Log";
            logColumn.Width = 40;
            nameColumn.Name = "Name";
            nameColumn.HeaderText = "Name";
            nameColumn.ReadOnly = true;
            descriptionColumn.Name = "Description";
            descriptionColumn.HeaderText = "Description";
            descriptionColumn.ReadOnly = true;
            descriptionColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            grid.Columns.AddRange(new DataGridViewColumn[] { logColumn, nameColumn, descriptionColumn });
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.Dock = DockStyle.Fill;
            Controls.Add(grid);
        }

        /// <summary>
        /// Lists the numeric PIDs and the fuel figures, none checked.
        /// </summary>
        public void Initialize(IContext context)
        {
            grid.Rows.Clear();
            foreach (PID pid in context.ScanTool.GetNumericPIDs())
            {
                AddRow(pid, pid.Name, pid.Description);
            }
            foreach (FuelDisplayType fuelDisplayType in Enum.GetValues(typeof(FuelDisplayType)))
            {
                string name = fuelDisplayType.GetDescription();
                AddRow(fuelDisplayType, name, name);
            }
        }

        /// <summary>
        /// The checked PIDs.
        /// </summary>
        public List<PID> LoggableItems
        {
            get { return GetChecked<PID>(); }
        }

        /// <summary>
        /// The checked fuel figures.
        /// </summary>
        public List<FuelDisplayType> LoggableFuelStats
        {
            get { return GetChecked<FuelDisplayType>(); }
        }

        /// <summary>
        /// The PIDs a recording reads.
        /// </summary>
        public PID[] GetLoggedPIDs()
        {
            return LoggableItems.ToArray();
        }

        /// <summary>
        /// Writes the checked items inside the element the caller has opened.
        /// </summary>
        public void SaveMySetup(XmlWriter writer, CultureInfo cultureInfo)
        {
            foreach (PID pid in LoggableItems)
            {
                writer.WriteStartElement(PIDElement);
                pid.ToXmlShort(writer, cultureInfo);
                writer.WriteEndElement();
            }
            foreach (FuelDisplayType fuelDisplayType in LoggableFuelStats)
            {
                writer.WriteElementString(FuelStatisticElement, fuelDisplayType.ToString());
            }
        }

        /// <summary>
        /// Checks exactly the items the saved group names; a saved PID missing from the list (a
        /// user PID since deleted, say) is added as its own row. A null group changes nothing.
        /// </summary>
        public void SyncUpLoggedPIDsWith(XmlElement loggedPIDs, CultureInfo cultureInfo)
        {
            if (loggedPIDs == null)
            {
                return;
            }
            foreach (DataGridViewRow row in grid.Rows)
            {
                row.Cells[logColumn.Index].Value = false;
            }
            foreach (XmlNode node in loggedPIDs.ChildNodes)
            {
                if (node.Name == PIDElement)
                {
                    PID pid = PID.FromXml(node, cultureInfo);
                    if (pid != null)
                    {
                        DataGridViewRow row = FindRow(pid) ?? AddRow(pid, pid.Name, pid.Description);
                        row.Cells[logColumn.Index].Value = true;
                    }
                }
                else if (node.Name == FuelStatisticElement)
                {
                    DataGridViewRow row = FindRow(Enum.Parse(typeof(FuelDisplayType), node.InnerText));
                    if (row != null)
                    {
                        row.Cells[logColumn.Index].Value = true;
                    }
                }
            }
        }

        private DataGridViewRow AddRow(object item, string name, string description)
        {
            int index = grid.Rows.Add(false, name, description);
            DataGridViewRow row = grid.Rows[index];
            row.Tag = item;
            return row;
        }

        private DataGridViewRow FindRow(object item)
        {
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (Equals(row.Tag, item))
                {
                    return row;
                }
            }
            return null;
        }

        private List<T> GetChecked<T>()
        {
            // A box still being edited counts with its new state.
            grid.EndEdit();
            List<T> result = new List<T>();
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (row.Tag is T && Equals(row.Cells[logColumn.Index].Value, true))
                {
                    result.Add((T)row.Tag);
                }
            }
            return result;
        }
    }
}
