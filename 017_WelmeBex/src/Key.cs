/// <summary>
/// Keypad keys: digits carry their own values, while Backspace and Clear are negative.
/// </summary>
public enum Key
{
	Zero = 0,
	One = 1,
	Two = 2,
	Three = 3,
	Four = 4,
	Five = 5,
	Six = 6,
	Seven = 7,
	Eight = 8,
	Nine = 9,
	Backspace = -1,
	Clear = -2
}
