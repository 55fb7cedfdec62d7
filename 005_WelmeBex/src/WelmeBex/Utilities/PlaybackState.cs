/*
 * States of playback: stopped, playing, paused or fast-forwarding.
 */
using System.Reflection;

namespace WelmeBex.Utilities
{
	[ObfuscationAttribute(Exclude = false)]
	public enum PlaybackState
	{
		Stopped,
		Playing,
		Paused,
		FastForward
	}
}
