using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WelmeBex.Dyno;
using WelmeBex.Interfaces;
using WelmeBex.Interfaces.OBD2;
using WelmeBex.OBD2;
using WelmeBex.Utilities.VehicleManagement;
using Xunit;
using static WelmeBex.Tests.VehicleDialogTests;

namespace WelmeBex.Tests
{
    /// <summary>
    /// The size and transmission tabs of the vehicle editor.
    /// </summary>
    [Collection("WinForms")]
    public class VehicleSizeEditorTests
    {
        [Fact]
        public void SizeBoxesShowTheirUnitsAndTakeEditsThatKeepThem()
        {
            VehicleDimensions dimensions = VehicleDimensions.GetDefaults();
            dimensions.Mass.SetValue(UnitSystem.Metric, 1500);
            VehicleWheel wheel = VehicleWheel.GetDefault();
            wheel.WidthMM = 205;
            wheel.Ratio = 55;
            wheel.RimDiameterInches = 16;
            Errors errors = new Errors();
            using (VehicleDimensionsEditor editor = new VehicleDimensionsEditor())
            {
                editor.Initialize(errors, dimensions, wheel, UnitSystem.Metric);
                TextBox mass = Find<TextBox>(editor, "vehicleMassTextBox");
                Assert.Equal("1500 " + dimensions.Mass.GetUnits(UnitSystem.Metric), mass.Text);

                mass.Text = "1600 " + dimensions.Mass.GetUnits(UnitSystem.Metric);
                Find<TextBox>(editor, "wheelWidthTextBox").Text = "225 mm";
                Find<TextBox>(editor, "wheelRatioTextBox").Text = "120%";

                Assert.Equal(1600, dimensions.Mass.GetValue(UnitSystem.Metric), 6);
                Assert.Equal(225, wheel.WidthMM);
                // An aspect ratio over 100 % is refused and the wheel keeps 55 %.
                Assert.Equal(55, wheel.Ratio);
                // 2 x 225 mm x 55 % is 9.74 in of tyre on a 16 in rim.
                Assert.StartsWith(25.7.ToString(), Find<TextBox>(editor, "wheelDiameterTextBox").Text);
                Assert.Equal(25.7, wheel.TotalDiameter.GetValue(UnitSystem.English), 6);
                Assert.Empty(errors.Seen);
            }
        }

        [Fact]
        public void ChoosingTheNumberOfGearsAddsOrRemovesGearsFromTheTop()
        {
            VehicleTransmission transmission = VehicleTransmission.GetDefault();
            using (VehicleTransmissionEditor editor = new VehicleTransmissionEditor())
            {
                editor.Initialize(new Errors(), transmission);
                ComboBox gears = Find<ComboBox>(editor, "numberOfGearsComboBox");
                Assert.Equal("5", gears.SelectedItem);

                gears.SelectedItem = "7";
                Assert.Equal(7, transmission.Gears.Count);
                Assert.Equal(GearNumber.Seventh, transmission.Gears[6].Number);
                gears.SelectedItem = "3";
                Assert.Equal(3, transmission.Gears.Count);
            }
        }
    }
}
