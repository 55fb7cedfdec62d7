/*
 * Property-grid view over a LabelControl that exposes its text, font, alignment and color under
 * the Appearance category. Every setter goes through the label so a repaint follows: text through
 * SetText, alignment through the TextAlign property, and font and color through an explicit
 * Invalidate.
 */
using System.Windows.Forms;
using WelmeBex.Controls;
using WelmeBex.Resources.General;
using LocalizedCategoryAttribute = WelmeBex.OBD2.Applications.LocalizedCategoryAttribute;
using LocalizedDisplayNameAttribute = WelmeBex.OBD2.Applications.LocalizedDisplayNameAttribute;
using LocalizedDescriptionAttribute = WelmeBex.OBD2.Applications.LocalizedDescriptionAttribute;

namespace App.Options
{
    public class LabelDescriptor : LayoutPropertyBase
    {
        private LabelControl label;

        internal LabelDescriptor(LabelControl label)
            : base(label)
        {
            this.label = label;
        }

        [LocalizedDisplayName("DisplayName_Text"), LocalizedDescription("Description_Text"), LocalizedCategory("Category_Appearance")]
        public string Text
        {
            get
            {
                return ((Control)this.label).Text;
            }
            set
            {
                // Uses SetText rather than assigning Text, so an unchanged value causes no repaint
                // and a new one also refreshes the parent area.
                this.label.SetText(value);
            }
        }

        [LocalizedCategory("Category_Appearance"), LocalizedDisplayName("DisplayName_Font"), LocalizedDescription("Description_Font")]
        public System.Drawing.Font Font
        {
            get
            {
                return ((Control)this.label).Font;
            }
            set
            {
                // The location is saved before the font is set and restored afterwards. The label
                // therefore keeps its position even if setting Font moves the control.
                System.Drawing.Point pt = ((Control)this.label).Location;

                ((Control)this.label).Font = value;

                ((Control)this.label).Location = pt;

                ((Control)this.label).Invalidate();
            }
        }

        [LocalizedDescription("Description_TextAlign"), LocalizedDisplayName("DisplayName_TextAlign"), LocalizedCategory("Category_Appearance")]
        public System.Drawing.ContentAlignment TextAlign
        {
            get
            {
                return this.label.TextAlign;
            }
            set
            {
                this.label.TextAlign = value;
            }
        }

        [LocalizedDescription("Description_TextColor"), LocalizedDisplayName("DisplayName_TextColor"), LocalizedCategory("Category_Appearance")]
        public System.Drawing.Color TextColor
        {
            get
            {
                return ((Control)this.label).ForeColor;
            }
            set
            {
                ((Control)this.label).ForeColor = value;
                ((Control)this.label).Invalidate();
            }
        }
    }
}
