using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using WelmeBex.Utilities.VehicleManagement;
using WelmeBex.OBD2;
using System.Timers;
using WelmeBex.Resources.Units;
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
        DateTime lastSpeedTime;
        DateTime lastFuelRateTime;

        // Totals since the last ResetTotalMPG, in miles and gallons, and the totals at the last
        // efficiency report (the instant efficiency is taken over the difference).
        double calculatedFuel;
        double calculatedDistance;
        double lastCalculatedFuel;
        double lastCalculatedDistance;

        FuelRateCalculationMethod fuelRateCalculationMethod;
        FuelType fuelType = FuelType.Gasoline;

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

            distanceLock = new object();
            fuelLock = new object();
            mpgLock = new object();

            fuelRateCalculators = new Dictionary<FuelRateCalculationMethod, FuelRateCalculator>
            {
                { FuelRateCalculationMethod.MassAirFlow, new MassAirFlowFuelRateCalculator() },
                { FuelRateCalculationMethod.IntakeManifoldPressure, new IMAPFuelRateCalculator() },
                { FuelRateCalculationMethod.DirectFuelRate, new DirectFuelRateCalculator() }
            };
            defaultTripMeterState = new VehicleTripMeterState();
            FuelRateCalculationMethod = FuelRateCalculationMethod.MassAirFlow;

            pidMonitor.NewPIDResponseArrived += pidMonitor_NewPIDResponseArrived;
            scanTool.ConnectionStatusChanged += scantool_ConnectionChanged;
            // The PIDs the chosen method needs are polled whenever the vehicle is connected.
            pidMonitor.RegisterPIDReader(this);
        }

        private void pidMonitor_NewPIDResponseArrived(object sender, PIDResponseEventArgs e)
        {
            try
            {
                // Speed readings are passed on before the calculator is used, so they are counted
                // whatever the calculation method.
                switch (e.PIDResponse.PIDInformation.PIDNumber)
                {
                    case PID.Mode1PID0D_VehicleSpeed:
                        if (e.PIDResponse.PID.Equals(PID.SAE.VehicleSpeed))
                            addSpeed(e.PIDResponse);
                        break;
                }

                // The method chosen on the Settings page (FuelRateCalculationMethod) turns the
                // responses it needs into a fuel rate; None calculates nothing.
                var pidResponse = e.PIDResponse as PIDResponse;
                var calculator = fuelRateCalculator;

                if (pidResponse != null && calculator != null)
                {
                    CalculatedFuelRate fuelRate = calculator.AddPIDResponse(pidResponse);

                    if (fuelRate != null)
                    {
                        addNewFuelRate(fuelRate.FuelRate, fuelRate.QueryTime);
                    }
                }

                // The field is copied to a local once, so the null check and its use see the same
                // vehicle if SetVehicle runs in between.
                var vehicle = activeVehicle;

                if (vehicle != null)
                {
                    var fuelType = vehicle.FuelType;

                    setFuelType(fuelType);
                }
            }
            catch (Exception ex)
            {
                handleException(ex);
            }
        }
        private void scantool_ConnectionChanged(object sender, ConnectionStateEventArgs e)
        {
            switch (e.ConnectionState)
            {
                // On connect the trip meters of the active vehicle (or the calculator's own) count
                // again; the first speed of the new connection starts the distance anew.
                case ConnectionState.Connected:
                    lock (distanceLock)
                    {
                        speedReceived = false;
                    }

                    OnDataLoaded(EventArgs.Empty);
                    break;
            }
        }
        /// <summary>
        /// Adds the distance driven since the last speed (miles, at the mean of both speeds) to
        /// the totals and the active trip meter.
        /// </summary>
        private void addSpeed(GenericPIDResponse speedResponse)
        {
            double speedEnglish = speedResponse.ValueEnglish;
            double increment = 0;

            lock (distanceLock)
            {
                if (speedReceived && speedResponse.Time > lastSpeedTime)
                {
                    increment = (speedEnglish + lastSpeedEnglish) / 2.0 * (speedResponse.Time - lastSpeedTime).TotalHours;
                    calculatedDistance += increment;
                    TripMeters.AddDistanceIncrement(increment);
                }

                speedReceived = true;
                lastSpeedEnglish = speedEnglish;
                lastSpeedTime = speedResponse.Time;
            }

            if (increment > 0)
            {
                OnNewDistanceIncrementArrived(new FuelCalculatorEventArgs(increment));
            }
        }
        /// <summary>
        /// Reports the rate (gallons per hour), adds the fuel burned since the last rate to the
        /// totals and the active trip meter, and reports the efficiency.
        /// </summary>
        private void addNewFuelRate(double fuelRate, DateTime time)
        {
            IsCalculatingFuel = true;
            this.OnNewFuelRateArrived(new FuelRateEventArgs(fuelRate, time));

            double increment = 0;

            lock (fuelLock)
            {
                // Zero and negative rates are dropped, so the fuel total never decreases.
                if (fuelRate > 0 && lastFuelRateTime != default(DateTime) && time > lastFuelRateTime)
                {
                    increment = fuelRate * (time - lastFuelRateTime).TotalHours;
                    calculatedFuel += increment;
                    TripMeters.AddFuelIncrement(increment);
                }

                lastFuelRateTime = time;
            }

            if (increment > 0)
            {
                this.OnNewFuelIncrementArrived(new FuelCalculatorEventArgs(increment));

                double instantMPG;

                lock (mpgLock)
                {
                    instantMPG = (calculatedDistance - lastCalculatedDistance) / (calculatedFuel - lastCalculatedFuel);
                    lastCalculatedDistance = calculatedDistance;
                    lastCalculatedFuel = calculatedFuel;
                }

                this.OnNewFuelEfficiencyArrived(new FuelEfficiencyEventArgs(instantMPG, AverageTotalMPG, time));
            }
        }
        public void SetVehicle(Vehicle vehicle)
        {
            activeVehicle = vehicle;
            OnDataLoaded(EventArgs.Empty);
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

            defaultTripMeterState.ResetTotal();
        }
        private void setFuelType(FuelType fuelType)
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
        private FuelRateCalculator getFuelRateCalculator(FuelRateCalculationMethod method)
        {
            FuelRateCalculator calculator;

            return fuelRateCalculators.TryGetValue(method, out calculator) ? calculator : null;
        }
        /// <summary>
        /// The trip meter state of the active vehicle, or the calculator's own while there is none.
        /// </summary>
        VehicleTripMeterState VehicleTripMeterState
        {
            get
            {
                return activeVehicle != null && activeVehicle.TripMeterState != null ? activeVehicle.TripMeterState : defaultTripMeterState;
            }
        }
        /// <summary>
        /// The trip meter state being counted: the active vehicle's, or the calculator's own.
        /// </summary>
        public VehicleTripMeterState TrackingState
        {
            get
            {
                return VehicleTripMeterState;
            }
        }
        public double AverageTotalMPG
        {
            get
            {
                // With no fuel counted yet the efficiency is 0, as TripMeter.TripFuelEfficiency
                // gives.
                return calculatedFuel == 0 ? 0 : calculatedDistance / calculatedFuel;
            }
        }
        public TripMeterContainer TripMeters
        {
            get
            {
                return VehicleTripMeterState.TripMeters;
            }
        }
        /// <summary>
        /// How the fuel rate is worked out (Settings page); the PIDs it needs are polled.
        /// </summary>
        public FuelRateCalculationMethod FuelRateCalculationMethod
        {
            get
            {
                return fuelRateCalculationMethod;
            }
            set
            {
                fuelRateCalculationMethod = value;
                setFuelRateCalculationMethod(value);

                // Vehicle speed gives the distance; the calculator names the PIDs of the rate.
                RequiredPIDs = new PID[] { PID.SAE.VehicleSpeed }
                    .Concat(fuelRateCalculator != null ? fuelRateCalculator.RequiredPIDs() : new PID[0]).ToArray();
                OnRequiredPIDsChanged(EventArgs.Empty);
            }
        }
        public FuelType FuelType
        {
            get
            {
                return fuelType;
            }
            set
            {
                fuelType = value;
                setFuelType(value);
                OnFuelTypeChanged(EventArgs.Empty);
            }
        }
        public IMAPFuelRateCalculatorSettings IMAPFuelRateCalculatorSettings
        {
            get
            {
                return ((IMAPFuelRateCalculator)fuelRateCalculators[FuelRateCalculationMethod.IntakeManifoldPressure]).Settings;
            }
        }
        /// <summary>
        /// Shown as kilometers per liter or liters per 100 km in the metric unit system.
        /// </summary>
        public static MetricFuelEfficiencyUnits MetricFuelEfficiencyUnits { get; set; }
        /// <summary>
        /// The fuel settings kept with the calculator (fuel cost per unit for the trips).
        /// </summary>
        public FuelCalculatorData FuelCalculatorData { get; } = new FuelCalculatorData();
        /// <summary>
        /// Writes the Settings page's choices (method, fuel type, IMAP settings, metric efficiency
        /// units) and the fuel cost through FuelCalculatorData.
        /// </summary>
        public void Save(string filePath)
        {
            FuelCalculatorData.FuelRateCalculationMethod = FuelRateCalculationMethod;
            FuelCalculatorData.FuelType = FuelType;
            FuelCalculatorData.IMAPFuelRateCalculatorSettings.CopyFrom(IMAPFuelRateCalculatorSettings);

            using (XmlWriter writer = XmlWriter.Create(filePath, new XmlWriterSettings { Indent = true }))
            {
                writer.WriteStartElement("FuelCalculatorSettings");
                writer.WriteAttributeString("MetricFuelEfficiencyUnits", MetricFuelEfficiencyUnits.ToString());
                FuelCalculatorData.ToXml(writer, CultureInfo.InvariantCulture);
                writer.WriteEndElement();
            }
        }
        /// <summary>
        /// Reads back what Save wrote and uses it; with no file the defaults stay.
        /// </summary>
        public void Load(string filePath)
        {
            if (!File.Exists(filePath))
                return;

            XmlDocument document = new XmlDocument();
            document.Load(filePath);
            FuelCalculatorData.FromXml(document.DocumentElement, CultureInfo.InvariantCulture);
            MetricFuelEfficiencyUnits = (MetricFuelEfficiencyUnits)Enum.Parse(typeof(MetricFuelEfficiencyUnits), document.DocumentElement.GetAttribute("MetricFuelEfficiencyUnits"));

            FuelRateCalculationMethod = FuelCalculatorData.FuelRateCalculationMethod;
            FuelType = FuelCalculatorData.FuelType;
            IMAPFuelRateCalculatorSettings.CopyFrom(FuelCalculatorData.IMAPFuelRateCalculatorSettings);
        }
        /// <summary>
        /// Starts the total fuel economy anew.
        /// </summary>
        public void ResetTotalMPG()
        {
            lock (mpgLock)
            {
                calculatedDistance = calculatedFuel = 0;
                lastCalculatedDistance = lastCalculatedFuel = 0;
            }
        }

        #region Units

        // The calculator counts in miles, gallons, gallons per hour and miles per gallon; these
        // give the values and unit names of the unit system shown.

        public static double ConvertFuelEfficiencyUnits(double milesPerGallon, UnitSystem unitSystem)
        {
            if (unitSystem == UnitSystem.English)
                return milesPerGallon;

            double kilometersPerLiter = milesPerGallon * UnitConverter.KilometersPerMile / UnitConverter.LitersPerGallon;

            if (MetricFuelEfficiencyUnits == MetricFuelEfficiencyUnits.LitersPer100Km)
                return kilometersPerLiter == 0 ? 0 : 100.0 / kilometersPerLiter;

            return kilometersPerLiter;
        }

        public static double ConvertFuelRateUnits(double gallonsPerHour, UnitSystem unitSystem)
        {
            return unitSystem == UnitSystem.English ? gallonsPerHour : gallonsPerHour * UnitConverter.LitersPerGallon;
        }

        public static double ConvertFuelVolumeUnits(double gallons, UnitSystem unitSystem)
        {
            return unitSystem == UnitSystem.English ? gallons : gallons * UnitConverter.LitersPerGallon;
        }

        public static double ConvertDistanceUnits(double miles, UnitSystem unitSystem)
        {
            return unitSystem == UnitSystem.English ? miles : miles * UnitConverter.KilometersPerMile;
        }

        public static string GetFuelEfficiencyUnitsName(UnitSystem unitSystem)
        {
            return unitSystem == UnitSystem.English ? Strings.MPG : GetMetricFuelEfficiencyUnitsName(MetricFuelEfficiencyUnits);
        }

        public static string GetMetricFuelEfficiencyUnitsName(MetricFuelEfficiencyUnits units)
        {
            return units == MetricFuelEfficiencyUnits.LitersPer100Km ? Strings.LitersPer100KilometersShort : Strings.KilometersPerLiterShort;
        }

        public static string GetFuelRateUnitsName(UnitSystem unitSystem)
        {
            return unitSystem == UnitSystem.English ? Strings.GallonsPerHourShort : Strings.LitersPerHourShort;
        }

        public static string GetFuelVolumeUnitsName(UnitSystem unitSystem)
        {
            return unitSystem == UnitSystem.English ? Strings.GallonsShort : Strings.LitersShort;
        }

        /// <summary>
        /// A fuel rate (gallons per hour) or, for every other display type, a fuel efficiency
        /// (miles per gallon) in the unit system, with its units' name.
        /// </summary>
        public static double ConvertUnits(FuelDisplayType fuelDisplayType, double value, UnitSystem unitSystem, out string units)
        {
            if (fuelDisplayType == FuelDisplayType.FuelRate)
            {
                units = GetFuelRateUnitsName(unitSystem);
                return ConvertFuelRateUnits(value, unitSystem);
            }
            units = GetFuelEfficiencyUnitsName(unitSystem);
            return ConvertFuelEfficiencyUnits(value, unitSystem);
        }

        #endregion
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
        public event EventHandler<FuelRateEventArgs> NewFuelRateArrived;

        protected void OnNewFuelRateArrived(FuelRateEventArgs e)
        {
            EventHandler<FuelRateEventArgs> handler = NewFuelRateArrived;
            if (handler != null) handler(this, e);
        }
        public event EventHandler<FuelEfficiencyEventArgs> NewFuelEfficiencyArrived;

        protected void OnNewFuelEfficiencyArrived(FuelEfficiencyEventArgs e)
        {
            EventHandler<FuelEfficiencyEventArgs> handler = NewFuelEfficiencyArrived;
            if (handler != null) handler(this, e);
        }
        /// <summary>
        /// Raised when other trip meters are in use (vehicle set, connection made).
        /// </summary>
        public event EventHandler DataLoaded;

        protected void OnDataLoaded(EventArgs e)
        {
            EventHandler handler = DataLoaded;
            if (handler != null) handler(this, e);
        }
        public event EventHandler FuelTypeChanged;

        protected void OnFuelTypeChanged(EventArgs e)
        {
            EventHandler handler = FuelTypeChanged;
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
