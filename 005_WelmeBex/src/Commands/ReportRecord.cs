/*
 * Implements IDeviceState as a bundle of sync state, options, batch, index and window array, each
 * passed once to the constructor and stored as given in a readonly field.
 */
namespace Commands
{
	public class ReportRecord : IDeviceState
	{
		private readonly SyncState _syncState;
		private readonly Options2 _options;
		private readonly Batch _batch;
		private readonly Index _index;
		private readonly Window[] _windows;

		public ReportRecord(SyncState syncState, Options2 options, Batch batch, Index index, Window[] windows)
		{
			this._syncState = syncState;
			this._options = options;
			this._batch = batch;
			this._index = index;
			this._windows = windows;
		}
	}
}
