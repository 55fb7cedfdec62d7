using System;

namespace DiagnosticsResult
{
	/// <summary>
	/// A notice that the program or its data needs updating, with the text to show.
	/// </summary>
	public class UpdateNotice : EventArgs
	{
		private readonly string message;

		public UpdateNotice(string message)
		{
			this.message = message;
		}

		public string GetMessage()
		{
			return message;
		}
	}
}
