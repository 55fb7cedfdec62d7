namespace WelmeBex.Controls.Common
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Resources.General;

    /// <summary>
    ///     A TextBox with a gray place holder label indicating its expected contents.
    /// </summary>
    public class EmptyTextBox : TextBox
    {
        /// <summary>
        /// Captured at construction, so it is the color that real text reverts to; a ForeColor set
        /// later is overwritten whenever the placeholder state changes.
        /// </summary>
        private readonly Color _originalColor;

        private Color _emptyTextColor = Color.Silver;
        private string _emptyText = Strings.TypeSearchHereText;

        /// <summary>
        ///     Constructor.
        /// </summary>
        public EmptyTextBox()
        {
            _originalColor = ForeColor;
            Text = _emptyText;
        }

        /// <summary>
        ///     Default text that will be shown when the control is empty.
        /// </summary>
        public string EmptyText
        {
            get { return _emptyText; }
            set
            {
                // Checked before the placeholder is replaced, because once it changes the old
                // placeholder text would no longer be recognized as the placeholder.
                var update = EmptyTextShowing();
                _emptyText = value;
                if (update) Text = _emptyText;
            }
        }

        /// <summary>
        ///     Text property of the Textbox.  This property is overriden to
        ///     respect the <seealso cref="EmptyText" /> functionality of the control.
        ///     If the text is empty, will get set back to show the empty text.
        /// </summary>
        public override string Text
        {
            get
            {
                // The placeholder is hidden from callers: while it is showing, Text reads as
                // empty.
                if (EmptyTextShowing()) { return string.Empty; }
                return base.Text;
            }
            set
            {
                // Empty text is only swapped for the placeholder when unfocused; while focused the
                // box must stay truly empty so the user can type.
                if (string.IsNullOrEmpty(value) && !Focused)
                {
                    base.Text = _emptyText;
                }
                else
                {
                    base.Text = value;
                }

                SetTextColor();
            }
        }

        private void SetTextColor()
        {
            if (EmptyTextShowing())
            {
                ForeColor = _emptyTextColor;
            }
            else
            {
                ForeColor = _originalColor;
            }
        }

        private bool EmptyTextShowing()
        {
            // Detection is by text equality, so a user who types exactly the placeholder text is
            // treated as empty.
            return _emptyText.Equals(base.Text);
        }

        /// <summary>
        ///     Raises the <see cref="Control.GotFocus" />
        ///     event.
        /// </summary>
        /// <param name="e">
        ///     An <see cref="EventArgs" />
        ///     that contains the event data.
        /// </param>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);

            //For some reason, if you don't update the text non-empty text
            //will show. This may be a bug with the SelectAll method.
            if (EmptyTextShowing())
            {
                // Changing the text before clearing forces a real text change, so Clear runs with
                // the focus already set and leaves the box empty for typing instead of showing the
                // placeholder.
                Text += "#";
                Clear();
            }
        }

        /// <summary>
        ///     Raises the <see cref="Control.LostFocus" /> event.
        /// </summary>
        /// <param name="e">
        ///     An <see cref="EventArgs" />
        ///     that contains the event data.
        /// </param>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);

            // Checks base.Text because the overridden getter also reports empty while the
            // placeholder is showing.
            if (string.IsNullOrEmpty(base.Text))
            {
                Text = _emptyText;
                Refresh();
            }
        }

        /// <summary>
        ///     Raises the <see cref="Control.TextChanged" /> event.
        /// </summary>
        /// <param name="e">
        ///     An <see cref="EventArgs" />
        ///     that contains the event data. This method is invoked with the
        ///     event data of an empty <b>EventArgs</b>.
        /// </param>
        protected override void OnTextChanged(EventArgs e)
        {
            // Recolors before raising the event so handlers see the final color.
            SetTextColor();
            base.OnTextChanged(e);
        }
    }
}
