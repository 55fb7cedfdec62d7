using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WelmeBex.OBD2;
using WelmeBex.OBD2.Applications;
using WelmeBex.Utilities.Fuel;
using Xunit;
using static WelmeBex.Tests.Applications.DiagnosticsScreensTests;

namespace WelmeBex.Tests.Applications
{
    /// <summary>
    /// Screens run through their own handlers in the program's host, with no adapter connected.
    /// </summary>
    public class ScreensWithContextTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public ScreensWithContextTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        [Fact]
        public void ARecordingIsWrittenToALogFileWhenItStops()
        {
            using (CarScreens car = new CarScreens(folder))
            using (DataLogging panel = new DataLogging())
            {
                panel.Initialize(car.Context);
                ToolStripButton record = Field<ToolStripButton>(panel, "btnStart");
                Assert.False(record.Checked);

                record.PerformClick();
                Assert.True(car.Context.Preferences.Logs.RecordData);
                Assert.True(car.Context.ScanTool.RecordData);

                record.PerformClick();
                Assert.False(car.Context.Preferences.Logs.RecordData);
                Assert.False(car.Context.ScanTool.RecordData);
                Assert.Empty(car.Errors);
            }
            string logs = Path.Combine(folder, "Logs");
            Assert.Single(Directory.GetFiles(logs));
        }

        [Fact]
        public void TheLoggedItemChoiceIsKeptForTheNextStart()
        {
            using (CarScreens car = new CarScreens(folder))
            {
                PID speed = PID.SAE.VehicleSpeed;
                using (DataLogging panel = new DataLogging())
                {
                    panel.Initialize(car.Context);
                    DataGridView grid = Find<DataGridView>(Field<LoggableItemGridSelector>(panel, "printItemSelector"));
                    foreach (DataGridViewRow row in grid.Rows)
                    {
                        if (Equals(row.Tag, speed) || Equals(row.Tag, FuelDisplayType.FuelRate))
                        {
                            row.Cells[0].Value = true;
                        }
                    }
                    panel.NotifyClosing();
                }

                using (DataLogging panel = new DataLogging())
                {
                    panel.Initialize(car.Context);
                    LoggableItemGridSelector selector = Field<LoggableItemGridSelector>(panel, "printItemSelector");
                    Assert.Equal(new[] { speed }, selector.LoggableItems);
                    Assert.Equal(FuelDisplayType.FuelRate, Assert.Single(selector.LoggableFuelStats));
                }
            }
        }

        [Fact]
        public void AUserPIDAddedInTheEditorIsStored()
        {
            UserPIDManager.Initialize(folder);
            string name = "Test" + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (CarScreens car = new CarScreens(folder))
            {
                using (UserDefinedPIDViewer viewer = new UserDefinedPIDViewer(car.Context))
                {
                    Dialogs.Answer(form =>
                    {
                        UserPIDTypeSelector type = Find<UserPIDTypeSelector>(form);
                        if (type != null)
                        {
                            Field<RadioButton>(type, "combinationRadioButton").Checked = true;
                        }
                        else
                        {
                            Field<TextBox>(Find<UserDefinedPIDEditor>(form), "textBoxUserPIDName").Text = name;
                        }
                        form.DialogResult = DialogResult.OK;
                    }, () => Click(viewer, "OnAddItem"));
                }
                Assert.IsType<CombinationUserPID>(UserPIDManager.GetPIDByName(name));
                // Statistics and the PID grid show the description: it follows the name at once.
                Assert.Equal(name, UserPIDManager.GetPIDByName(name).Description);
                Assert.Empty(car.Errors);
            }
        }

        [Fact]
        public void TheEditorsStepsShowInItsGridAndEnableOK()
        {
            UserPIDManager.Initialize(folder);
            PID speed = PID.SAE.VehicleSpeed;
            using (CarScreens car = new CarScreens(folder))
            using (UserDefinedPIDViewer viewer = new UserDefinedPIDViewer(car.Context))
            {
                Dialogs.Answer(form =>
                {
                    UserPIDTypeSelector type = Find<UserPIDTypeSelector>(form);
                    if (type != null)
                    {
                        Field<RadioButton>(type, "combinationRadioButton").Checked = true;
                        form.DialogResult = DialogResult.OK;
                        return;
                    }
                    UserDefinedPIDEditor editor = Find<UserDefinedPIDEditor>(form);
                    Field<TextBox>(editor, "textBoxUserPIDName").Text = "Test" + Guid.NewGuid().ToString("N");
                    Field<Button>(editor, "buttonAddToFormula").PerformClick();
                    Field<ComboBox>(editor, "comboBoxNewValueType").SelectedIndex = 2;
                    Field<RadioButton>(editor, "radioButtonMultiply").Checked = true;
                    Field<TextBox>(editor, "textBoxNewValue").Text = "1000";
                    Field<Button>(editor, "buttonAddToFormula").PerformClick();
                    string[] rows = Field<DataGridView>(editor, "dataGridViewOperations").Rows.Cast<DataGridViewRow>()
                        .Select(row => string.Join("|", row.Cells.Cast<DataGridViewCell>().Select(cell => cell.FormattedValue))).ToArray();
                    Assert.Equal(new[] { "Assignment|" + speed.Description + "|" + speed.Units.MetricName, "Multiplication|1000|" }, rows);
                    Assert.True(Field<Button>(form, "buttonOK").Enabled);
                    form.DialogResult = DialogResult.OK;
                }, () => Click(viewer, "OnAddItem"));
                Assert.Empty(car.Errors);
            }
        }
    }
}
