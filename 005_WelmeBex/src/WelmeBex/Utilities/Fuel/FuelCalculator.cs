using System;
using System.Collections.Generic;
using WelmeBex.Utilities.VehicleManagement;
using WelmeBex.OBD2;
using System.Timers;
using ConnectionState = Bluetooth.ConnectionState;

namespace WelmeBex.Utilities.Fuel
{
    public partial class FuelCalculator : IReadPIDs
    {
        object distanceLock;
        object fuelLock;
        object mpgLock;

        bool speedReceived;
        double lastSpeedEnglish;

        FuelRateCalculator fuelRateCalculator;
        Dictionary<FuelRateCalculationMethod, FuelRateCalculator> fuelRateCalculators;

        PIDMonitor pidMonitor;
        ScanTool scanTool;

        Vehicle activeVehicle;
        VehicleTripMeterState defaultTripMeterState;

        /// <summary>
        /// Subscribes to both sources for the life of the object; there is no unsubscribe.
        /// </summary>
        public FuelCalculator(PIDMonitor pidMonitor, ScanTool scanTool)
        {
            this.pidMonitor = pidMonitor;
            this.scanTool = scanTool;

            pidMonitor.NewPIDResponseArrived += pidMonitor_NewPIDResponseArrived;
            scanTool.ConnectionStatusChanged += scantool_ConnectionChanged;
        }

