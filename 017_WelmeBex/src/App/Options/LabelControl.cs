/*
 * A text label dashboard item that draws its own text in OnPaint over a transparent background,
 * placed in the client area by a ContentAlignment. Changes to text, size, alignment and, at design
 * time, location invalidate the label and the parent as well, since the parent paints what shows
 * behind the text. Text, font, alignment and fore color are saved as four XML elements and read
 * back by name. The label takes no live data: Value is always null and Consume does nothing. A
 * LabelDescriptor built on first use exposes these settings for editing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WelmeBex.Controls;
using System.Xml;
using System.Globalization;
using WelmeBex.Resources.General;
using System.Drawing.Design;
using App.Text;
using WelmeBex.Utilities;
using ResourcesCustomDashboard = WelmeBex.OBD2.Applications.Properties.ResourcesCustomDashboard;

namespace App.Options
{
    internal class LabelControl : EditableControl, IDashboardItem, IImageReceiver, IDataConsumer, IDisposable
    {
        /// <summary>
        /// Set to MiddleCenter before InitializeComponent runs. OnPaint reads it, and ReadSettings
        /// assigns it directly, so loading requests no repaint.
        /// </summary>
        private ContentAlignment textAlign;

        private LayoutPropertyBase descriptor;

        private System.ComponentModel.IContainer components = null;

        public LabelControl()
        {
            this.textAlign = ContentAlignment.MiddleCenter;

            InitializeComponent();

            this.BackColor = Color.Transparent;

            this.Text = (string)StringDecoder.exd();
        }

        public ContentAlignment TextAlign
        {
            get
            {
                return this.textAlign;
            }

            set
            {
                // The label and the whole parent are both invalidated, because with a transparent
                // background the parent supplies the pixels behind the text.
                this.textAlign = value;

                this.Invalidate();

                if (this.Parent != null) this.Parent.Invalidate();
            }
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);

            // Moving the label triggers Redraw only while DesignTime is true.
            if (DesignTime)
            {
                Redraw();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            using (Brush b = new SolidBrush(this.ForeColor))
            {
                // The measured size of the text in the current font drives both switches below,
                // which set the top-left corner where the text is drawn.
                SizeF s = e.Graphics.MeasureString(this.Text, this.Font);

                PointF loc = new PointF();

                // Horizontal placement comes from the alignment's column. With width 120 and text
                // 40 wide, X is 0 for left, 40 for center and 80 for right. Text wider than the
                // control gets a negative X and is clipped on both sides when centered.
                switch (this.textAlign)
                {
                    case ContentAlignment.TopLeft:
                    case ContentAlignment.MiddleLeft:
                    case ContentAlignment.BottomLeft:

                        loc.X = 0; 

                        break;

                    case ContentAlignment.TopCenter:
                    case ContentAlignment.MiddleCenter:
                    case ContentAlignment.BottomCenter:

                        loc.X = (this.ClientRectangle.Width - s.Width) / 2;

                        break;

                    case ContentAlignment.TopRight:
                    case ContentAlignment.MiddleRight:
                    case ContentAlignment.BottomRight:

                        loc.X = this.ClientRectangle.Width - s.Width;

                        break;
                }

                // Vertical placement comes from the row. With height 25 and text 13 high, Y is 0
                // for top, 6 for middle and 12 for bottom. ClientRectangle starts at 0, so its
                // Bottom equals the height.
                switch (this.textAlign)
                {
                    case ContentAlignment.BottomLeft:
                    case ContentAlignment.BottomCenter:
                    case ContentAlignment.BottomRight:

                        loc.Y = this.ClientRectangle.Bottom - s.Height;

                        break;

                    case ContentAlignment.MiddleLeft:
                    case ContentAlignment.MiddleCenter:
                    case ContentAlignment.MiddleRight:

                        loc.Y = (this.ClientRectangle.Height - s.Height) / 2;

                        break;

                    case ContentAlignment.TopLeft:
                    case ContentAlignment.TopCenter:
                    case ContentAlignment.TopRight:

                        loc.Y = 0;
        
                        break;
                }

                // The nine cases cover every named alignment. A value outside them falls through
                // both switches and draws at 0,0.
                e.Graphics.DrawString(this.Text, this.Font, b, loc);
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // Redraw also invalidates the parent area, so a shrinking label does not leave old
            // text visible there.
            Redraw();
        }

        public IDashboardItem Clone()
        {
            LabelControl clone = new LabelControl();

            // As in the other items: start from defaults, copy state, then force the same Size.
            FormSerializer.CopyState(this, clone);

            clone.Size = this.Size;

            return clone;
        }

        public void SetText(string st)
        {
            // Skips Redraw when the text is unchanged, so repeated identical sets cause no
            // repaint.
            if (this.Text != st)
            {
                this.Text = st;

                Redraw();
            }
        }

        private void Redraw()
        {
            // The label is invalidated first. Because ClientRectangle starts at 0,0, offsetting it
            // by Left and Top turns it into parent coordinates. A 120×25 label at (30, 40)
            // invalidates the parent rectangle (30, 40, 120, 25). The false argument leaves the
            // parent's other children out of that invalidation.
            this.Invalidate();

            if (this.Parent != null)
            {
                Rectangle rect = this.ClientRectangle;

                rect.Offset(this.Left, this.Top);

                this.Parent.Invalidate(rect, false);
            }
        }

        /// <summary>
        /// Gets the name of the control
        /// </summary>
        public virtual string Title { get { return ResourcesCustomDashboard.ItemName_Label; } }

        /// <summary>
        /// Formats Title and Text with the pattern from StringDecoder.dup(), the same pattern
        /// LinearGaugeControl uses for its own description.
        /// </summary>
        public virtual string Description { get { return string.Format((string)StringDecoder.dup(), this.Title, this.Text); } }

        public virtual LoggableItem Value
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public virtual void Consume(IHostContext context)
        {
        }

        /// <summary>
        /// Function to write XML from current control info.
        /// </summary>
        public virtual void WriteSettings(XmlWriter writer, CultureInfo ci)
        {
            // Writes four sibling elements: text, font (with the given culture), alignment as its
            // enum name, and fore color. ReadSettings matches them by name, so their order does
            // not matter on load.
            writer.WriteStartElement((string)StringDecoder.exa());
            writer.WriteString(this.Text);
            writer.WriteEndElement();

            writer.WriteStartElement((string)StringDecoder.ewl());
            writer.WriteString(FormSerializer.FontToString(this.Font, ci));
            writer.WriteEndElement();

            writer.WriteStartElement((string)StringDecoder.exb());
            writer.WriteString(this.textAlign.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement((string)StringDecoder.exc());
            writer.WriteString(ColorSchemeBase.ColorToString(this.ForeColor));
            writer.WriteEndElement();
        }

        /// <summary>
        /// Function to read from XML.
        /// </summary>
        public virtual void ReadSettings(XmlNode xDoc, CultureInfo ci)
        {
            // Unknown children are ignored, and missing ones keep the current value. Enum.Parse
            // throws on text that names no ContentAlignment.
            foreach (XmlNode xmlNode1 in xDoc)
            {
                string name = xmlNode1.Name;

                if (name == (string)StringDecoder.exa())
                    this.Text = xmlNode1.InnerText;
                else if (name == (string)StringDecoder.ewl())
                    this.Font = FormSerializer.FontFromString(xmlNode1.InnerText, ci);
                else if (name == (string)StringDecoder.exb())
                    this.textAlign = (ContentAlignment)Enum.Parse(typeof(ContentAlignment), xmlNode1.InnerText);
                else if (name == (string)StringDecoder.exc())
                    this.ForeColor = ColorSchemeBase.ParseColor(xmlNode1.InnerText);
            }
        }

        public Control OwnerControl { get { return this; } }

        public virtual LayoutPropertyBase View
        {
            get
            {
                // Built on first access and then reused.
                if (this.descriptor == null)
                {
                    this.descriptor = new LabelDescriptor(this);
                }
                return this.descriptor;
            }
        }

        public void Receive(WelmeBex.OBD2.Applications.ColorTheme c)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = (string)StringDecoder.ewz();
            this.Size = new System.Drawing.Size(120, 25);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
