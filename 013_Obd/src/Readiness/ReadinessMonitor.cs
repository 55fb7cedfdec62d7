using System;
using App.StringDecoding;
using Obd;

namespace Readiness
{
    /// <summary>Represents a single DTC on a vehicle.</summary>
    public partial class ReadinessMonitor
    {
        #region Members

        /// <summary>Represents a DTC that reads back as all zeros, which means no DTC is stored.</summary>
        public static readonly ReadinessMonitor Default;

        /// <summary>
        /// The data for this DTC.
        /// </summary>
        private readonly byte[] data;

        /// <summary>Protocol through which the DTC was read.</summary>
        private readonly TroubleCodeType protocol;

        /// <summary>Whether this DTC is currently in effect or not.</summary>
        private readonly string inEffect;

        /// <summary>Whether this information was from the MIL light.</summary>
        private readonly string commandedByMIL;

        /// <summary>The letter this DTC belongs to for display.</summary>
        private string systemLetter;

        /// <summary>The number to display for this DTC.</summary>
        private string number;

        /// <summary>The type of DTC this one is.</summary>
        private readonly TroubleCodeStatus type;

        /// <summary>The index of the DTC to which this one belongs.</summary>
        private readonly EcuAddress parameter;

        /// <summary>The definition from the database containing the description of the code</summary>
        private readonly string definition;

        /// <summary>A numeric value corresponding to the component.</summary>
        private readonly byte componentID;

        /// <summary>Whether this DTC has been read before or was retrieved from the adapter cache.</summary>
        private bool fromCache;

        #endregion

        /// <summary>Initializes a new instance of the <see cref="ReadinessMonitor" /> class.</summary>
        /// <param name="data">Data for the DTC.</param>
        /// <param name="protocol">The protocol through which the DTC was read.</param>
        /// <param name="inEffect">Whether this DTC is currently in effect or not.</param>
        /// <param name="commandedByMIL">Whether this information was from the MIL light.</param>
        /// <param name="description">The text to display for this DTC.</param>
        /// <param name="type">The type of DTC this one is.</param>
        /// <param name="parameter">The parameter this DTC belongs to.</param>
        /// <param name="definition">The definition of the code.</param>
        /// <param name="componentID">The component identifier.</param>
        /// <exception cref="ArgumentNullException">Thrown if <paramref name="data" /> is null.</exception>
        /// <exception cref="ArgumentException">Thrown if <paramref name="data" /> is not 2 or 3 bytes long.</exception>
        internal ReadinessMonitor(byte[] data, TroubleCodeType protocol, string inEffect, string commandedByMIL, string description, TroubleCodeStatus type, EcuAddress parameter,
            string definition, byte componentID)
        {
            // Hold onto all the values given
            this.data = data ?? throw new ArgumentNullException(paramName: (string)StringDecoder.akus());
            // Only two-byte and three-byte codes are accepted; any other length throws before any
            // other field is set.
            if (data.Length != 2 && data.Length != 3)
            {
                throw new ArgumentException(string.Format((string)StringDecoder.akut(), data.Length));
            }
            this.protocol = protocol;
            this.inEffect = inEffect;
            this.commandedByMIL = commandedByMIL;
            acdj = description;
            this.type = type;
            this.parameter = parameter;
            this.definition = definition;
            this.componentID = componentID;
        }

        /// <summary>A string that represents the current object</summary>
        /// <returns>The letter and the number of this DTC.</returns>
        public override string ToString()
        {
            // Joins two values with a decoded separator between them.
            return acde + (string)StringDecoder.DecodeAt8830Len6() + acdj;
        }

        /// <summary>
        /// Default is built from a two-byte all-zero array, which passes the length check, with no
        /// protocol, no status and component zero.
        /// </summary>
        static ReadinessMonitor()
        {
            Default = new ReadinessMonitor(new byte[2], TroubleCodeType.None, WelmeBex.Resources.General.Strings.NoneText, string.Empty, WelmeBex.Resources.General.Strings.NoTroubleCodesText, TroubleCodeStatus.None, EcuAddress.Default, (string)StringDecoder.DecodeAt8832Len2(), 0);
        }
    }
}
