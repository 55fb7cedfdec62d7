using System;
using System.Globalization;

namespace WelmeBex.OBD2
{
    /// <summary>
    /// A mode 01 PID defined by SAE J1979. The PIDs whose value is not a plain number (bit flags,
    /// states, codes) build their own response kinds.
    /// </summary>
    public class SAEPID : PID
    {
        private readonly PIDResponseEncoding encoding;
        private readonly Func<SAEPID, byte[], string, DateTime, PIDResponse> responseFactory;

        internal SAEPID(int number, string name, string description, Units units, double minimumValue, double maximumValue,
            double byte0ScaleFactor, double byte1ScaleFactor, double byte2ScaleFactor, double byte3ScaleFactor, double valueOffset)
            : this(number, name, description, units, minimumValue, maximumValue, byte0ScaleFactor, byte1ScaleFactor,
                   byte2ScaleFactor, byte3ScaleFactor, valueOffset, PIDResponseEncoding.Numeric, 0, null)
        {
        }

        internal SAEPID(int number, string name, string description, Units units, double minimumValue, double maximumValue,
            double byte0ScaleFactor, double byte1ScaleFactor, double byte2ScaleFactor, double byte3ScaleFactor, double valueOffset,
            PIDResponseEncoding encoding, int dataLength, Func<SAEPID, byte[], string, DateTime, PIDResponse> responseFactory)
            : base(name, description, CurrentDataMode, number.ToString("X2", CultureInfo.InvariantCulture), string.Empty, units,
                   minimumValue, maximumValue, byte0ScaleFactor, byte1ScaleFactor, byte2ScaleFactor, byte3ScaleFactor, valueOffset)
        {
            this.encoding = encoding;
            this.responseFactory = responseFactory;
            if (dataLength > 0)
            {
                DataLength = dataLength;
                MaximumResponseValue = Math.Pow(256, dataLength) - 1;
            }
        }

        public override PIDResponseEncoding Encoding
        {
            get { return encoding; }
        }

        public override PIDResponse CreateResponse(byte[] data, string ecu, DateTime time)
        {
            if (responseFactory != null)
            {
                return responseFactory(this, data, ecu, time);
            }
            return base.CreateResponse(data, ecu, time);
        }

        /// <summary>
        /// Text PIDs (the freeze frame's trouble code) show the code, bit-flag PIDs their bytes as
        /// hex.
        /// </summary>
        public override string FormatValue(double value, byte[] data)
        {
            if (encoding == PIDResponseEncoding.Numeric)
            {
                return base.FormatValue(value, data);
            }
            if (encoding == PIDResponseEncoding.Text && data != null && data.Length >= 2)
            {
                return TroubleCode.DecodeCode(data[0], data[1]);
            }
            return PIDResponse.ToHexWithPrefix(data);
        }
    }
}
