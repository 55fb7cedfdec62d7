/*
 * Keeps a running distance total for the current scan tool connection by summing the increments a
 * FuelCalculator reports, and raises DistanceUpdated with the new total after each one. A
 * disconnect zeroes the total, and a connect raises RequiredPIDsChanged. The constructor
 * subscribes to both sources and Dispose unsubscribes; until Dispose is called, the sources hold
 * this instance through their handler lists and keep calling it.
 */
using System;
using WelmeBex.OBD2;
using WelmeBex.Resources;
using WelmeBex.Utilities.Fuel;
using ConnectionState = Bluetooth.ConnectionState;

namespace WelmeBex.Utilities
{
    public class DistanceCalculator : IDisposable
    {
        private double distance;
        private ScanTool scanTool;
        private FuelCalculator fuelCalculator;

        public DistanceCalculator(ScanTool scanTool, FuelCalculator fuelCalculator)
        {
            distance = 0.0;
            this.scanTool = scanTool;
            this.scanTool.ConnectionStatusChanged += HandleScanToolStatusConnectionChanged;

            this.fuelCalculator = fuelCalculator;
            this.fuelCalculator.NewDistanceIncrement += HandleNewDistanceIncrementArrived;
        }

        public void Reset()
        {
            distance = 0.0;
        }

        public void Dispose()
        {
            this.scanTool.ConnectionStatusChanged -= HandleScanToolStatusConnectionChanged;
            this.fuelCalculator.NewDistanceIncrement -= HandleNewDistanceIncrementArrived;
        }

        private void HandleScanToolStatusConnectionChanged(object sender, ConnectionStateEventArgs e)
        {
            // States other than Disconnected and Connected are ignored. Reset does not raise
            // DistanceUpdated, so listeners keep the last total until the next increment.
            if (e.State == ConnectionState.Disconnected)
            {
                Reset();
            }
            else if (e.State == ConnectionState.Connected)
            {
                OnRequiredPIDsChanged(EventArgs.Empty);
            }
        }

        private void HandleNewDistanceIncrementArrived(object sender, FuelCalculatorEventArgs e)
        {
            // Example: increments of 0.5 then 0.25 report 0.5 and then 0.75; after a disconnect
            // the next 0.25 reports 0.25.
            distance += e.DistanceIncrement;

            DistanceUpdatedEventArgs distanceUpdatedEventArgs = new DistanceUpdatedEventArgs(distance);
            OnDistanceUpdated(distanceUpdatedEventArgs);
        }

        public event EventHandler RequiredPIDsChanged;
        protected void OnRequiredPIDsChanged(EventArgs e)
        {
            // Copying the delegate first stops a handler removed on another thread between the
            // check and the call from causing a null invocation.
            EventHandler handler = RequiredPIDsChanged;

            if (handler != null)
            {
                handler(this, e);
            }
        }

        public event EventHandler<DistanceUpdatedEventArgs> DistanceUpdated;
        protected void OnDistanceUpdated(DistanceUpdatedEventArgs e)
        {
            EventHandler<DistanceUpdatedEventArgs> handler = DistanceUpdated;

            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
