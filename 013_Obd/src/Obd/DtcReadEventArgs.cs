/*
 * Event data for a trouble-code read. It carries an item map, a lookup from ECU address to name,
 * and the ECU concerned.
 */
using System;
using System.Collections.Generic;
using App.Caching;

namespace Obd
{
    public partial class DtcReadEventArgs : EventArgs
    {
        private readonly ItemMap _Items;
        private readonly Dictionary<EcuAddress, string> _Names;
        private EcuAddress _Ecu;

        public DtcReadEventArgs(ItemMap items, Dictionary<EcuAddress, string> names, EcuAddress ecu)
        {
            _Items = items;
            _Names = names;
            _Ecu = ecu;
        }
    }
}