        private void pidMonitor_NewPIDResponseArrived(object sender, PIDResponseEventArgs e)
        {
            // Speed readings are passed on before the calculator is chosen, so they are counted
            // whatever the injection type.
            switch ((PID)e.PIDResponse.PIDInformation.PIDNumber)
            {
                case PID.Mode1PID0D_VehicleSpeed:
                    addSpeed(e.PIDResponse);
                    break;
            }

            // The calculator is picked again on every response. Port and indirect injection use
            // the IMAP method, and every other type uses mass airflow.
            switch (pidMonitor.FuelSystemValues.Injection)
            {
                case InjectionType.Indirect1:
                case InjectionType.Indirect2:
                case InjectionType.Port1:
                case InjectionType.Port2:
                    {
                        setFuelRateCalculationMethod(FuelRateCalculationMethod.IMAP);

                        // This cast needs the IMAP entry in the calculator map to be an
                        // IMAPFuelRateCalculator.
                        IMAPFuelRateCalculator imapFuelRateCalculator = (IMAPFuelRateCalculator)fuelRateCalculator;

                        switch (e.PIDResponse.PIDInformation.PIDNumber)
                        {
                            // A MAF reading switches this response to the direct calculator even
                            // on port-injected engines, so the MAF path wins when the sensor
                            // reports.
                            case PID.Mode1PID10_MAFairFlowRate:
                                usePIDMAFFuelRateCalculator();
                                var directFuelRateCalculator = (DirectFuelRateCalculator)fuelRateCalculator;
                                directFuelRateCalculator.AddPIDResponse(e.PIDResponse);
                                break;
                            default:
                                imapFuelRateCalculator.AddPIDResponse(e.PIDResponse);
                                break;
                        }
                    }
                    break;
                default:
                    {
                        setFuelRateCalculationMethod(FuelRateCalculationMethod.MassAirflow);
                        var directFuelRateCalculator = (DirectFuelRateCalculator) fuelRateCalculator;
                        directFuelRateCalculator.AddPIDResponse(e.PIDResponse);
                    }
                    break;
            }

            // The field is copied to a local once, so the null check and its use see the same
            // vehicle if SetVehicle runs in between.
            var vehicle = activeVehicle;

            if (vehicle != null)
            {
                var fuelType = vehicle.ConnectionSettings.FuelType;

                setFuelType(fuelType);
            }
        }
        private void scantool_ConnectionChanged(object sender, ConnectionStateEventArgs e)
        {
            switch (e.ConnectionState)
            {
                // On connect, the live trip meters are restored from the totals saved for the
                // active vehicle; nothing happens when no vehicle is set.
                case ConnectionState.Connected:
                    // Check to see if there is an active vehicle
                    if (activeVehicle != null)
                    {
                        // Get the default trip meter state for this car
                        defaultTripMeterState = activeVehicle.TripMeterState;

                        // Get the current trip meter state
                        var currentVehicleTripMeterState = VehicleTripMeterState;

                        // Set the new SetTotalDistance and SetTotalFuel
                        currentVehicleTripMeterState.SetTotalDistance(defaultTripMeterState.TotalDistance);
                        // This runs on the same object that was just read as the defaults, since
                        // VehicleTripMeterState also returns activeVehicle.TripMeterState.
                        currentVehicleTripMeterState.SetTotalFuel(defaultTripMeterState.TotalFuel);

                        // Refresh the VehicleTripMeterState Trip Meter Container

                        foreach (var kvp in TripMeters)
                        {
                            string key = kvp.Key;
                            TripMeter tripMeter = kvp.Value;
                            TripMeter defaultTripMeter;

                            // Each known key is matched to its saved meter; any key not listed
                            // here keeps its current values.
                            switch (key)
                            {
                                case VehicleTripMeterState.LAST_CHARGE_KEY:
                                    defaultTripMeter = defaultTripMeterState.LastChargeTrip;
                                    tripMeter.TotalDistance = defaultTripMeter.TotalDistance;
                                    tripMeter.TotalFuel = defaultTripMeter.TotalFuel;
                                    break;
                                case VehicleTripMeterState.HIGH_MPG_KEY:
                                    defaultTripMeter = defaultTripMeterState.HighMilesPerGallonTrip;
                                    tripMeter.TotalDistance = defaultTripMeter.TotalDistance;
                                    tripMeter.TotalFuel = defaultTripMeter.TotalFuel;
                                    break;
                                case VehicleTripMeterState.TRIP_A_KEY:
                                    defaultTripMeter = defaultTripMeterState.TripA;
                                    tripMeter.TotalDistance = defaultTripMeter.TotalDistance;
                                    tripMeter.TotalFuel = defaultTripMeter.TotalFuel;
                                    break;
                                case VehicleTripMeterState.TRIP_B_KEY:
                                    defaultTripMeter = defaultTripMeterState.TripB;
                                    tripMeter.TotalDistance = defaultTripMeter.TotalDistance;
                                    tripMeter.TotalFuel = defaultTripMeter.TotalFuel;
                                    break;
                                case VehicleTripMeterState.TRIP_C_KEY:
                                    defaultTripMeter = defaultTripMeterState.TripC;
                                    tripMeter.TotalDistance = defaultTripMeter.TotalDistance;
                                    tripMeter.TotalFuel = defaultTripMeter.TotalFuel;
                                    break;
                                case VehicleTripMeterState.TOTAL_TRIP_KEY:
                                    defaultTripMeter = defaultTripMeterState.TotalTrip;
                                    tripMeter.TotalDistance = defaultTripMeter.TotalDistance;
                                    tripMeter.TotalFuel = defaultTripMeter.TotalFuel;
                                    break;
                                case VehicleTripMeterState.TRIP_VENDOR_1_KEY:
                                    defaultTripMeter = defaultTripMeterState.TripVendor1;
                                    tripMeter.TotalDistance = defaultTripMeter.TotalDistance;
                                    tripMeter.TotalFuel = defaultTripMeter.TotalFuel;
                                    break;
                                case VehicleTripMeterState.TRIP_VENDOR_2_KEY:
                                    defaultTripMeter = defaultTripMeterState.TripVendor2;
                                    tripMeter.TotalDistance = defaultTripMeter.TotalDistance;
                                    tripMeter.TotalFuel = defaultTripMeter.TotalFuel;
                                    break;
                                case VehicleTripMeterState.TRIP_VENDOR_3_KEY:
                                    defaultTripMeter = defaultTripMeterState.TripVendor3;
                                    tripMeter.TotalDistance = defaultTripMeter.TotalDistance;
                                    tripMeter.TotalFuel = defaultTripMeter.TotalFuel;
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    break;
            }
        }
        private void addNewFuelRate(double fuelRate, DateTime time)
        {
            // Zero and negative rates are dropped, so the fuel total never decreases.
            if (fuelRate > 0)
            {
                calculatedFuel += fuelRate;
                // The meter passed with the event ignores distance writes, so handlers can reset
                // the fuel total but not the distance.
                this.OnNewFuelIncrementArrived(new FuelCalculatorEventArgs(new TripMeter(() => calculatedDistance, (volume) => { }, () => calculatedFuel, (updatedFuel) => { calculatedFuel = updatedFuel; })));
            }
        }
        public void SetVehicle(Vehicle vehicle)
        {
            activeVehicle = vehicle;
        }
        private void handleException(Exception ex)
        {
            this.OnErrorOccurred(new ExceptionEventArgs(new FuelCalculatorException("Error in Fuel Calculator", ex.Message, "Define what to do when this error occurs", ex)));
        }
        /// <summary>
        /// Clears speed state, running totals and every calculator. The calculator map and the
        /// default trip meter state must already be set, or this throws.
        /// </summary>
        private void resetInternalState()
        {
            speedReceived = false;

            calculatedFuel = lastCalculatedFuel = 0;
            calculatedDistance = lastCalculatedDistance = 0;

            foreach (var calculator in fuelRateCalculators)
            {
                calculator.Value.Reset();
            }

            defaultTripMeterState.Reset();
        }
        private void setFuelType(UserFuelType fuelType)
        {
            foreach (var calculator in fuelRateCalculators)
            {
                calculator.Value.FuelType = fuelType;
            }
        }
        /// <summary>
        /// Only swaps the active calculator; nothing is reset, so each method keeps its own state
        /// across switches.
        /// </summary>
        private void setFuelRateCalculationMethod(FuelRateCalculationMethod method)
        {
            fuelRateCalculator = getFuelRateCalculator(method);
        }
        VehicleTripMeterState VehicleTripMeterState
        {
            get
            {
                return activeVehicle != null ? activeVehicle.TripMeterState : null;
            }
        }
        public double AverageTotalMPG
        {
            get
            {
                // No zero guard here: with no fuel counted this gives infinity, or NaN when
                // distance is also zero. TripMeter.TripFuelEfficiency returns 0 instead.
                return calculatedDistance / calculatedFuel;
            }
        }
        public TripMeterContainer TripMeters
        {
            get
            {
                return activeVehicle != null ? activeVehicle.TripMeters : null;
            }
        }
        public bool IsCalculatingFuel { get; private set; }
        internal event EventHandler<FuelCalculatorEventArgs> NewDistanceIncrementArrived;

        protected void OnNewDistanceIncrementArrived(FuelCalculatorEventArgs e)
        {
            EventHandler<FuelCalculatorEventArgs> handler = NewDistanceIncrementArrived;
            if (handler != null) handler(this, e);
        }
        internal event EventHandler<FuelCalculatorEventArgs> NewFuelIncrementArrived;

        protected void OnNewFuelIncrementArrived(FuelCalculatorEventArgs e)
        {
            EventHandler<FuelCalculatorEventArgs> handler = NewFuelIncrementArrived;
            if (handler != null) handler(this, e);
        }
        public event EventHandler<ExceptionEventArgs> ErrorOccurred;

        protected void OnErrorOccurred(ExceptionEventArgs e)
        {
            EventHandler<ExceptionEventArgs> handler = ErrorOccurred;
            if (handler != null) handler(this, e);
        }
        public PID[] RequiredPIDs { get; private set; }
        public event EventHandler RequiredPIDsChanged;

        protected void OnRequiredPIDsChanged(EventArgs e)
        {
            EventHandler handler = RequiredPIDsChanged;
            if (handler != null) handler(this, e);
        }
    }
}
