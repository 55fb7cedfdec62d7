using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using WelmeBex.Resources.General;

namespace WelmeBex.Controls
{
    /// <summary>
    /// Base UserControl for use in a control that could be made editable by a
    /// user via design time support
    /// </summary>
    public class EditableControl : UserControl
    {
        public EditableControl()
        {
            InitializeComponent();
            // The instance subscribes to a static event, which keeps a reference to it. Call
            // UnSubscribeEvents before discarding the control, or it stays reachable and keeps
            // receiving mode changes.
            EditableControl.DesignTimeChanged += new EventHandler<DesignTimeEventArgs>(Control_DesignTimeChanged);
            if (DesignTime)
            {
                InitializeControl();
            }
        }

        #region Public Application Properties
        /// <summary>
        /// This is set back to true on gaining focus and in OnLostFocus(). No code in this class
        /// reads it.
        /// </summary>
        protected bool allowGrabberMove = true;

        private bool allowDesignTime = true;
        /// <summary>
        /// Gets or sets value indicating if this control should allow editing at design time
        /// </summary>
        public bool AllowDesignTime
        {
            get
            {
                return this.allowDesignTime;
            }
            set
            {
                this.allowDesignTime = value;
                if (DesignTime)
                {
                    InitializeControl();
                }
            }
        }

        bool maintainAspectRatio = true;
        /// <summary>
        /// Gets or sets value indicating if the aspect ratio should be maintained when sizing the control
        /// </summary>
        public bool MaintainAspectRatio
        {
            get
            {
                return this.maintainAspectRatio;
            }
            set
            {
                if (this.maintainAspectRatio != value)
                {
                    this.maintainAspectRatio = value;
                    // A factor of (1, 1) leaves the accumulated scale unchanged. The call only
                    // reapplies that scale under the new aspect-ratio rule.
                    ScaleControl(new SizeF(1, 1));
                }
            }
        }
        #endregion

        /// <summary>
        /// This is static, so a single switch puts every editable control into or out of editing
        /// mode at once.
        /// </summary>
        private static bool designTime;
        /// <summary>
        /// Occurs when the DesignTime property value changes
        /// </summary>
        public static event EventHandler<DesignTimeEventArgs> DesignTimeChanged;

        /// <summary>
        /// Raises DesignTimeChanged event
        /// </summary>
        /// <param name="e"></param>
        protected static void OnDesignTimeChanged(DesignTimeEventArgs e)
        {
            // The event is static, so the sender is always null. Handlers must rely on the event
            // args instead.
            DesignTimeChanged?.Invoke(null, e);
        }

        /// <summary>
        /// Gets or sets value indicating of this control is in design mode.  Setting this value will notify
        /// all designable controls that this property value has changed
        /// </summary>
        public static bool DesignTime
        {
            get
            {
                return designTime;
            }
            set
            {
                // The event is raised on every assignment, even when the value does not change.
                designTime = value;

                OnDesignTimeChanged(new DesignTimeEventArgs(designTime));
            }
        }

        /// <summary>
        /// This is static, so at most one control draws the focus border. Only OnGotFocus assigns
        /// it, so it keeps the last control that got focus.
        /// </summary>
        static EditableControl hasFocus = null;

        /// <summary>
        /// Gets value indicating if this instance has focus
        /// </summary>
        public bool IsFocused
        {
            get
            {
                return hasFocus == this;
            }
        }


        /// <summary>
        /// Draws a filled in rectangle with rounded corners as a graphics path
        /// </summary>
        /// <param name="path">Path to draw into</param>
        /// <param name="rect">Rectangle to draw</param>
        /// <param name="cornerSizePercent">Percent of smallest dimension of rectangle rounding</param>
        protected void AddRoundedRectangle(GraphicsPath path, RectangleF rect, float cornerSizePercent)
        {
            this.AddRoundedRectangle(path, rect, rect, cornerSizePercent, 1);
        }

