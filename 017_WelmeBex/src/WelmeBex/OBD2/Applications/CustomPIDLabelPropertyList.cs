/*
 * Exposes a value label's font, alignment, text colour, value-only mode and decimal count as
 * properties that read and write the wrapped label directly, with no state of their own. The
 * constructor passes the same label to the base list and keeps a typed reference to it.
 */
using System;
using WelmeBex.Controls;
using WelmeBex.OBD2.Applications.Properties;
using System.ComponentModel;
using System.Drawing;
using App.Options;

namespace WelmeBex.OBD2.Applications
{
    public class CustomPIDLabelPropertyList : LoggableItemPropertyList 
    {
        /// <summary>
        /// Same label object the base list receives, kept typed for label-specific members.
        /// </summary>
        private NumericValueEditor _ll;

        internal CustomPIDLabelPropertyList(NumericValueEditor ll)
            : base(ll)
        {
            this._ll = ll;
        }

        [DisplayName("DisplayName_Font")]
        [Category("Category_Appearance")]
        [Description("Description_Font")]
        public Font Font
        {
            get { return this._ll.Font; }
            set
            {
                this._ll.Font = value;
                // Repaint after a font change so the label draws with the new font.
                this._ll.Invalidate();
            }
        }

        [Category("Category_Appearance")]
        [DisplayName("DisplayName_TextAlign")]
        [Description("Description_TextAlign")]
        public ContentAlignment TextAlign
        {
            get { return ((App.Options.LabelControl)this._ll).TextAlign; }
            set { ((App.Options.LabelControl)this._ll).TextAlign = value; }
        }

        [Category("Category_Appearance")]
        [DisplayName("DisplayName_TextColor")]
        [Description("Description_TextColor")]
        public Color TextColor
        {
            // The colour is stored as the label's ForeColor, and the label is invalidated after
            // each change so the new colour shows.
            get { return this._ll.ForeColor; }
            set
            {
                this._ll.ForeColor = value;
                this._ll.Invalidate();
            }
        }

        [Category("Category_Appearance")]
        [DisplayName("DisplayName_DisplayValueOnly")]
        [Description("Description_DisplayValueOnly")]
        public bool DisplayValueOnly
        {
            // The editor's bool TextAlign holds the display-value-only flag.
            get { return this._ll.TextAlign; }
            set { this._ll.TextAlign = value; }
        }

        [Category("Category_Data")]
        [DisplayName("DisplayName_NumberOfDecimalsDisplay")]
        [Description("Description_NumberOfDecimalsDisplay")]
        public int NumberOfDecimalsDisplay
        {
            // The editor's int TypeName holds the decimal count.
            get { return this._ll.TypeName; }
            set
            {
                // Zero decimals are accepted and negative counts throw, the same rule as the
                // linear gauge.
                if (value < 0)
                    throw new Exception(Properties.ResourcesCustomDashboard.Error_ValueMustBeGreaterOrEqualToZero);
                this._ll.TypeName = value;
            }
        }
    }
}
