/*
 * Stand-in for the Infragistics controls (Infragistics.Win.UltraWinTabControl, .UltraWinTabs): a
 * tab control on TabControl whose tabs (key, text, page) name UltraTabPageControl pages, and that
 * reports the newly selected tab in SelectedTabChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabs
{
    public enum TabOrientation
    {
        Default,
        BottomLeft
    }
}

namespace Infragistics.Win.UltraWinTabControl
{
    using Infragistics.Win.UltraWinTabs;

    public enum ViewStyle
    {
        Default,
        Office2003
    }

    /// <summary>
    /// Tab control whose Appearance colours its pages.
    /// </summary>
    public class UltraTabControlBase : TabControl
    {
        private readonly AppearanceHolder appearance;

        public UltraTabControlBase()
        {
            appearance = new AppearanceHolder(ApplyAppearance);
        }

        public new AppearanceBase Appearance
        {
            get { return appearance.Appearance; }
            set { appearance.Appearance = value; }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            ApplyAppearance();
        }

        private void ApplyAppearance()
        {
            AppearanceBase values = Appearance;
            foreach (TabPage page in TabPages)
            {
                if (!values.BackColor.IsEmpty)
                {
                    page.UseVisualStyleBackColor = false;
                    page.BackColor = values.BackColor;
                }
                if (!values.ForeColor.IsEmpty)
                    page.ForeColor = values.ForeColor;
            }
        }
    }

    public class UltraTabControl : UltraTabControlBase, ISupportInitialize
    {
        private readonly UltraTabsCollection tabs;
        private TabOrientation tabOrientation;

        public UltraTabControl()
        {
            tabs = new UltraTabsCollection(this);
        }

        public event SelectedTabChangedEventHandler SelectedTabChanged;

        public UltraTabsCollection Tabs
        {
            get { return tabs; }
        }

        /// <summary>
        /// Page for controls shared by all tabs; it is kept here and never shown as a tab.
        /// </summary>
        public UltraTabSharedControlsPage SharedControlsPage { get; set; }

        public DefaultableBoolean ShowTabListButton { get; set; }

        public ViewStyle ViewStyle { get; set; }

        public TabOrientation TabOrientation
        {
            get { return tabOrientation; }
            set
            {
                tabOrientation = value;
                Alignment = value == TabOrientation.BottomLeft ? TabAlignment.Bottom : TabAlignment.Top;
            }
        }

        protected override Control.ControlCollection CreateControlsInstance()
        {
            return new UltraTabControlControlCollection(this);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            UltraTab tab = tabs.Find(SelectedTab);
            if (tab != null)
                SelectedTabChanged?.Invoke(this, new SelectedTabChangedEventArgs(tab));
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        /// <summary>
        /// Lets the designer add the shared controls page among the tab pages without it becoming
        /// a tab.
        /// </summary>
        private class UltraTabControlControlCollection : TabControl.ControlCollection
        {
            public UltraTabControlControlCollection(TabControl owner)
                : base(owner)
            {
            }

            public override void Add(Control value)
            {
                if (value is UltraTabSharedControlsPage)
                    return;
                base.Add(value);
            }
        }
    }

    public class UltraTabPageControl : TabPage
    {
    }

    public class UltraTabSharedControlsPage : Panel
    {
    }

    public class UltraTab
    {
        private string text;
        private UltraTabPageControl tabPage;

        public string Key { get; set; }

        public string Text
        {
            get { return text; }
            set
            {
                text = value;
                if (tabPage != null)
                    tabPage.Text = value;
            }
        }

        public UltraTabPageControl TabPage
        {
            get { return tabPage; }
            set
            {
                tabPage = value;
                if (tabPage != null && text != null)
                    tabPage.Text = text;
            }
        }
    }

    public class UltraTabsCollection
    {
        private readonly UltraTabControl owner;
        private readonly List<UltraTab> tabs = new List<UltraTab>();

        internal UltraTabsCollection(UltraTabControl owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Adds the tabs in order; a tab whose page is not yet on the control gets it added.
        /// </summary>
        public void AddRange(UltraTab[] tabs)
        {
            foreach (UltraTab tab in tabs)
            {
                this.tabs.Add(tab);
                if (tab.TabPage != null && !owner.TabPages.Contains(tab.TabPage))
                    owner.TabPages.Add(tab.TabPage);
            }
        }

        internal UltraTab Find(TabPage page)
        {
            return page == null ? null : tabs.Find(tab => tab.TabPage == page);
        }
    }

    public class TabEventArgs : EventArgs
    {
        public TabEventArgs(UltraTab tab)
        {
            Tab = tab;
        }

        public UltraTab Tab { get; private set; }
    }

    public class SelectedTabChangedEventArgs : TabEventArgs
    {
        public SelectedTabChangedEventArgs(UltraTab tab)
            : base(tab)
        {
        }
    }

    public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);
}
