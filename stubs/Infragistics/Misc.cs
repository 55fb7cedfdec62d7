/*
 * Stand-in for the Infragistics controls (Infragistics.Win.Misc): a label on Label, a panel on
 * Panel with a client area that holds its children, a splitter on Splitter and the grid-bag
 * layout component the page designers create. Labels and panels paint their Appearance.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>
    /// The inner panel of an UltraPanel that holds its child controls; it paints the owning
    /// panel's appearance.
    /// </summary>
    public class UltraPanelClientArea : Panel
    {
        private readonly Misc.UltraPanel owner;

        internal UltraPanelClientArea(Misc.UltraPanel owner)
        {
            this.owner = owner;
            Dock = DockStyle.Fill;
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (!owner.Appearance.PaintBackground(e.Graphics, ClientRectangle))
                base.OnPaintBackground(e);
            owner.Appearance.PaintBorder(e.Graphics, ClientRectangle);
        }
    }
}

namespace Infragistics.Win.Misc
{
    public class UltraLabel : Label
    {
        private readonly AppearanceHolder appearance;

        public UltraLabel()
        {
            appearance = new AppearanceHolder(() => AppearanceHolder.ApplyTo(this, Appearance));
        }

        public AppearanceBase Appearance
        {
            get { return appearance.Appearance; }
            set { appearance.Appearance = value; }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (!Appearance.PaintBackground(e.Graphics, ClientRectangle))
                base.OnPaintBackground(e);
            Appearance.PaintBorder(e.Graphics, ClientRectangle);
        }
    }

    public class UltraPanel : Panel
    {
        private readonly AppearanceHolder appearance;
        private readonly UltraPanelClientArea clientArea;

        public UltraPanel()
        {
            clientArea = new UltraPanelClientArea(this);
            Controls.Add(clientArea);
            appearance = new AppearanceHolder(() => AppearanceHolder.ApplyTo(clientArea, Appearance));
        }

        public UltraPanelClientArea ClientArea
        {
            get { return clientArea; }
        }

        public AppearanceBase Appearance
        {
            get { return appearance.Appearance; }
            set { appearance.Appearance = value; }
        }
    }

    public class UltraSplitter : Splitter
    {
        /// <summary>
        /// Width the designer gives its neighbour; kept only, the splitter drags like a Splitter.
        /// </summary>
        public int RestoreExtent { get; set; }
    }

    /// <summary>
    /// Component the page designers create beside their table layouts; the table layouts do the
    /// layout, so it holds no controls.
    /// </summary>
    public class UltraGridBagLayoutManager : Component, ISupportInitialize
    {
        public UltraGridBagLayoutManager(IContainer container)
        {
            container.Add(this);
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }
    }
}
