// Stand-in for the Infragistics UltraTabStripControl, built on a TabControl used as a strip of
// tab headers above the one shared page of controls, which every tab shows.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabControl
{
    /// <summary>
    /// Handles SelectedTabChanged.
    /// </summary>
    public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);

    /// <summary>
    /// A strip of tabs, found by key, over one page of shared controls.
    /// </summary>
    public class UltraTabStripControl : Control, ISupportInitialize
    {
        private readonly TabControl m_tabControl = new TabControl { Dock = DockStyle.Top, Multiline = true };
        private UltraTabSharedControlsPage m_sharedControlsPage;
        private UltraTab m_selectedTab;

        public UltraTabStripControl()
        {
            Tabs = new UltraTabsCollection(this);
            m_tabControl.SelectedIndexChanged += (sender, e) => SyncSelection();
            m_tabControl.Layout += (sender, e) => FitHeader();
            Controls.Add(m_tabControl);
        }

        public event SelectedTabChangedEventHandler SelectedTabChanged;

        public UltraTabsCollection Tabs { get; }

        /// <summary>
        /// The controls shown under every tab (the designer lists them here).
        /// </summary>
        public List<Control> SharedControls { get; } = new List<Control>();

        public Infragistics.Win.UltraWinTabs.TabLayoutStyle TabLayoutStyle { get; set; }

        /// <summary>
        /// The shown tab; a tab is selected whenever any tab is visible.
        /// </summary>
        public UltraTab SelectedTab
        {
            get { return m_tabControl.SelectedTab?.Tag as UltraTab; }
        }

        public UltraTabSharedControlsPage SharedControlsPage
        {
            get
            {
                return m_sharedControlsPage;
            }

            set
            {
                m_sharedControlsPage = value;
                m_sharedControlsPage.Dock = DockStyle.Fill;
                m_sharedControlsPage.BringToFront();
            }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
            SyncSelection();
        }

        /// <summary>
        /// Shows or hides a tab's header, keeping the tabs in their original order.
        /// </summary>
        internal void SetVisible(UltraTab tab, bool visible)
        {
            if (!visible)
            {
                m_tabControl.TabPages.Remove(tab.Page);
            }
            else if (!m_tabControl.TabPages.Contains(tab.Page))
            {
                m_tabControl.TabPages.Insert(Tabs.TakeWhile(other => other != tab).Count(other => other.Visible), tab.Page);
            }

            SyncSelection();
            FitHeader();
        }

        /// <summary>
        /// Keeps the tab control as tall as its rows of headers.
        /// </summary>
        private void FitHeader()
        {
            int height = m_tabControl.DisplayRectangle.Top + 2;
            if (m_tabControl.Height != height)
            {
                m_tabControl.Height = height;
            }
        }

        /// <summary>
        /// Reports a change of the selected tab.
        /// </summary>
        private void SyncSelection()
        {
            UltraTab tab = SelectedTab;
            if (tab != m_selectedTab)
            {
                m_selectedTab = tab;
                if (tab != null)
                {
                    SelectedTabChanged?.Invoke(this, new SelectedTabChangedEventArgs(tab));
                }
            }
        }
    }

    /// <summary>
    /// The tabs of a strip, by position or key.
    /// </summary>
    public class UltraTabsCollection : Collection<UltraTab>
    {
        private readonly UltraTabStripControl m_owner;

        internal UltraTabsCollection(UltraTabStripControl owner)
        {
            m_owner = owner;
        }

        public UltraTab this[string key]
        {
            get { return this.First(tab => tab.Key == key); }
        }

        public void AddRange(UltraTab[] tabs)
        {
            foreach (UltraTab tab in tabs)
            {
                Add(tab);
            }
        }

        protected override void InsertItem(int index, UltraTab item)
        {
            base.InsertItem(index, item);
            item.Owner = m_owner;
            m_owner.SetVisible(item, item.Visible);
        }
    }

    /// <summary>
    /// One tab header.
    /// </summary>
    public class UltraTab
    {
        private bool m_visible = true;

        public UltraTab()
        {
            Page = new TabPage { Tag = this };
        }

        public string Key
        {
            get { return Page.Name; }
            set { Page.Name = value; }
        }

        public string Text
        {
            get { return Page.Text; }
            set { Page.Text = value; }
        }

        public bool Visible
        {
            get
            {
                return m_visible;
            }

            set
            {
                m_visible = value;
                Owner?.SetVisible(this, value);
            }
        }

        internal TabPage Page { get; }

        internal UltraTabStripControl Owner { get; set; }
    }

    /// <summary>
    /// The panel holding the controls shared by all tabs.
    /// </summary>
    public class UltraTabSharedControlsPage : Panel
    {
    }

    /// <summary>
    /// Names the newly selected tab.
    /// </summary>
    public class SelectedTabChangedEventArgs : System.EventArgs
    {
        public SelectedTabChangedEventArgs(UltraTab tab)
        {
            Tab = tab;
        }

        public UltraTab Tab { get; }
    }
}

namespace Infragistics.Win.UltraWinTabs
{
    /// <summary>
    /// How tab headers are laid out (ignored: they wrap onto more rows).
    /// </summary>
    public enum TabLayoutStyle
    {
        MultiRowFixed
    }
}
