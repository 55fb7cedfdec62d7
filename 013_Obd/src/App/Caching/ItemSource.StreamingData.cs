/*
 * Part of ItemSource that exposes its streaming array elements as one lazy sequence of 48 slots in
 * three runs of 16.
 */
namespace App.Caching {
    using System.Collections.Generic;

    public partial class ItemSource {

		/// <summary>
		/// Enumerates the slot elements of the three sets, in order.
		/// </summary>
		private IEnumerable<ArrayElement> AllStreamingData {
			// Each enumeration reads the Slot properties afresh, and nothing is filtered, so a
			// null slot is yielded as null rather than skipped.
			get {
				// First run: slots 026 to 041.
				yield return Slot026;
				yield return Slot027;
				yield return Slot028;
				yield return Slot029;
				yield return Slot030;
				yield return Slot031;
				yield return Slot032;
				yield return Slot033;
				yield return Slot034;
				yield return Slot035;
				yield return Slot036;
				yield return Slot037;
				yield return Slot038;
				yield return Slot039;
				yield return Slot040;
				yield return Slot041;
				// Second run starts at 050; slots 042 to 049 are not part of the sequence.
				yield return Slot050;
				yield return Slot051;
				yield return Slot052;
				yield return Slot053;
				yield return Slot054;
				yield return Slot055;
				yield return Slot056;
				yield return Slot057;
				yield return Slot058;
				yield return Slot059;
				yield return Slot060;
				yield return Slot061;
				yield return Slot062;
				yield return Slot063;
				yield return Slot064;
				yield return Slot065;
				// Third run covers 074 to 089; slots 066 to 073 are left out the same way.
				yield return Slot074;
				yield return Slot075;
				yield return Slot076;
				yield return Slot077;
				yield return Slot078;
				yield return Slot079;
				yield return Slot080;
				yield return Slot081;
				yield return Slot082;
				yield return Slot083;
				yield return Slot084;
				yield return Slot085;
				yield return Slot086;
				yield return Slot087;
				yield return Slot088;
				yield return Slot089;
			}
		}
	}
}
