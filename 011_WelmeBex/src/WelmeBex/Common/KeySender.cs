/*
 * Declares KeySender, a delegate that takes a Windows Forms Keys value and returns nothing.
 */
using System.Windows.Forms;

namespace WelmeBex.Common
{
	public delegate void KeySender(Keys keys);
}
