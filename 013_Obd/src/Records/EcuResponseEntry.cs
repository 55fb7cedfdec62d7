/*
 * A report entry for an EcuResponse: the enum's integer value and the timestamp go to the base,
 * and ToString returns EcuResponseDescription.
 */
using System;
using App.Caching;
using Units;

namespace Records
{
	public class EcuResponseEntry : ReportEntry
	{
		internal EcuResponseEntry(DateTime aTimestamp, ModuleCommands.EcuResponse aEcuResponse, UnitOptions aUnitOptions)
			: base(ModelElement.ElementId.EcuResponse, aTimestamp, (int)aEcuResponse, aUnitOptions)
		{
			this.EcuResponse = aEcuResponse;
		}

		public override string ToString()
		{
			return this.EcuResponseDescription;
		}
	}
}
