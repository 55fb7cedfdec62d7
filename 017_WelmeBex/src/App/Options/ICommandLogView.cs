using System.Threading.Tasks;

namespace App.Options
{
	/// <summary>
	/// What a played command file is logged to: each command with the adapter's reply.
	/// </summary>
	public interface ICommandLogView
	{
		Task AppendLogAsync(LogEntryKind kind, string command, string response, string header);
	}

	/// <summary>
	/// What a log entry of the terminal is.
	/// </summary>
	public enum LogEntryKind
	{
		Command
	}

	/// <summary>
	/// The headers of the first five engine-bus modules (CAN 11-bit request IDs 7E0-7E4), which
	/// the terminal's commands can be sent to.
	/// </summary>
	internal static class ModuleHeaders
	{
		internal const string Header1 = "7E0";
		internal const string Header2 = "7E1";
		internal const string Header3 = "7E2";
		internal const string Header4 = "7E3";
		internal const string Header5 = "7E4";
	}
}
