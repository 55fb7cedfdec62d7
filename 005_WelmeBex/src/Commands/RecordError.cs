/*
 * Error record whose message goes straight to the DataStore base constructor.
 */
namespace Commands
{
	public class RecordError : DataStore
	{
		public RecordError(string message)
			: base(message)
		{
		}
	}
}