        /// <summary>
        /// The top corners are sized by cornerSizePercent and the bottom corners by
        /// cornerSizeMultiplier. Both are measured in units of one third of the smaller side of
        /// rectGrabberRect. For example, an 88x58 rectangle gives a unit of 19.33, so a percent of
        /// 0.5 gives a 9.67 px corner box.
        /// </summary>
        protected void AddRoundedRectangle(GraphicsPath path, RectangleF rect, RectangleF rectGrabberRect, float cornerSizePercent,
            float cornerSizeMultiplier)
        {
            // The path is shrunk by 1 px so an outline pen drawn along it is not clipped at the
            // edge.
            rect.Inflate(-1f, -1f);
            if (rectGrabberRect != rect)
            {
                rectGrabberRect.Inflate(-1, -1);
            }

            float percentHeight = Math.Min(rectGrabberRect.Height, rectGrabberRect.Width) / 3;
            float percentWidth = percentHeight;

            // Top-left
            float acrossWidth = cornerSizePercent * percentHeight;
            float acrossHeight = cornerSizePercent * percentWidth;
            RectangleF arcRect = new RectangleF(rect.Left, rect.Top, acrossWidth, acrossHeight);
            path.AddArc(arcRect, 180, 90);

            // Top-right
            RectangleF topRightArcRect = new RectangleF(rect.Right - acrossWidth, rect.Top, acrossWidth, acrossHeight);
            path.AddArc(topRightArcRect, -90, 90);

            // Bottom-Right
            float grabberWidth = cornerSizeMultiplier * percentHeight;
            float grabberHeight = cornerSizeMultiplier * percentWidth;
            RectangleF grabberArcRect = new RectangleF(rect.Right - grabberWidth, rect.Bottom - grabberHeight, grabberWidth, grabberHeight);
            path.AddArc(grabberArcRect, 0, 90);

            // Bottom-left
            RectangleF grabberArcRect2 = new RectangleF(rect.Left, rect.Bottom - grabberHeight, grabberWidth, grabberHeight);
            path.AddArc(grabberArcRect2, 90, 90);

            // This closes the left side from the bottom-left arc back up to the top-left arc. The
            // arcs added in sequence are joined by the path itself.
            path.AddLine(grabberArcRect2.Left, grabberArcRect2.Top + percentHeight / 2, arcRect.Left, arcRect.Bottom - acrossHeight / 2);
        }

        private ContextMenuStrip designMenu;

        /// <summary>
        /// Set this control's design time properties and menu
        /// </summary>
        private void InitializeControl()
        {
            // If a menu is already assigned, it is kept as it is and no items are added. Turning
            // editing off removes any menu, including one assigned from outside.
            if (allowDesignTime && DesignTime)
            {
                if (ContextMenuStrip == null)
                {
                    ContextMenuStrip = designMenu = new ContextMenuStrip();
                    ContextMenuStrip.Items.Add(Strings.DeleteText, null, new EventHandler(Delete_OnClick));
                    ContextMenuStrip.Items.Add(Strings.BringtoFrontText, null, new EventHandler(BringToFront_OnClick));
                    ContextMenuStrip.Items.Add(Strings.SendtoBackText, null, new EventHandler(SendToBack_OnClick));
                    ContextMenuStrip.Items.Add(Strings.CloneText, null, new EventHandler(Clone_OnClick));
                }
            }
            else
            {
                ContextMenuStrip = null;
                designMenu?.Dispose();
                designMenu = null;
            }
        }

        /// <summary>
        /// Raises the LostFocus event
        /// </summary>
        protected void OnLostFocus()
        {
            this.allowGrabberMove = true;
            this.Invalidate();
        }

        /// <summary>
        /// Unsubscribe design time support from this control
        /// </summary>
        public void UnSubscribeEvents()
        {
            // The handler is removed by matching the same target and method, so a new delegate
            // removes the subscription made in the constructor.
            EditableControl.DesignTimeChanged -= new EventHandler<DesignTimeEventArgs>(Control_DesignTimeChanged);
        }

        /// <summary>
        /// Determines if a value is within a range
        /// </summary>
        /// <param name="test">value to check if in range</param>
        /// <param name="valueHit">value to check if test value is in range of</param>
        /// <returns></returns>
        static private bool WithinRange(int test, int valueHit)
        {
            // This is the grab tolerance, in pixels, around the edges and corners.
            int maxDistanceHit = 10;

            return Math.Abs(valueHit - test) <= maxDistanceHit;
        }

        private int sizeMode;

        /// <summary>
        /// Gets value indicating if any of the sizers are in a mode for resizing
        /// </summary>
        public int SizeMode
        {
            get { return sizeMode; }
        }

