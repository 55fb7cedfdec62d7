/*
 * Internal result of checking a value against a threshold, marking a new crossing separately.
 */
using System.Reflection;

namespace WelmeBex.Utilities
{
	[ObfuscationAttribute(Exclude = false)]
	internal enum ThresholdDetectionResult
	{
		BelowThreshold,
		NewThresholdViolation,
		AboveThreshold
	}
}
