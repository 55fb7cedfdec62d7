/*
 * Wraps a chat session host with three strings decoded once per type. A nested comparer lets
 * readiness monitors be keyed by their content rather than by reference.
 */
using System;
using System.Collections.Generic;

using App.StringDecoding;
using Readiness;

namespace Obd
{
	public class FaultCodeCatalog : HostWrapper
	{
		#region Constructors
		internal FaultCodeCatalog(ChatSession owner) : base(owner) { }
		#endregion

		#region Properties

		#region Fields
		static readonly string firstText = (string)StringDecoder.alhp();
		static readonly string secondText = (string)StringDecoder.alhq();
		static readonly string thirdText = (string)StringDecoder.alhr();
        #endregion
        #endregion

        #region Nested classes
        private class FaultCodeComparer : IEqualityComparer<ReadinessMonitor>
		{
			#region interface implementation

			public bool Equals(ReadinessMonitor code1, ReadinessMonitor code2)
			{
				// Two monitors match only when code, status, source and data content all agree.
				return code1.Code == code2.Code &&
				       code1.Status == code2.Status &&
				       code1.Data.ContentEquals(code2.Data) &&
				       code1.Source == code2.Source;
			}

			public int GetHashCode(ReadinessMonitor code)
			{
				byte[] b = code.ToBytes();
				List<byte> l = new List<byte>(8);

				// Left-pads the bytes with zeros up to eight, e.g. five zeros before three bytes,
				// so they can be read as one 64-bit value.
				for ( int i = 0; i < 8 - b.Length; ++i )
					l.Add(0x00);

				l.AddRange(b);
				return BitConverter.ToInt64(l.ToArray(), 0).GetHashCode();
			}
			#endregion
		}
		#endregion
	}
}
