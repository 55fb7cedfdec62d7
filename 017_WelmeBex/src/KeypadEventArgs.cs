/*
 * Event data carrying one Key, fixed at construction; the Key property reads it back through
 * KeyAccessor.
 */
using System;
using WelmeBex.Controls;

public class KeypadEventArgs : EventArgs
{
	Key key;
	public Key Key
	{
		get
		{
			return KeypadEventArgs.KeyAccessor.GetKey(this);
		}
	}
	public KeypadEventArgs(Key key)
	{
		this.key = key;
	}
	internal sealed class KeyAccessor
	{
		internal static Key GetKey(KeypadEventArgs e)
		{
			return e.key;
		}
	}
}