        /// <summary>
        /// Set the size mode property by comparing the mouse cursor to the current position within the control
        /// </summary>
        /// <param name="e"></param>
        private void SetStretchCursor(MouseEventArgs e)
        {
            // Corners are tested before edges because each corner zone lies inside two edge zones,
            // so the order decides the mode. The modes are: 1 top-left, 2 bottom-right, 3
            // bottom-left, 4 top-right, 5 left, 6 right, 7 top, 8 bottom, 0 interior. Dragging
            // resizes only in modes 2, 6 and 8.
            if (WithinRange(0, e.X) && WithinRange(0, e.Y))
            {
                this.Cursor = System.Windows.Forms.Cursors.SizeAll;
                sizeMode = 1;
                return;
            }

            if (WithinRange(this.Size.Width, e.X))
            {
                if (WithinRange(this.Size.Height, e.Y))
                {
                    this.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
                    sizeMode = 2;
                    return;
                }
            }

            if (WithinRange(0, e.X))
            {
                if (WithinRange(this.Size.Height, e.Y))
                {
                    this.Cursor = System.Windows.Forms.Cursors.SizeAll;
                    sizeMode = 3;
                    return;
                }
            }

            if (WithinRange(this.Size.Width, e.X) && WithinRange(0, e.Y))
            {
                this.Cursor = System.Windows.Forms.Cursors.SizeAll;
                sizeMode = 4;
                return;
            }

            if (WithinRange(0, e.X))
            {
                this.Cursor = System.Windows.Forms.Cursors.SizeAll;
                sizeMode = 5;
                return;
            }

            if (WithinRange(this.Size.Width, e.X))
            {
                this.Cursor = System.Windows.Forms.Cursors.SizeWE;
                sizeMode = 6;
                return;
            }

            if (WithinRange(0, e.Y))
            {
                this.Cursor = System.Windows.Forms.Cursors.SizeAll;
                sizeMode = 7;
                return;
            }

            if (WithinRange(this.Size.Height, e.Y))
            {
                this.Cursor = System.Windows.Forms.Cursors.SizeNS;
                sizeMode = 8;
                return;
            }

            this.Cursor = System.Windows.Forms.Cursors.SizeAll;
            sizeMode = 0;
        }

        private int mouseX, mouseY;
        private bool dragging = false;

        /// <summary>
        /// Handles the MouseDown event to support design time features of this control
        /// </summary>
        /// <param name="e"></param>
        protected void OnEditableMouseDown(MouseEventArgs e)
        {
            if (!DesignTime || !allowDesignTime)
            {
                return;
            }

            if (e.Button == MouseButtons.Left)
            {
                // The press point is kept relative to the control. Moves use the offset from it.
                mouseX = e.X;
                mouseY = e.Y;
                dragging = true;
            }
        }

        /// <summary>
        /// Handles the MouseUp event to support design time features of this control
        /// </summary>
        /// <param name="e"></param>
        protected void OnEditableMouseUp(MouseEventArgs e)
        {
            if (!DesignTime || !allowDesignTime)
            {
                return;
            }

            if (dragging)
            {
                if (e.Button == MouseButtons.Left)
                {
                    // Mode 0 applies the final move offset. Any edge or corner mode raises EditMe
                    // instead of moving or resizing.
                    if (sizeMode == 0)
                    {
                        this.Left += e.X - mouseX;
                        this.Top += e.Y - mouseY;
                    }
                    else
                    {
                        OnEditMe(EventArgs.Empty);
                    }
                    dragging = false;
                }
                else if (e.Button == MouseButtons.Right)
                {
                    if (this.ContextMenuStrip != null)
                    {
                        this.ContextMenuStrip.Show(this, e.Location);
                    }
                }
            }
        }

        /// <summary>
        /// Handles the MouseMove event to support design time features of this control
        /// </summary>
        /// <param name="e"></param>
        protected void OnEditableMouseMove(MouseEventArgs e)
        {
            if (!DesignTime || !allowDesignTime)
            {
                return;
            }

            // The mode is fixed by the last hover before the button was pressed, because
            // SetStretchCursor runs only when not dragging.
            if (e.Button == MouseButtons.Left && dragging)
            {
                if (sizeMode == 6)
                {
                    // The new size is the mouse position from the top-left corner, with a 20 px
                    // minimum on each axis. A smaller pointer position leaves that side unchanged.
                    if (e.X >= 20)
                    {
                        this.Width = e.X;
                    }
                }
                else if (sizeMode == 8)
                {
                    if (e.Y >= 20)
                    {
                        this.Height = e.Y;
                    }
                }
                else if (sizeMode == 2)
                {
                    if (e.X >= 20)
                    {
                        this.Width = e.X;
                    }

                    if (e.Y >= 20)
                    {
                        this.Height = e.Y;
                    }
                }
                else
                {
                    // Mouse coordinates are relative to the control, which moves with the pointer.
                    // Subtracting the press point therefore keeps the same spot under the cursor.
                    this.Left += e.X - mouseX;
                    this.Top += e.Y - mouseY;
                }
                // Update paints immediately so the control visibly keeps pace with the drag.
                Update();
            }
            else
            {
                SetStretchCursor(e);
            }
        }

