/*
 * Declares a callback type that receives the Windows Forms Keys value of a key press.
 */
using System.Windows.Forms;

namespace App.Interface
{
    public delegate void KeyPressHandler(Keys keys);
}
