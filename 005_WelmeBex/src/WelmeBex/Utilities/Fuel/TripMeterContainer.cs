/*
 * Keeps a fixed, ordered set of trip meters and one index marking the active meter, which receives
 * every fuel and distance increment. NextTrip closes the active meter and opens the next, wrapping
 * to the first after the last. ToXml and FromXml round-trip the active index and each meter's
 * totals, formatting numbers with the caller's culture, so both sides need the same culture. The
 * meters themselves come only from the constructor; the XML restores values, never the number of
 * meters.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml;

namespace WelmeBex.Utilities.Fuel
{
    public class TripMeterContainer
    {
        // Fields
        private List<TripMeter> tripMeters;
        private int activeTripMeterIndex;

        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TripMeterContainer(params TripMeter[] meters)
        {
            // An empty call leaves the list empty, and ActiveTripMeter then throws when it indexes
            // 0.
            this.tripMeters = meters.ToList<TripMeter>();
            this.activeTripMeterIndex = 0;
        }

        // Properties
        public IList<TripMeter> TripMeters
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.tripMeters;
            }
        }

        public TripMeter ActiveTripMeter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.tripMeters[this.activeTripMeterIndex];
            }
        }

        /// <summary>
        /// The setter does no range check; an index outside the list makes ActiveTripMeter throw.
        /// </summary>
        internal int ActiveTripMeterIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.activeTripMeterIndex;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.activeTripMeterIndex = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddFuelIncrement(double fuel)
        {
            this.ActiveTripMeter.AddFuelIncrement(fuel);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddDistanceIncrement(double distance)
        {
            this.ActiveTripMeter.AddDistanceIncrement(distance);
        }

        /// <summary>
        /// Writes a TripMeters element: the active index and each meter's totals.
        /// </summary>
        public void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            writer.WriteStartElement("TripMeters");
            writer.WriteAttributeString("Active", this.activeTripMeterIndex.ToString(cultureInfo));

            foreach (TripMeter tripMeter in this.tripMeters)
            {
                writer.WriteStartElement("TripMeter");
                writer.WriteAttributeString("TotalDistance", tripMeter.TotalDistance.ToString(cultureInfo));
                writer.WriteAttributeString("TotalFuel", tripMeter.TotalFuel.ToString(cultureInfo));
                writer.WriteEndElement();
            }

            writer.WriteEndElement();
        }

        /// <summary>
        /// Reads the TripMeters element below the node into the meters, in order.
        /// </summary>
        public void FromXml(XmlNode xmlNode, CultureInfo cultureInfo)
        {
            // Looks for a TripMeters child of the given node, not the node itself; with none,
            // every meter and the index stay unchanged.
            XmlNode node = xmlNode["TripMeters"];

            if (node == null)
            {
                return;
            }

            // Children are matched by position, so meter i takes the i-th child, and surplus
            // children or surplus meters fall outside the loop.
            XmlNode[] meterNodes = node.ChildNodes.Cast<XmlNode>().ToArray();

            for (int i = 0; i < meterNodes.Length && i < this.tripMeters.Count; i++)
            {
                // A missing attribute or a malformed number throws here, leaving the meters before
                // it already updated.
                this.tripMeters[i].TotalDistance = double.Parse(meterNodes[i].Attributes["TotalDistance"].Value, cultureInfo);
                this.tripMeters[i].TotalFuel = double.Parse(meterNodes[i].Attributes["TotalFuel"].Value, cultureInfo);
            }

            // Caps the index at the last meter: Active=5 with three meters gives 2, and with no
            // meters the cap is 0; a negative value passes through unchanged.
            this.activeTripMeterIndex = Math.Min(int.Parse(node.Attributes["Active"].Value, cultureInfo), Math.Max(this.tripMeters.Count - 1, 0));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NextTrip()
        {
            this.ActiveTripMeter.TripState = TripState.Closed;
            // The prefix increment runs before the modulo: with three meters, index 2 becomes 3
            // and then 0.
            this.activeTripMeterIndex = ++this.activeTripMeterIndex % this.tripMeters.Count<TripMeter>();
            this.ActiveTripMeter.TripState = TripState.Open;
        }
    }
}
