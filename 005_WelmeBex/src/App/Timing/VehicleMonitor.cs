/*
 * Defines event data for timing (elapsed time, current and maximum reconnect retry delay) and for
 * temperature results (a list value as type, an unsigned Fahrenheit reading), plus a Notifier that
 * starts with an empty entry list.
 */
using System;
using System.Collections.Generic;
using Interop;
using ReportModel;

namespace App.Timing
{
    public class TimingEventArgs : EventArgs
    {
        private readonly TimeSpan elapsedTime;
        private readonly double currentRetryDelay;
        private readonly double maxReconnectRetryDelay;

        public TimingEventArgs(TimeSpan elapsedTime, double currentRetryDelay, double maxReconnectRetryDelay)
        {
            this.elapsedTime = elapsedTime;
            this.currentRetryDelay = currentRetryDelay;
            this.maxReconnectRetryDelay = maxReconnectRetryDelay;
        }
    }

    public partial class ResultEventArgs : EventArgs
    {
        private readonly uint degressFahrenheit;

        /// <summary>
        /// The reading is a uint, so a temperature below zero Fahrenheit cannot be passed.
        /// </summary>
        public ResultEventArgs(IListValue temperatureType, uint valueInDegressFahrenheit)
        {
            this.TemperatureType = temperatureType;
            this.degressFahrenheit = valueInDegressFahrenheit;
        }
    }

    public partial class Notifier
    {
        private EventHandler<ResultEventArgs> temperatureChanged;

        public Notifier()
        {
            this.entries = new List<ValueEntry>();
        }
    }
}
