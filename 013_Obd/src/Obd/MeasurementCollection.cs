/*
 * Holds an ordered list of measurement definitions plus a state model flag. Callers enumerate the
 * list directly, without a copy, through both the generic and the non-generic enumerator.
 */
using System.Collections;
using System.Collections.Generic;

namespace Obd
{
	public class MeasurementCollection : IEnumerable<MeasurementDefinition>
	{
		#region constructor

		internal MeasurementCollection(bool stateModel, List<MeasurementDefinition> measurements)
		{
			this.stateModel		= stateModel;
			this.measurements	= measurements;
        }
		#endregion

		#region Fields
		private readonly List<MeasurementDefinition> measurements;
		private readonly bool stateModel;
		#endregion

		#region public methods
		public IEnumerator<MeasurementDefinition> GetEnumerator()
		{
			return measurements.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return measurements.GetEnumerator();
		}
		#endregion
	}
}
