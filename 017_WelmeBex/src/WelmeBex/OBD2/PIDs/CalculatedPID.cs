using System;
using System.Collections.Generic;
using System.Linq;

namespace WelmeBex.OBD2
{
    /// <summary>
    /// A value the program calculates from the latest values of other PIDs rather than reads.
    /// The PID monitor feeds it every response of a required PID (AddPIDResponse); once each
    /// required PID has a value, every further input gives a new response.
    /// </summary>
    public class CalculatedPID : PID
    {
        private readonly PID[] requiredPIDs;
        private readonly Func<IDictionary<PID, double>, double> calculate;
        private readonly Dictionary<PID, double> latestValues = new Dictionary<PID, double>();
        private readonly object valuesLock = new object();

        public CalculatedPID(string name, string description, Units units, double minimumValue, double maximumValue,
            PID[] requiredPIDs, Func<IDictionary<PID, double>, double> calculate)
            : base(name, description, string.Empty, string.Empty, string.Empty, units, minimumValue, maximumValue, 1, 0, 0, 0, 0)
        {
            if (requiredPIDs == null || calculate == null)
            {
                throw new ArgumentNullException(requiredPIDs == null ? "requiredPIDs" : "calculate");
            }
            this.requiredPIDs = requiredPIDs;
            this.calculate = calculate;
            Identifier = name;
        }

        public PID[] RequiredPIDs
        {
            get { return (PID[])requiredPIDs.Clone(); }
        }

        public override PID[] GetRequiredPIDs()
        {
            return RequiredPIDs;
        }

        public override bool IsCalculated
        {
            get { return true; }
        }

        public bool Requires(PID pid)
        {
            return requiredPIDs.Contains(pid);
        }

        public override GenericPIDResponse AddPIDResponse(GenericPIDResponse response)
        {
            if (response == null || !Requires(response.PID))
            {
                return null;
            }
            Dictionary<PID, double> values;
            lock (valuesLock)
            {
                latestValues[response.PID] = response.Value;
                if (latestValues.Count < requiredPIDs.Length)
                {
                    return null;
                }
                values = new Dictionary<PID, double>(latestValues);
            }
            double value = calculate(values);
            if (double.IsNaN(value) || double.IsInfinity(value))
            {
                return null;
            }
            return new GenericPIDResponse(this, value, response.Time) { Frame = response.Frame, UnitSystem = response.UnitSystem };
        }

        /// <summary>
        /// Forgets the values taken so far (new connection or playback).
        /// </summary>
        public void Reset()
        {
            lock (valuesLock)
            {
                latestValues.Clear();
            }
        }
    }

    /// <summary>
    /// The values the program calculates itself from SAE PIDs (PID.Custom).
    /// </summary>
    public class CustomPIDs
    {
        /// <summary>
        /// Stoichiometric air/fuel mass ratio and density (g/l) of gasoline, used to turn the air
        /// flow into a fuel flow.
        /// </summary>
        public const double GasolineAirFuelRatio = 14.7;
        public const double GasolineDensity = 737.0;

        private static readonly object instanceLock = new object();
        private static CustomPIDs instance;

        internal static CustomPIDs Instance
        {
            get
            {
                lock (instanceLock)
                {
                    if (instance == null)
                    {
                        instance = new CustomPIDs();
                    }
                    return instance;
                }
            }
        }

        private CustomPIDs()
        {
            SAEPIDs sae = SAEPIDs.Instance;
            FuelRate = new CalculatedPID("FuelRate", "Fuel rate (from mass air flow)", Units.FuelRate, 0, 100,
                new PID[] { sae.MassAirFlow },
                values => FuelRateFromAirFlow(values[sae.MassAirFlow]));
            FuelEconomyInstant = new CalculatedPID("FuelEconomyInstant", "Instant fuel economy", Units.FuelEconomy, 0, 50,
                new PID[] { sae.VehicleSpeed, sae.MassAirFlow },
                values => values[sae.VehicleSpeed] / FuelRateFromAirFlow(values[sae.MassAirFlow]));
        }

        public CalculatedPID FuelRate { get; private set; }
        public CalculatedPID FuelEconomyInstant { get; private set; }

        public PID[] All
        {
            get { return new PID[] { FuelRate, FuelEconomyInstant }; }
        }

        /// <summary>
        /// Liters per hour of gasoline burned at the given air flow (g/s).
        /// </summary>
        public static double FuelRateFromAirFlow(double gramsOfAirPerSecond)
        {
            return gramsOfAirPerSecond / GasolineAirFuelRatio / GasolineDensity * 3600.0;
        }
    }
}
