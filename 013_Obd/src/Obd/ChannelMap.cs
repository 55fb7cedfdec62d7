/*
 * Holds a named map from string keys to SignalValue2 entries and a modified flag. The static
 * constructor loads a shared default text from StringDecoder once for all instances.
 */
using System.Collections.Generic;
using App.StringDecoding;

namespace Obd
{
    public partial class ChannelMap
    {
        private static readonly string _DefaultText;
        public const string Prefix = "cal";
        private string _Name;
        private bool _IsModified;
        private readonly Dictionary<string, SignalValue2> _Values = new Dictionary<string, SignalValue2>();

        /// <summary>
        /// Chains to the private constructor first, so the modified flag is cleared before the name
        /// is set.
        /// </summary>
        public ChannelMap(string name) : this()
        {
            _Name = name;
        }

        private ChannelMap()
        {
            _IsModified = false;
        }

        static ChannelMap()
        {
            _DefaultText = (string)StringDecoder.DecodeChannelDefault();
        }
    }
}
