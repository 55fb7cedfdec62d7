/*
 * Event data carrying one Key, fixed at construction.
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
			return this.key;
		}
	}
	public KeypadEventArgs(Key key)
	{
		this.key = key;
	}
}