        /// <summary>
        /// Handles the Delete_OnClick event on the design-time context menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ea"></param>
        void Delete_OnClick(object sender, EventArgs ea)
        {
            OnDeleteMe(EventArgs.Empty);
        }

        /// <summary>
        /// Handles the BringToFront_OnClick event on the design-time context menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ea"></param>
        void BringToFront_OnClick(object sender, EventArgs ea)
        {
            OnBringToFront(EventArgs.Empty);
        }

        /// <summary>
        /// Handles the SendToBack_OnClick event on the design-time context menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ea"></param>
        void SendToBack_OnClick(object sender, EventArgs ea)
        {
            OnSendToBack(EventArgs.Empty);
        }

        /// <summary>
        /// Handles the Clone_OnClick event on the design-time context menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ea"></param>
        void Clone_OnClick(object sender, EventArgs ea)
        {
            OnCloneMe(EventArgs.Empty);
        }

        /// <summary>
        /// Handles the DesignTimeChanged event to turn on/off mouse events for resizing/editing this control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="ea"></param>
        void Control_DesignTimeChanged(object sender, DesignTimeEventArgs ea)
        {
            // The cursor is reset so a leftover resize cursor is not shown after editing mode
            // changes.
            Cursor = Cursors.Default;
            InitializeControl();
        }

        /// <summary>
        /// Handles the KeyUp event
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);

            if (!DesignTime || !allowDesignTime)
            {
                return;
            }

            if (e.KeyCode == Keys.Delete)
            {
                // Delete, like the menu commands, only raises an event. Removing, cloning or
                // reordering is left to the handlers.
                OnDeleteMe(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Occur when user requests the edit of this control
        /// </summary>
        public event EventHandler EditMe;

        /// <summary>
        /// Raises the EditMe event
        /// </summary>
        /// <param name="e"></param>
        protected void OnEditMe(EventArgs e)
        {
            EditMe?.Invoke(this, e);
        }

        /// <summary>
        /// Occurs when the DeleteMe event is triggered
        /// </summary>
        public event EventHandler DeleteMe;

        /// <summary>
        /// Handles the DeleteMe event
        /// </summary>
        /// <param name="e"></param>
        protected void OnDeleteMe(EventArgs e)
        {
            DeleteMe?.Invoke(this, e);
        }

        /// <summary>
        /// Occurs when the BringToFront event is triggered
        /// </summary>
        public event EventHandler BringToFront;

        /// <summary>
        /// Raises the BringToFront event
        /// </summary>
        /// <param name="e"></param>
        protected void OnBringToFront(EventArgs e)
        {
            BringToFront?.Invoke(this, e);
        }


        /// <summary>
        /// Occurs when the SendToBack event is triggered
        /// </summary>
        public event EventHandler SendToBack;

        /// <summary>
        /// Raises the SendToBack event
        /// </summary>
        /// <param name="e"></param>
        protected void OnSendToBack(EventArgs e)
        {
            SendToBack?.Invoke(this, e);
        }

        /// <summary>
        /// Occurs when the CloneMe event is triggered
        /// </summary>
        public event EventHandler CloneMe;

        /// <summary>
        /// Raises the CloneMe event
        /// </summary>
        /// <param name="e"></param>
        protected void OnCloneMe(EventArgs e)
        {
            CloneMe?.Invoke(this, e);
        }


        /// <summary>
        /// Drag or resize change when the mouse is clicked down
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            OnEditableMouseDown(e);
        }

        /// <summary>
        /// Drag or resize change when the mouse is clicked up
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            OnEditableMouseUp(e);
        }

