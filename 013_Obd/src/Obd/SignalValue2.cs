/*
 * A signal value with a minimum and a maximum, tied either to a model element or to a lookup key.
 */
using System;
using App.Caching;

namespace Obd
{
    public class SignalValue2
    {
        private readonly ModelElement _Element;
        /// <summary>
        /// Nullable, so an instance built from an element has no key.
        /// </summary>
        private readonly LookupKey? _Key;
        private double _Minimum;
        private double _Maximum;
        private EventHandler _Changed;

        /// <summary>
        /// The element form leaves the key null, and the key form leaves the element null.
        /// </summary>
        internal SignalValue2(ModelElement element, double minimum, double maximum)
        {
            _Element = element;
            _Minimum = minimum;
            _Maximum = maximum;
        }

        internal SignalValue2(LookupKey key, double minimum, double maximum)
        {
            _Key = key;
            _Minimum = minimum;
            _Maximum = maximum;
        }
    }
}
