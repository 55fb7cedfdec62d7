/*
 * Provides two immutable generic pair types with value-based equality and hashing, an event-args
 * type that carries a Key, and two attributes that each hold one name string. Pair and ValuePair
 * behave the same way. They differ only in their hash seed and in which StringDecoder method
 * supplies the ToString format.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace App.Text
{
	internal sealed class Pair<T0, T1>
	{
		public T0 First
		{
			get
			{
				return this.first;
			}
		}

		public T1 Second
		{
			get
			{
				return this.second;
			}
		}

		[DebuggerHidden]
		public Pair(T0 first, T1 second)
		{
			this.first = first;
			this.second = second;
		}

		[DebuggerHidden]
		public override bool Equals(object value)
		{
			Pair<T0, T1> other = value as Pair<T0, T1>;
			// Reference equality succeeds at once. Otherwise each component is compared with its
			// type's default comparer, so two null components count as equal. An object of any
			// other type, ValuePair included, never matches.
			return other == this || (other != null && EqualityComparer<T0>.Default.Equals(this.first, other.first) && EqualityComparer<T1>.Default.Equals(this.second, other.second));
		}

		[DebuggerHidden]
		public override int GetHashCode()
		{
			// Each component's hash is folded into a fixed seed by multiply-and-add. The default
			// comparer gives 0 for a null component. The constant product is wrapped in unchecked
			// because overflowing constant arithmetic would not compile.
			return ((unchecked(-1930704505 * -1521134295) + EqualityComparer<T0>.Default.GetHashCode(this.first)) * -1521134295 + EqualityComparer<T1>.Default.GetHashCode(this.second));
		}

		[DebuggerHidden]
		public override string ToString()
		{
			// The two component strings are passed as format arguments 0 and 1. A null component
			// passes a null argument, which string.Format renders as empty text. The null provider
			// means the current culture is used.
			object format = StringDecoder.fio();
			object[] array = new object[2];
			array[0] = this.first?.ToString();
			array[1] = this.second?.ToString();
			return string.Format(null, (string)format, array);
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly T0 first;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly T1 second;
	}

	internal sealed class ValuePair<T0, T1>
	{
		public T0 First
		{
			get
			{
				return this.first;
			}
		}

		public T1 Second
		{
			get
			{
				return this.second;
			}
		}

		[DebuggerHidden]
		public ValuePair(T0 first, T1 second)
		{
			this.first = first;
			this.second = second;
		}

		[DebuggerHidden]
		public override bool Equals(object value)
		{
			ValuePair<T0, T1> other = value as ValuePair<T0, T1>;
			return other == this || (other != null && EqualityComparer<T0>.Default.Equals(this.first, other.first) && EqualityComparer<T1>.Default.Equals(this.second, other.second));
		}

		[DebuggerHidden]
		public override int GetHashCode()
		{
			// Same scheme as Pair but with a different seed, so a Pair and a ValuePair holding
			// equal components usually hash differently.
			return ((unchecked(979118643 * -1521134295) + EqualityComparer<T0>.Default.GetHashCode(this.first)) * -1521134295 + EqualityComparer<T1>.Default.GetHashCode(this.second));
		}

		[DebuggerHidden]
		public override string ToString()
		{
			// Formats like Pair.ToString, but the format string comes from StringDecoder.fin.
			object format = StringDecoder.fin();
			object[] array = new object[2];
			array[0] = this.first?.ToString();
			array[1] = this.second?.ToString();
			return string.Format(null, (string)format, array);
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly T0 first;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly T1 second;
	}

	/// <summary>
	/// Carries the Key given at construction, and nothing else.
	/// </summary>
	public class KeyEventArgs2 : EventArgs
	{
		public KeyEventArgs2(Key key)
		{
			this.key = key;
		}

		public Key Key
		{
			get
			{
				return this.key;
			}
		}

		private Key key;
	}

	/// <summary>
	/// LabelAttribute may go on classes, structs, enums, interfaces and delegates, but not on
	/// members.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface | AttributeTargets.Delegate)]
	internal class LabelAttribute : Attribute
	{
		public LabelAttribute(string name)
		{
			this.name = name;
		}

		public string Name
		{
			get
			{
				return this.name;
			}
		}

		private string name;
	}

	/// <summary>
	/// With no AttributeUsage declared, the defaults apply: any target, at most once per target,
	/// and inherited.
	/// </summary>
	internal class TagAttribute : Attribute
	{
		public TagAttribute(string name)
		{
			this.name = name;
		}

		public string Name
		{
			get
			{
				return this.name;
			}
		}

		private string name;
	}
}
