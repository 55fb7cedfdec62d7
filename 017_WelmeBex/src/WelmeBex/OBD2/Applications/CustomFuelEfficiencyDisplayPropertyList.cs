/*
 * Exposes the fonts of a FontPanel as localized Appearance properties. Each
 * property reads and writes straight through to the display, so no font is stored here.
 */
using System.Drawing;
using System.Windows.Forms;
using WelmeBex.OBD2;
using App.Options;

namespace WelmeBex.OBD2.Applications
{
    public class CustomFuelEfficiencyDisplayPropertyList : PropertyList
    {
        /// <summary>
        /// The display whose fonts these properties edit; it is the same plugin object passed to
        /// the base PropertyList.
        /// </summary>
        FontPanel customDisplay;

        internal CustomFuelEfficiencyDisplayPropertyList(FontPanel plugin)
            : base(plugin)
        {
            this.customDisplay = plugin;
        }

        #region Appearance

        [LocalizedCategory("Category_Appearance")]
        [LocalizedDisplayName("DisplayName_Font")]
        [LocalizedDescription("Description_Font")]
        public Font Font
        {
            get { return this.customDisplay.Font; }
            set
            {
                // Assign first, then Invalidate, so the next paint uses the new font; without
                // Invalidate the change shows only when something else triggers a repaint.
                this.customDisplay.Font = value;

                this.customDisplay.Invalidate();
            }
        }

        [LocalizedCategory("Category_Appearance")]
        [LocalizedDisplayName("DisplayName_TitleFont")]
        [LocalizedDescription("Description_Font")]
        public Font TitleFont
        {
            get { return this.customDisplay.LabelFont; }
            set
            {
                // Same assign-then-Invalidate order as Font.
                this.customDisplay.LabelFont = value;

                this.customDisplay.Invalidate();
            }
        }
        #endregion
    }
}
