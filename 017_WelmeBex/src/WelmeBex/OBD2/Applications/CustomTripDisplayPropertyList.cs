/*
 * Gives the properties list for a TitledControlContainer two font settings under the localized
 * Appearance category. Both getters and setters go straight through to the display rather than
 * keeping a copy.
 */
using System.Drawing;
using System.Windows.Forms;
using WelmeBex.OBD2;
using App.Options;

namespace WelmeBex.OBD2.Applications
{
    public class CustomTripDisplayPropertyList : PropertyList
    {
        /// <summary>
        /// The edited display, which is also the plugin passed to the base PropertyList.
        /// </summary>
        TitledControlContainer customDisplay;

        internal CustomTripDisplayPropertyList(TitledControlContainer plugin)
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
                // Invalidate follows the assignment so the display repaints with the font just
                // set.
                this.customDisplay.Font = value;

                this.customDisplay.Invalidate();
            }
        }

        [LocalizedCategory("Category_Appearance")]
        [LocalizedDisplayName("DisplayName_TitleFont")]
        [LocalizedDescription("Description_Font")]
        public Font TitleFont
        {
            get { return this.customDisplay.TitleFont; }
            set
            {
                // Same order as Font: set the title font, then request a repaint.
                this.customDisplay.TitleFont = value;

                this.customDisplay.Invalidate();
            }
        }
        #endregion
    }
}
