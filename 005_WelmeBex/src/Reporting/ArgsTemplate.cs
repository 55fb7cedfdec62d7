/*
 * Keeps a caller-supplied network string array, sets up empty datapoint and invalid-baud-rate
 * collections, and loads the nominal baud rate text from packed resources.
 */
using System.Collections.Generic;
using App.Resources;

namespace Reporting
{
    public class ArgsTemplate : IFirmwareInfo
    {
        private readonly string[] m_Network;
        private readonly List<string[]> m_Datapoints;
        private string m_BusNo;
        private readonly Dictionary<int, string> m_InvalidBaudRates;
        private string m_NomBaudRate;
        public ArgsTemplate(string[] network)
        {
            m_Datapoints = new List<string[]>();
            m_InvalidBaudRates = new Dictionary<int, string>();
            // The string cast throws InvalidCastException if the resource read returns a
            // non-string object.
            m_NomBaudRate = (string)ResourceUnpacker.ReadTextAt5238Len8();
            m_Network = network;
        }
    }
}
