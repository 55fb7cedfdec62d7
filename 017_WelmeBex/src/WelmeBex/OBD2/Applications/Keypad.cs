/*
 * Turns button clicks into one NumericKeyPressed event whose KeypadEventArgs carries a single Key
 * value. The constructor runs InitializeComponent, which creates the buttons and attaches their
 * Click events to the handlers below. Each handler wraps its fixed Key and passes it to
 * OnNumericKeyPressed, which calls every subscriber synchronously.
 */
using System;
using System.Windows.Forms;

using WelmeBex.OBD2;


namespace WelmeBex.OBD2.Applications
{
	public partial class Keypad : UserControl
	{
		/// <summary>
		/// Subscribers receive this Keypad as sender; when none are attached a press does nothing.
		/// </summary>
		public event EventHandler<global::KeypadEventArgs> NumericKeyPressed;

		protected void OnNumericKeyPressed(global::KeypadEventArgs e)
		{
			// Copying the delegate first stops a subscriber that detaches between the check and
			// the call from causing a null reference.
			EventHandler<global::KeypadEventArgs> keyPressed = NumericKeyPressed;
			if (keyPressed != null)
			{
				keyPressed(this, e);
			}
		}

		public Keypad()
		{
			// Must run first, because it creates the buttons and hooks their Click events.
			InitializeComponent();
		}

		/// <summary>
		/// Each handler ignores sender and e, so the Key reported depends only on which handler a
		/// button's Click is attached to.
		/// </summary>
		private void btnPanelKey1_Click(object sender, EventArgs e)
		{
			OnNumericKeyPressed(new global::KeypadEventArgs(global::Key.One));
		}

		private void btnPanelKey2_Click(object sender, EventArgs e)
		{
			OnNumericKeyPressed(new global::KeypadEventArgs(global::Key.Two));
		}

		private void btnPanelKey3_Click(object sender, EventArgs e)
		{
			OnNumericKeyPressed(new global::KeypadEventArgs(global::Key.Three));
		}

		private void btnPanelKey4_Click(object sender, EventArgs e)
		{
			OnNumericKeyPressed(new global::KeypadEventArgs(global::Key.Four));
		}

		private void btnPanelKey5_Click(object sender, EventArgs e)
		{
			OnNumericKeyPressed(new global::KeypadEventArgs(global::Key.Five));
		}

		private void btnPanelKey6_Click(object sender, EventArgs e)
		{
			OnNumericKeyPressed(new global::KeypadEventArgs(global::Key.Six));
		}

		private void btnPanelKey7_Click(object sender, EventArgs e)
		{
			OnNumericKeyPressed(new global::KeypadEventArgs(global::Key.Seven));
		}

		private void btnPanelKey8_Click(object sender, EventArgs e)
		{
			OnNumericKeyPressed(new global::KeypadEventArgs(global::Key.Eight));
		}

		private void btnPanelKey9_Click(object sender, EventArgs e)
		{
			OnNumericKeyPressed(new global::KeypadEventArgs(global::Key.Nine));
		}

		private void btnPanelKey0_Click(object sender, EventArgs e)
		{
			OnNumericKeyPressed(new global::KeypadEventArgs(global::Key.Zero));
		}

		private void btnClear_Click(object sender, EventArgs e)
		{
			OnNumericKeyPressed(new global::KeypadEventArgs(global::Key.Clear));
		}

		private void btnBackspace_Click(object sender, EventArgs e)
		{
			OnNumericKeyPressed(new global::KeypadEventArgs(global::Key.Backspace));
		}
	}
}
