using System;
using System.Globalization;

namespace Changes
{
	/// <summary>
	/// An error that carries details beyond its message.
	/// </summary>
	public interface IDetailedException
	{
		string GetDetails();
	}

	/// <summary>
	/// The adapter needs a newer firmware or program version before it can go on; the severity
	/// says whether the user must be told.
	/// </summary>
	public class UpdateRequiredException : Exception, IDetailedException
	{
		private readonly Updating.UpdatePolicy severity;
		private readonly string details;

		public UpdateRequiredException(string message, string details, Updating.UpdatePolicy severity) : base(message)
		{
			this.details = details;
			this.severity = severity;
		}

		public Updating.UpdatePolicy GetSeverity()
		{
			return severity;
		}

		public string GetDetails()
		{
			return details;
		}
	}

	/// <summary>
	/// A disclaimer version, major.minor; an accepted version matches a required one of the same
	/// major number that is not newer.
	/// </summary>
	public class DisclaimerVersion
	{
		private readonly int major;
		private readonly int minor;

		public DisclaimerVersion(int major, int minor)
		{
			this.major = major;
			this.minor = minor;
		}

		public static bool TryParse(string text, out DisclaimerVersion version)
		{
			version = null;
			Version parsed;
			if (!Version.TryParse(text, out parsed))
				return false;
			version = new DisclaimerVersion(parsed.Major, parsed.Minor);
			return true;
		}

		public bool Matches(DisclaimerVersion accepted)
		{
			return accepted != null && accepted.major == major && accepted.minor >= minor;
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "{0}.{1}", major, minor);
		}
	}

	/// <summary>
	/// The device asks for its disclaimer to be accepted: the version it requires and the current
	/// one.
	/// </summary>
	public class DisclaimerEventArgs : EventArgs
	{
		private readonly DisclaimerVersion required;
		private readonly DisclaimerVersion current;

		public DisclaimerEventArgs(DisclaimerVersion required, DisclaimerVersion current)
		{
			this.required = required;
			this.current = current;
		}

		public DisclaimerVersion GetRequiredVersion()
		{
			return required;
		}

		public DisclaimerVersion GetCurrentVersion()
		{
			return current;
		}
	}

	/// <summary>
	/// A state the device entered (true) or left (false), such as power save.
	/// </summary>
	public class ChangeEventArgs : EventArgs
	{
		private readonly bool active;

		public ChangeEventArgs(bool active)
		{
			this.active = active;
		}

		public bool IsActive()
		{
			return active;
		}
	}

	/// <summary>
	/// A message the device sends for the user.
	/// </summary>
	public class MessageEventArgs : EventArgs
	{
		private readonly string message;
		private readonly string caption;

		public MessageEventArgs(string message, string caption)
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
	}
}
