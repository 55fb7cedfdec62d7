/*
 * Presents an IPv4 address as four narrow text boxes separated by dot labels in a single-row table
 * layout. Keystrokes in each box are filtered and can move focus to the next box. Every text
 * change raises IPAddressChanged unless the IPAddress setter is writing the boxes. Reading the
 * address joins the four box texts with dots and parses the result, so the value is worked out on
 * demand rather than stored.
 */
using System;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace WelmeBex.Controls
{
    public class IPAddressControl : UserControl
    {
        /// <summary>
        /// Boxes in left-to-right order; each KeyPress handler is given the following box so focus
        /// can advance.
        /// </summary>
        private readonly TextBox _Octet1;
        private readonly TextBox _Octet2;
        private readonly TextBox _Octet3;
        private readonly TextBox _Octet4;
        public IPAddressControl()
        {
            Padding = new Padding(0);
            BorderStyle = BorderStyle.FixedSingle;
            BackColor = Color.White;
            var panel = new TableLayoutPanel()
            {
                Dock = DockStyle.Fill,
                Padding = new Padding(0),
                BackColor = Color.White,
                Margin = new Padding(0)
            };
            // Even columns hold the boxes and split the width equally at 25 percent each; odd
            // columns size to their dot labels.
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25.0f));
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25.0f));
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25.0f));
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25.0f));
            _Octet1 = CreateOctet();
            panel.Controls.Add(_Octet1, 0, 0);
            panel.Controls.Add(CreateDot(), 1, 0);
            _Octet2 = CreateOctet();
            panel.Controls.Add(_Octet2, 2, 0);
            panel.Controls.Add(CreateDot(), 3, 0);
            _Octet3 = CreateOctet();
            panel.Controls.Add(_Octet3, 4, 0);
            panel.Controls.Add(CreateDot(), 5, 0);
            _Octet4 = CreateOctet();
            panel.Controls.Add(_Octet4, 6, 0);
            Controls.Add(panel);
            // Each KeyPress lambda reads its box's Text when the key arrives, before the keystroke
            // has changed it; the fourth box gets no next box.
            _Octet1.TextChanged += OnOctetTextChanged;
            _Octet1.KeyPress += (s, e) => HandleKeyPress(e, _Octet1.Text, _Octet2);
            _Octet2.TextChanged += OnOctetTextChanged;
            _Octet2.KeyPress += (s, e) => HandleKeyPress(e, _Octet2.Text, _Octet3);
            _Octet3.TextChanged += OnOctetTextChanged;
            _Octet3.KeyPress += (s, e) => HandleKeyPress(e, _Octet3.Text, _Octet4);
            _Octet4.TextChanged += OnOctetTextChanged;
            _Octet4.KeyPress += (s, e) => HandleKeyPress(e, _Octet4.Text);
        }

        /// <summary>
        /// Joins the raw box texts, so empty boxes give empty segments, for example "192..1." for
        /// boxes 192, empty, 1 and empty.
        /// </summary>
        public override string Text
        {
            get => _Octet1.Text + "." + _Octet2.Text + "." + _Octet3.Text + "." + _Octet4.Text;
        }

        private static Label CreateDot()
        {
            return new Label()
            {
                Text = ".",
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.BottomCenter,
                BackColor = Color.Transparent,
                AutoSize = true,
                Margin = new Padding(0, 0, 0, 1),
                Padding = new Padding(0)
            };
        }

        private static TextBox CreateOctet()
        {
            return new TextBox()
            {
                Dock = DockStyle.Fill,
                TextAlign = HorizontalAlignment.Center,
                Margin = new Padding(0, 2, 0, 0),
                BorderStyle = BorderStyle.None,
                MaxLength = 3,
                Multiline = false
            };
        }

        /// <summary>
        /// Null whenever the joined text does not parse as an address.
        /// </summary>
        public IPAddress IPAddress
        {
            get
            {
                if (IPAddress.TryParse(Text, out IPAddress result))
                    return result;
                else
                    return null;
            }

            set
            {
                // Set before touching the boxes so the four TextChanged events this causes do not
                // raise IPAddressChanged; the finally block clears it even if a write throws.
                _IPAddressSetting = true;
                try
                {
                    var bytes = value?.GetAddressBytes();
                    // A null or non-IPv4 address clears all four boxes.
                    if (bytes == null || bytes.Length != 4)
                    {
                        _Octet1.Clear();
                        _Octet2.Clear();
                        _Octet3.Clear();
                        _Octet4.Clear();
                        return;
                    }
                    _Octet1.Text = bytes[0].ToString();
                    _Octet2.Text = bytes[1].ToString();
                    _Octet3.Text = bytes[2].ToString();
                    _Octet4.Text = bytes[3].ToString();
                }
                finally
                {
                    _IPAddressSetting = false;
                }
            }
        }

        /// <summary>
        /// Runs on KeyPress, before the character reaches the box, so text is the content before
        /// this key and setting Handled drops the key.
        /// </summary>
        private void HandleKeyPress(KeyPressEventArgs e, string text, TextBox nextControl = null)
        {
            // Space acts as a separator key: it is swallowed and moves focus to the next box, and
            // in the last box it is only swallowed.
            if (e.KeyChar == ' ')
            {
                e.Handled = true;
                if (nextControl != null)
                    nextControl.Focus();
                return;
            }
            if (Char.IsDigit(e.KeyChar))
            {
                // Two characters already present means this digit is the third, so focus moves on
                // to the next box.
                if (text != null && text.Length == 2 && nextControl != null)
                {
                    nextControl.Focus();
                }
            }
            else if (!Char.IsControl(e.KeyChar))
            {
                // Printable characters other than digits are dropped; control characters such as
                // Backspace fall through and keep working.
                e.Handled = true;
            }
        }

        public event EventHandler IPAddressChanged;
        private bool _IPAddressSetting;

        /// <summary>
        /// Shared TextChanged handler for all four boxes; it forwards user edits as
        /// IPAddressChanged with this control as sender.
        /// </summary>
        private void OnOctetTextChanged(object sender, EventArgs e)
        {
            if (!_IPAddressSetting)
                IPAddressChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
