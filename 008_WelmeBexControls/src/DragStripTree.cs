/*
 * Draws a drag-racing countdown tree: a vertical gray pole crossed by five horizontal arms, with a
 * round light at each end of every arm. Five boolean properties hold the light states, and each
 * setter repaints only when the value actually changes. OnPaint draws the five arms first and then
 * the center pole over their middles. Every size comes from the smaller of the client width and
 * half the client height, so the tree scales with the control. GetLightColors maps arm index 0 to
 * 4 onto the three amber lights, the green light and the red light, and picks center and rim
 * colors for each state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;


namespace WelmeBex.Controls
{
    /// <summary>
    /// Displays a simulated drag strip tree (countdown lights)
    /// </summary>
    public class DragStripTree : UserControl
    {
        public DragStripTree()
        {
            // InitializeComponent turns on double buffering and a transparent background, so the
            // repaints that the setters trigger do not flicker.
            InitializeComponent();
        }

        /// <summary>
        /// Thickness of the vertical pole, one sixth of the base size. For the default 266 x 275
        /// size the base is min(266, 137) = 137, which gives 22.
        /// </summary>
        private int PoleWidth
        {
            get
            {
                return Math.Min(this.ClientRectangle.Width, this.ClientRectangle.Height / 2) / 6;
            }
        }

        /// <summary>
        /// Light diameter, one quarter of the same base size. For the default size, 137 / 4 = 34.
        /// </summary>
        private int LightDiameter
        {
            get
            {
                return Math.Min(this.ClientRectangle.Width, this.ClientRectangle.Height / 2) / 4;
            }
        }

        #region Properties

        /// <summary>
        /// Backing field. Each setter compares before assigning, so setting the same value again
        /// does not cause a repaint.
        /// </summary>
        bool amberLight1On;
        /// <summary>
        /// Gets or sets value that indicates if amber #1 light is On
        /// </summary>
        public bool AmberLight1On
        {
            get
            {
                return this.amberLight1On;
            }
            set
            {
                if (this.amberLight1On != value)
                {
                    this.amberLight1On = value;
                    Invalidate();
                }
            }
        }

        bool amberLight2On;
        /// <summary>
        /// Gets or sets value that indicates if amber #2 light is On
        /// </summary>
        public bool AmberLight2On
        {
            get
            {
                return this.amberLight2On;
            }
            set
            {
                if (this.amberLight2On != value)
                {
                    this.amberLight2On = value;
                    Invalidate();
                }
            }
        }

        bool amberLight3On;
        /// <summary>
        /// Gets or sets value that indicates if amber #3 light is On
        /// </summary>
        public bool AmberLight3On
        {
            get
            {
                return this.amberLight3On;
            }
            set
            {
                if (this.amberLight3On != value)
                {
                    this.amberLight3On = value;
                    Invalidate();
                }
            }
        }

        bool greenLightOn;
        /// <summary>
        /// Gets or sets value that indicates if green light is On
        /// </summary>
        public bool GreenLightOn
        {
            get
            {
                return this.greenLightOn;
            }
            set
            {
                if (this.greenLightOn != value)
                {
                    this.greenLightOn = value;
                    Invalidate();
                }
            }
        }

        bool redLightOn;
        /// <summary>
        /// Gets or sets value that indicates if red light is On
        /// </summary>
        public bool RedLightOn
        {
            get
            {
                return this.redLightOn;
            }
            set
            {
                if (this.redLightOn != value)
                {
                    this.redLightOn = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Turn off all countdown lights, optionally not affecting the red light
        /// </summary>
        /// <param name="ignoreRedLight">set to True to not affect the red light</param>
        public void TurnAllLightsOff(bool ignoreRedLight)
        {
            // The fields are assigned directly instead of through the properties, so only the
            // single Invalidate below runs instead of one per light.
            this.amberLight1On = this.amberLight2On = this.amberLight3On = this.greenLightOn = false;
            // When ignoreRedLight is true, the red light keeps whatever state it had.
            if (!ignoreRedLight)
                this.redLightOn = false;
            Invalidate();
        }
        #endregion


        /// <summary>
        /// All geometry is derived from ClientRectangle, so a resize has to repaint the whole
        /// control or stale drawing would remain.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Any exception during painting is swallowed. This includes the ArgumentException from
            // GetLightColors and a gradient brush rejecting a zero-size rectangle on a tiny
            // control, and the frame is left partly drawn.
            try
            {
                Graphics g = e.Graphics;
                Rectangle rect = this.ClientRectangle;
                int midX = rect.Width / 2;
                // Arm indexes 0 to 4 match the cases in GetLightColors, from the top arm down.
                for (int i = 0; i < 5; ++i)
                    DrawArm(g, rect, i);

                // Draw vertical center pole
                int poleWidth = this.PoleWidth;

                // The pole is drawn after the arms so it covers their middles. At the default size
                // the 22-pixel pole starts at x = 133 - 11 = 122.
                Rectangle poleRect = new Rectangle(midX - poleWidth / 2, 0, poleWidth, rect.Height);
                DrawCurvedPole(g, poleRect, LinearGradientMode.Horizontal);
            }
            catch (Exception)
            {

            }
        }

        private void DrawArm(Graphics g, Rectangle rect, int armNumber)
        {
            // Thickness of the horizontal arm holding the countdown lights
            int poleWidth = this.PoleWidth / 2;

            int lightDiameter = this.LightDiameter;

            // Calculate pole dimensions, position
            System.Drawing.Drawing2D.SmoothingMode prevSmoothingMode = g.SmoothingMode;
            // The arm is three fifths of the base size. For a base of 137 that is 82, so
            // halfPoleLength is 41.
            int poleLength = Math.Min(this.ClientRectangle.Width, this.ClientRectangle.Height / 2) * 3 / 5;
            int halfPoleLength = poleLength / 2;
            int midX = rect.Width / 2;
            // Arms sit at 1/6 through 5/6 of the height, moved up by half their thickness so they
            // are centered on that line. For height 275, arm 0 and thickness 11: 45 - 5 = 40.
            int midY = rect.Height * (armNumber + 1) / 6 - poleWidth / 2;

            Rectangle poleRect = new Rectangle(midX - halfPoleLength, midY, poleLength, poleWidth);
            DrawCurvedPole(g, poleRect, LinearGradientMode.Vertical);

            // lightColor fills the center of each light, and highLightColor is the rim color the
            // gradient fades to.
            Color lightColor = GetLightColors(armNumber, out Color highLightColor);

            // The previous smoothing mode was saved above and is restored at the end, because the
            // same Graphics is later used for the pole.
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            using (Pen outlinePen = new Pen(Color.Black, 1.5f))
            {
                using (Pen brightening = new Pen(Color.Gray))
                {
                    // Draw first light at the left end of the arm

                    Rectangle lightRect1 = new Rectangle(poleRect.X - lightDiameter / 2, poleRect.Y + poleRect.Height / 2 - lightDiameter / 2, lightDiameter, lightDiameter);
                    // Rectangle is a struct, so inflating this copy leaves lightRect1 unchanged.
                    // The housing ends up 8 pixels wider than the light it surrounds.
                    Rectangle lightRect = lightRect1;
                    lightRect.Inflate(4, 4);

                    //Draw "housing" around first light
                    g.FillPie(brightening.Brush, lightRect, 0, 360);
                    g.DrawArc(outlinePen, lightRect, 0, 360);

                    // The path gradient puts CenterColor at the middle of the circle and blends to
                    // the single SurroundColors entry at its edge.
                    using (GraphicsPath path = new GraphicsPath())
                    {
                        path.AddPie(lightRect1, 0, 360);
                        using (PathGradientBrush brush = new PathGradientBrush(path))
                        {
                            brush.CenterColor = lightColor;
                            brush.SurroundColors = new Color[] { highLightColor };
                            g.FillPie(brush, lightRect1, 0, 360);
                            g.DrawArc(outlinePen, lightRect1, 0, 360);
                        }
                    }

                    // Draw second light at the right end of the arm
                    lightRect1.Offset(poleRect.Width, 0);
                    // Offsetting by the arm width moves the light center from the left end of the
                    // arm to its right end.
                    lightRect = lightRect1;
                    lightRect.Inflate(4, 4);

                    //Draw "housing" around second light
                    g.FillPie(brightening.Brush, lightRect, 0, 360);
                    g.DrawArc(outlinePen, lightRect, 0, 360);

                    using (GraphicsPath path = new GraphicsPath())
                    {
                        path.AddPie(lightRect1, 0, 360);
                        using (PathGradientBrush brush = new PathGradientBrush(path))
                        {
                            brush.CenterColor = lightColor;
                            brush.SurroundColors = new Color[] { highLightColor };
                            g.FillPie(brush, lightRect1, 0, 360);
                            g.DrawArc(outlinePen, lightRect1, 0, 360);
                        }
                    }
                }
            }

            // Restores the smoothing mode saved before the lights were drawn.
            g.SmoothingMode = prevSmoothingMode;
        }

        /// <summary>
        /// Fills a rectangle gray to gainsboro to gray so it looks round. Horizontal mode shades
        /// the upright pole and vertical mode shades the arms.
        /// </summary>
        private void DrawCurvedPole(Graphics g, Rectangle rect, LinearGradientMode gradientMode)
        {
            // Draw "shade" around rectangle
            ColorBlend blendColors = new ColorBlend(3);

            blendColors.Colors[0] = Color.Gray;
            blendColors.Colors[1] = Color.Gainsboro;
            blendColors.Colors[2] = Color.Gray;

            blendColors.Positions[0] = 0;
            blendColors.Positions[1] = 0.5f;
            blendColors.Positions[2] = 1;

            // The two constructor colors are replaced by the three-stop InterpolationColors set on
            // the next line.
            using (LinearGradientBrush brush = new LinearGradientBrush(rect, Color.Gray, Color.Gainsboro, gradientMode))
            {
                brush.InterpolationColors = blendColors;
                g.FillRectangle(brush, rect);
            }

            using (Pen outline = new Pen(Color.Black, 2))
            {
                g.DrawRectangle(outline, rect);
            }
        }

        /// <summary>
        /// highLightColor defaults to OldLace. Amber lights 2 and 3 keep OldLace in both states,
        /// while amber 1 switches to White when it is on.
        /// </summary>
        private Color GetLightColors(int armNumber, out Color highLightColor)
        {
            highLightColor = Color.OldLace;
            Color lightColor;
            switch (armNumber)
            {
                case 0:
                    if (this.AmberLight1On)
                    {
                        lightColor = Color.Yellow;
                        highLightColor = Color.White;
                    }
                    else
                    {
                        lightColor = Color.DarkKhaki;
                        highLightColor = Color.OldLace;
                    }
                    break;

                case 1:
                    lightColor = this.AmberLight2On ? Color.Yellow : Color.DarkKhaki;
                    break;

                case 2:
                    lightColor = this.AmberLight3On ? Color.Yellow : Color.DarkKhaki;
                    break;

                case 3:
                    if (this.GreenLightOn)
                    {
                        lightColor = Color.Green;
                        highLightColor = Color.White;
                    }
                    else
                    {
                        // Off green and red lights have black centers with dark tinted rims, so
                        // they still show their color faintly.
                        lightColor = Color.Black;
                        highLightColor = Color.DarkGreen;
                    }
                    break;

                case 4:
                    if (this.RedLightOn)
                    {
                        lightColor = Color.Red;
                        highLightColor = Color.White;
                    }
                    else
                    {
                        lightColor = Color.Black;
                        highLightColor = Color.Maroon;
                    }
                    break;
                default:
                    // Any armNumber outside 0 to 4 throws, and the try block in OnPaint catches
                    // it.
                    throw new ArgumentException("Invalid armNumber");
            }

            return lightColor;
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent here never creates a container, so components stays null and
            // only the base Dispose does any work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private System.ComponentModel.IContainer components = null;
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DragStripTree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.DoubleBuffered = true;
            this.Name = "DragStripTree";
            this.Size = new System.Drawing.Size(266, 275);
            this.ResumeLayout(false);
        }
        #endregion
    }


}
