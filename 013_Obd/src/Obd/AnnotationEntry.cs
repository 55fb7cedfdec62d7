/*
 * Holds one annotation as an ECU address paired with a key and a value, all fixed at construction.
 */
namespace Obd
{
	public class AnnotationEntry
	{
		#region constructor

		public AnnotationEntry(EcuAddress address, string key, string value)
		{
			this.address	= address;
			this.key		= key;
			this.value		= value;
		}
        #endregion

		#region Fields
		private readonly EcuAddress address;
		private readonly string key;
		private readonly string value;
        #endregion
	}
}
