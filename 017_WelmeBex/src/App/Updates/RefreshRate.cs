/*
 * Two refresh-rate readouts, each with its display text in a Description attribute.
 */
using System.ComponentModel;

namespace App.Updates
{
	public enum RefreshRate
	{
		[Description("Update time")]
		UpdateTime = 0,
		[Description("PIDs/sec")]
		PIDsPerSecond = 1
	}
}
