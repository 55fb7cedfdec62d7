namespace Prompts
{
	/// <summary>
	/// A yes/no question for the user; SetResult hands the answer back to the asker.
	/// </summary>
	public class ConfirmationRequest
	{
		private readonly string message;
		private readonly string caption;
		private readonly System.Threading.Tasks.TaskCompletionSource<bool> result = new System.Threading.Tasks.TaskCompletionSource<bool>();

		public ConfirmationRequest(string message, string caption)
		{
			this.message = message;
			this.caption = caption;
		}

		public string GetMessage()
		{
			return message;
		}

		public string GetCaption()
		{
			return caption;
		}

		public void SetResult(bool accepted)
		{
			result.TrySetResult(accepted);
		}

		public System.Threading.Tasks.Task<bool> GetResultAsync()
		{
			return result.Task;
		}
	}
}