        /// <summary>
        /// Drag or resize change when the mouse is moving
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            OnEditableMouseMove(e);
        }

        /// <summary>
        /// Notify on losing the input focus
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);

            if (DesignTime && allowDesignTime)
            {
                // The client rectangle is moved into parent coordinates so the parent repaints the
                // area where the focus border was. Passing false keeps the parent's children from
                // being invalidated.
                Rectangle r = this.ClientRectangle;
                r.Offset(this.Left, this.Top);
                Invalidate();
                Control parentControl = this.Parent;
                if (parentControl != null)
                {
                    parentControl.Invalidate(r, false);
                }
            }
        }

        /// <summary>
        /// Notify on gaining the input focus
        /// </summary>
        /// <param name="e"></param>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (DesignTime && allowDesignTime)
            {
                hasFocus = this;
                allowGrabberMove = true;
                // Refresh repaints immediately so the yellow focus border appears at once.
                Refresh();
            }
        }

        /// <summary>
        /// Handles the Paint event in design time mode
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (DesignTime && allowDesignTime)
            {
                if (hasFocus == this)
                {
                    using (Pen p = new Pen(Color.Yellow, 2))
                    {
                        Rectangle r = this.DisplayRectangle;
                        // The 2 px border is inset 1 px so it is not clipped at the control's
                        // edge.
                        r.Inflate(-1, -1);
                        e.Graphics.DrawRectangle(p, r);
                    }
                }
            }
        }

        /// <summary>
        /// Remember this stuff for scaling
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Moves and resizes made by the user reset the scaling baseline. Those made by
            // ScaleControl itself do not, because of the resizingScale flag.
            if (!resizingScale)
            {
                InitSaveScaleInfo();
            }
        }

        /// <summary>
        /// Remember this stuff for scaling
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            if (!resizingScale)
            {
                InitSaveScaleInfo();
            }
        }

        private void InitSaveScaleInfo()
        {
            savedLocation = (PointF)this.Location;
            savedSize = (SizeF)this.Size;
            // A new baseline starts the accumulated factor again at 1.
            savedScaleFactor = new SizeF(1, 1);
        }

        private SizeF savedScaleFactor = new SizeF(1, 1);
        private PointF savedLocation;
        private SizeF savedSize;
        private bool savedInit = false;
        bool resizingScale = false;

        /// <summary>
        /// Scales the Location and Size properties at runtime by a scaling factor
        /// </summary>
        /// <param name="scaleFactor"></param>
        public void ScaleControl(SizeF scaleFactor)
        {
            try
            {
                this.resizingScale = true;
                // On the first call, the current bounds become the baseline for all later scaling.
                if (!this.savedInit)
                {
                    // Assume control sized by design-time support
                    // Just remember original 
                    InitSaveScaleInfo();
                    this.savedInit = true;
                }

                // Factors multiply, so scaling by 2 and then by 0.5 returns to the baseline.
                // Bounds are always computed from the baseline, so rounding errors do not build
                // up. The 0.01 floor keeps the factor above zero so later scaling can grow it
                // back.
                savedScaleFactor = new SizeF(savedScaleFactor.Width * scaleFactor.Width, savedScaleFactor.Height * scaleFactor.Height);
                if (savedScaleFactor.Width < 0.01)
                {
                    savedScaleFactor.Width = 0.01f;
                }

                if (savedScaleFactor.Height < 0.01)
                {
                    savedScaleFactor.Height = 0.01f;
                }

                float widthScaleFactor = savedScaleFactor.Width;
                float heightScaleFactor = savedScaleFactor.Height;

                if (maintainAspectRatio)
                {
                    // With the aspect ratio kept, the smaller factor is used for both axes. For
                    // example, a baseline of (50, 40) and 200x100 with factors (1.5, 1.2) gives
                    // (60, 48) and 240x120.
                    if (widthScaleFactor > heightScaleFactor)
                    {
                        widthScaleFactor = heightScaleFactor;
                    }
                    else
                    {
                        heightScaleFactor = widthScaleFactor;
                    }
                }

                this.Location = new Point((int)Math.Round(savedLocation.X * widthScaleFactor), (int)Math.Round(savedLocation.Y * heightScaleFactor));
                this.Size = new Size((int)Math.Round(savedSize.Width * widthScaleFactor), (int)Math.Round(this.savedSize.Height * heightScaleFactor));
            }
            finally
            {
                // The flag is cleared even if setting the bounds throws. Otherwise later user
                // edits would stop updating the baseline.
                this.resizingScale = false;
            }
        }

        #region Component Designer generated code
        private System.ComponentModel.IContainer components = null;
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Event arguments for the DesignTimeChanged event
    /// </summary>
    public class DesignTimeEventArgs : EventArgs
    {
        bool designTime;

        /// <summary>
        /// Constructs an instance of DesignTimeEventArgs
        /// </summary>
        /// <param name="designTime">New value of DesignTime property</param>
        public DesignTimeEventArgs(bool designTime)
        {
            this.designTime = designTime;
        }

        /// <summary>
        /// Gets value that represents the new value of DesignTime property
        /// </summary>
        public bool DesignTime
        {
            get
            {
                return designTime;
            }
        }
    }

    /// <summary>
    /// Implements a container to allow containing an editable control at design time
    /// Design time support must be added through events added to control code when
    /// data binding an instance of this control type
    /// </summary>
    public class EditableControlContainer : EditableControl
    {
        public EditableControlContainer()
        {
        }

        /// <summary>
        /// Adds a control to the internal collection of controls contained by this instance
        /// Design time controls are added here 
        /// </summary>
        /// <param name="control">Control to contain/add</param>
        public void AddControl(Control control)
        {
            // Only one child is allowed. A second call throws.
            if (this.Controls.Count > 0)
            {
                throw new InvalidOperationException("Only one child control can be added.");
            }

            // The child fills the container and so receives all mouse input. That is why its
            // events are forwarded to the container.
            control.Dock = DockStyle.Fill;
            this.Controls.Add(control);

            HookEvents(control);
        }

        /// <summary>
        /// Recursive method to allow passing nested controls. User controls can have nested controls
        /// and this function supports the necessity to hook all events on all child controls
        /// </summary>
        /// <param name="control"></param>
        void HookEvents(Control control)
        {
            // Only controls that exist when the child is added are hooked. Controls added to it
            // later are not.
            HookEvent(control);
            foreach (Control c in control.Controls)
            {
                HookEvents(c);
            }
        }

        /// <summary>
        /// Hooks up events of a control to allow control container features at design time
        /// </summary>
        /// <param name="control"></param>
        void HookEvent(Control control)
        {
            control.MouseDown += new MouseEventHandler(HookdMouseDown);
            control.MouseUp += new MouseEventHandler(HookedMouseUp);
            control.MouseMove += new MouseEventHandler(HookedMouseMove);
            control.GotFocus += new EventHandler(HookedGotFocus);
            control.LostFocus += new EventHandler(HookedLostFocus);
            control.Paint += new PaintEventHandler(HookedPaint);
            control.Click += new EventHandler(HookedClick);

            // A nested editable control has its own editing turned off, so only the container
            // moves, resizes and shows the menu.
            if (control is EditableControl)
            {
                ((EditableControl)control).AllowDesignTime = false;
            }
        }

        /// <summary>
        /// Handles the MouseMove event for a child control of this instance
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void HookedMouseMove(object sender, MouseEventArgs e)
        {
            // Coordinates in e are relative to the sender, so they are converted to the
            // container's before use.
            OnMouseMove(ToContainerArgs(sender, e));
        }

        private MouseEventArgs ToContainerArgs(object sender, MouseEventArgs e)
        {
            Point p = PointToClient(((Control)sender).PointToScreen(e.Location));
            return new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta);
        }

        /// <summary>
        /// Handles the MouseUp event for a child control of this instance
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void HookedMouseUp(object sender, MouseEventArgs e)
        {
            OnMouseUp(ToContainerArgs(sender, e));
        }


        /// <summary>
        /// Handles the MouseDown event for a child control of this instance
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void HookdMouseDown(object sender, MouseEventArgs e)
        {
            OnMouseDown(ToContainerArgs(sender, e));
        }

        /// <summary>
        /// Handles the LostFocus event for a child control of this instance 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void HookedLostFocus(object sender, EventArgs e)
        {
            OnLostFocus(e);
        }

        /// <summary>
        /// Handles the GotFocus event for a child control of this instance
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void HookedGotFocus(object sender, EventArgs e)
        {
            OnGotFocus(e);
        }

        /// <summary>
        /// Handles the Paint event for a child control of this instance
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void HookedPaint(object sender, PaintEventArgs e)
        {
            // The container's paint runs on the child's Graphics, so its focus border is drawn on
            // top of the child.
            OnPaint(e);
        }

        /// <summary>
        /// Handles the Click event for a child control of this instance
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void HookedClick(object sender, EventArgs e)
        {
            OnClick(e);
        }
    }
}
