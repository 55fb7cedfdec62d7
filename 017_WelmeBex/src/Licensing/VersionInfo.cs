/*
 * Holds an immutable major number, minor number and label, all set once through the internal
 * constructor.
 */
namespace Licensing
{
	internal class VersionInfo
	{
		internal int Major
		{
			get
			{
				return this.major;
			}
		}

		internal int Minor
		{
			get
			{
				return this.minor;
			}
		}

		public string Label
		{
			get
			{
				return this.label;
			}
		}

		internal VersionInfo(int major, int minor, string label)
		{
			this.major = major;
			this.minor = minor;
			this.label = label;
		}

		private readonly int major;

		private readonly int minor;

		private readonly string label;
	}
}
