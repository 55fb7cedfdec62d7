/*
 * Wraps a list of signal bindings, keeping the given list reference as is.
 */
using System.Collections.Generic;

namespace Obd
{
	public class BindingCollection
	{
		public BindingCollection(List<SignalBinding> bindings)
		{
			this.bindings = bindings;
		}

		private readonly List<SignalBinding> bindings;
	}
}
