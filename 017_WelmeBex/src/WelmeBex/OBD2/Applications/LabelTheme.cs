using System.Drawing;

namespace WelmeBex.OBD2.Applications
{
    /// <summary>
    /// Represents the Label class color theme.
    /// </summary>
    public class LabelTheme : GradientTheme
    {

        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="LabelTheme"/> class.
        /// </summary>
        /// <param name="foreColor">Color of the fore color.</param>
        /// <param name="backColor">Color of the back color.</param>
        /// <param name="backColor2">Color of the back color2.</param>
        public LabelTheme(Color foreColor, Color backColor, Color backColor2)
            : base(foreColor, backColor, backColor2)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="LabelTheme"/> class.
        /// </summary>
        public LabelTheme()
        { }
        #endregion
    }
}
