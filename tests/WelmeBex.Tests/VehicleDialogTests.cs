using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using WelmeBex.Interfaces;
using WelmeBex.Interfaces.OBD2;
using WelmeBex.OBD2;
using WelmeBex.Utilities.VehicleManagement;
using Xunit;

namespace WelmeBex.Tests
{
    /// <summary>
    /// The vehicle dialogs the screens open through PopupDialogForm: the stored-record picker and
    /// the vehicle editor.
    /// </summary>
    [Collection("WinForms")]
    public class VehicleDialogTests
    {
        internal static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        [Fact]
        public void StoredRecordPickerEnablesOkOnlyWhileARecordIsSelected()
        {
            Vehicle vehicle = new Vehicle();
            vehicle.General.Year = "2012";
            vehicle.General.Make = "Ford";
            vehicle.General.Model = "Focus";
            List<StoredVehicleDataItem> items = new List<StoredVehicleDataItem>
            {
                new StoredVehicleDataItem { Name = "Report", Category = "Diagnostics", Time = new DateTime(2024, 3, 1, 10, 0, 0) },
                new StoredVehicleDataItem { Name = "Graph", Category = "Logs", Time = new DateTime(2024, 3, 1, 12, 0, 0) },
                new StoredVehicleDataItem { Name = "Old", Category = "Logs", Time = new DateTime(2024, 2, 1, 9, 0, 0) },
            };
            Errors errors = new Errors();
            using (PopupDialogForm dialog = new PopupDialogForm(DialogButtons.OKCancel))
            using (StoredVehicleDataItemSelector selector = new StoredVehicleDataItemSelector())
            {
                selector.Initialize(errors, vehicle, items, new Bitmap(16, 16));
                dialog.SetUserControl(selector);
                dialog.Show();
                Button ok = Find<Button>(dialog, "buttonOK");
                TreeView tree = Find<TreeView>(selector, "treeView");

                Assert.Equal(selector.TitleText, dialog.Text);
                RunningProgram.AssertShown(dialog, tree, Find<GroupBox>(selector, "detailsGroupBox"), ok);
                Assert.False(ok.Enabled);
                TreeNode vehicleNode = tree.Nodes[0];
                Assert.Equal("2012 Ford Focus", vehicleNode.Text);
                Assert.Equal(2, vehicleNode.Nodes.Count);

                tree.SelectedNode = vehicleNode.Nodes[0].Nodes[0];
                Assert.True(ok.Enabled);
                Assert.Same(items[1], selector.SelectedItem);

                tree.SelectedNode = vehicleNode.Nodes[1];
                Assert.False(ok.Enabled);
                Assert.Null(selector.SelectedItem);
                dialog.Close();
                Assert.Empty(errors.Seen);
            }
        }

        [Fact]
        public void VehicleEditorShowsTheVehicleAndWritesEditsBack()
        {
            Vehicle vehicle = new Vehicle();
            vehicle.General.VIN = "1FAHP3F21CL123456";
            vehicle.General.Make = "Ford";
            vehicle.Wheel.WidthMM = 205;
            vehicle.Wheel.Ratio = 55;
            vehicle.Wheel.RimDiameterInches = 16;
            Errors errors = new Errors();
            using (Form form = new Form())
            using (VehicleEditor editor = new VehicleEditor())
            {
                form.Controls.Add(editor);
                editor.Initialize(errors, vehicle, UnitSystem.Metric, false);
                form.Show();

                TextBox make = Find<TextBox>(editor, "makeTextBox");
                RunningProgram.AssertShown(editor, Find<TextBox>(editor, "vinTextBox"), make, Find<ComboBox>(editor, "fuelTypeComboBox"));
                Assert.Equal("Ford", make.Text);
                make.Text = "Opel";
                make.DataBindings["Text"].WriteValue();
                Assert.Equal("Opel", vehicle.General.Make);

                // Every tab shows its fields whole.
                foreach (var (tab, field) in new[] { (1, "wheelRimDiameterTextBox"), (1, "vehicleMassTextBox"), (2, "powertrainTypeComboBox"), (2, "tableLayoutPanelGears"), (3, "addressTextBox") })
                {
                    Find<TabControl>(editor, "tabControl").SelectedIndex = tab;
                    RunningProgram.AssertShown(editor, Find<Control>(editor, field));
                }

                // Every tab edits its own part of the same vehicle.
                Find<TabControl>(editor, "tabControl").SelectedIndex = 3;
                Find<TextBox>(editor, "lastNameTextBox").Text = "Owner";
                Find<TextBox>(editor, "lastNameTextBox").DataBindings["Text"].WriteValue();
                Assert.Equal("Owner", vehicle.OwnerInformation.LastName);
                Assert.Equal("5", Find<ComboBox>(editor, "numberOfGearsComboBox").SelectedItem);
                Assert.StartsWith(24.9.ToString(), Find<TextBox>(editor, "wheelDiameterTextBox").Text);
                form.Close();
                Assert.Empty(errors.Seen);
            }
        }
    }

    /// <summary>
    /// The error display the screens report to, keeping what they report.
    /// </summary>
    internal sealed class Errors : IErrorDisplay
    {
        public readonly List<Exception> Seen = new List<Exception>();
        public void DisplayError(Exception ex) { Seen.Add(ex); }
        public void ClearError() { }
    }
}
