/*
 * Binds two numeric boxes to the IMAPFuelRateCalculatorSettings taken from the context. Initialize
 * loads the stored engine displacement and volumetric efficiency into the boxes, and each box's
 * change handler writes its value back. Initialize must run before the user edits anything,
 * because the handlers use the fields it sets.
 */
using System;
using System.Windows.Forms;
using WelmeBex.Utilities.Fuel;
using WelmeBex.Interfaces;

namespace WelmeBex.OBD2.Applications {
    public partial class IMAPFuelSetup : UserControl {
        private IContext context;
        private IMAPFuelRateCalculatorSettings calculatorSettings;

        /// <summary>
        /// Constructor
        /// </summary>
        public IMAPFuelSetup() {
            InitializeComponent();
        }

        public void Initialize(IContext context) {
            this.context = context;
            calculatorSettings = context.FuelCalculator.IMAPFuelRateCalculatorSettings;
            displacementUpDownTextBox.Value = calculatorSettings.EngineDisplacement;
            // The settings hold efficiency as a fraction, but the box shows a percentage, so 0.85
            // becomes 85.
            volumetricEfficiencyUpDownTextBox.Value = 100 * calculatorSettings.VolumetricEfficiency;
        }

        private void DisplayError(Exception e) {
            context.StatusDisplay.DisplayError(e);
        }

        private void VolumetricEfficiencyValueChanged(object sender, App.Options.ValueChangedEventArgs e) {
            try {
                // This reverses the scaling in Initialize, so 85 is stored as 0.85. A value the
                // settings reject is sent to the status display instead of escaping the event
                // handler.
                calculatorSettings.VolumetricEfficiency = 0.01 * volumetricEfficiencyUpDownTextBox.Value;
            }
            catch (Exception err) {
                DisplayError(err);
            }
        }

        private void DisplacementValueChanged(object sender, App.Options.ValueChangedEventArgs e) {
            try {
                calculatorSettings.EngineDisplacement = displacementUpDownTextBox.Value;
            }
            catch (Exception err) {
                DisplayError(err);
            }
        }
    }
}
