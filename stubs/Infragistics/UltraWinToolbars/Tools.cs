// Stand-in for the Infragistics toolbar tools. A root tool (UltraToolbarsManager.Tools) holds the
// shared properties; every copy of it on a toolbar, menu or context menu is an instance tool with
// the same key that shares them, so Caption, Enabled, Visible, Shortcut, image and Checked set on
// either reach every menu item and button showing the tool.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>
    /// A tool, found by key.
    /// </summary>
    public abstract class ToolBase
    {
        protected ToolBase(string key)
        {
            Key = key;
            SharedProps = new SharedProps(key);
        }

        public string Key { get; }

        /// <summary>
        /// The properties shared by the root tool and all its instances.
        /// </summary>
        public SharedProps SharedProps { get; private set; }

        /// <summary>
        /// The shared properties as the designer sets them on the root tool.
        /// </summary>
        public SharedProps SharedPropsInternal
        {
            get { return SharedProps; }
        }

        public InstanceProps InstanceProps { get; } = new InstanceProps();

        internal UltraToolbarsManager Manager { get; set; }

        /// <summary>
        /// A new instance of this root tool, for a toolbar or menu.
        /// </summary>
        internal abstract ToolBase CreateInstance();

        /// <summary>
        /// Makes this instance share the shared properties of its root tool.
        /// </summary>
        internal void AttachTo(ToolBase root)
        {
            SharedProps = root.SharedProps;
        }
    }

    /// <summary>
    /// A button; clicking it raises ToolClick.
    /// </summary>
    public class ButtonTool : ToolBase
    {
        public ButtonTool(string key)
            : base(key)
        {
        }

        internal override ToolBase CreateInstance()
        {
            return new ButtonTool(Key);
        }
    }

    /// <summary>
    /// A button that stays pressed; clicking flips Checked before ToolClick is raised.
    /// </summary>
    public class StateButtonTool : ToolBase
    {
        public StateButtonTool(string key, string optionSetKey)
            : base(key)
        {
        }

        public bool Checked
        {
            get { return SharedProps.Checked; }
            set { SharedProps.Checked = value; }
        }

        internal override ToolBase CreateInstance()
        {
            return new StateButtonTool(Key, null);
        }
    }

    /// <summary>
    /// A menu; its Tools are shown as the menu's items wherever the tool appears.
    /// </summary>
    public class PopupMenuTool : ToolBase
    {
        public PopupMenuTool(string key)
            : base(key)
        {
            Tools = new ToolsCollection(() => Manager);
        }

        public ToolsCollection Tools { get; }

        internal override ToolBase CreateInstance()
        {
            return new PopupMenuTool(Key);
        }
    }

    /// <summary>
    /// Properties shared by every copy of a tool.
    /// </summary>
    public class SharedProps
    {
        private readonly List<ToolStripItem> m_items = new List<ToolStripItem>();
        private readonly string m_key;
        private string m_caption;
        private bool m_enabled = true;
        private bool m_visible = true;
        private bool m_checked;
        private Shortcut m_shortcut;

        internal SharedProps(string key)
        {
            m_key = key;
        }

        public string Category { get; set; }
        public ToolDisplayStyle DisplayStyle { get; set; }
        public ToolAppearances AppearancesSmall { get; } = new ToolAppearances();

        /// <summary>
        /// The text shown, with its &amp; mnemonic; a tool without one shows its key.
        /// </summary>
        public string Caption
        {
            get { return m_caption ?? m_key; }
            set { Set(ref m_caption, value); }
        }

        public bool Enabled
        {
            get { return m_enabled; }
            set { Set(ref m_enabled, value); }
        }

        public bool Visible
        {
            get { return m_visible; }
            set { Set(ref m_visible, value); }
        }

        /// <summary>
        /// The key that clicks the tool's menu items.
        /// </summary>
        public Shortcut Shortcut
        {
            get { return m_shortcut; }
            set { Set(ref m_shortcut, value); }
        }

        internal bool Checked
        {
            get { return m_checked; }
            set { Set(ref m_checked, value); }
        }

        /// <summary>
        /// Shows the tool through this item from now on.
        /// </summary>
        internal void Add(ToolStripItem item)
        {
            m_items.Add(item);
            Apply(item);
        }

        private void Set<T>(ref T field, T value)
        {
            field = value;
            foreach (ToolStripItem item in m_items)
            {
                Apply(item);
            }
        }

        private void Apply(ToolStripItem item)
        {
            item.Text = Caption;
            item.Enabled = m_enabled;
            item.Available = m_visible;
            item.Image = AppearancesSmall.Appearance?.Image;
            ToolStripMenuItem menuItem = item as ToolStripMenuItem;
            if (menuItem != null)
            {
                menuItem.ShortcutKeys = (Keys)m_shortcut;
                menuItem.Checked = m_checked;
            }

            ToolStripButton button = item as ToolStripButton;
            if (button != null)
            {
                button.Checked = m_checked;
            }
        }
    }

    /// <summary>
    /// Properties of one copy of a tool.
    /// </summary>
    public class InstanceProps
    {
        /// <summary>
        /// True puts a separator before this copy.
        /// </summary>
        public bool IsFirstInGroup { get; set; }
    }

    /// <summary>
    /// Holds a tool's small image.
    /// </summary>
    public class ToolAppearances
    {
        public Appearance Appearance { get; set; }
    }

    /// <summary>
    /// The instance tools of a toolbar or menu, in display order.
    /// </summary>
    public class ToolsCollection : Collection<ToolBase>
    {
        private readonly System.Func<UltraToolbarsManager> m_manager;

        internal ToolsCollection(System.Func<UltraToolbarsManager> manager)
        {
            m_manager = manager;
        }

        public void AddRange(ToolBase[] tools)
        {
            foreach (ToolBase tool in tools)
            {
                Add(tool);
            }
        }

        /// <summary>
        /// Adds a new instance of the root tool with this key; the toolbar or menu must already
        /// belong to the manager, and the root tool must already be in its Tools.
        /// </summary>
        public ToolBase AddTool(string key)
        {
            ToolBase tool = m_manager().Tools[key].CreateInstance();
            Add(tool);
            return tool;
        }

        public void AddToolRange(string[] keys)
        {
            foreach (string key in keys)
            {
                AddTool(key);
            }
        }
    }

    /// <summary>
    /// The root tools of a manager, by key.
    /// </summary>
    public class RootToolsCollection : KeyedCollection<string, ToolBase>
    {
        private readonly UltraToolbarsManager m_manager;

        internal RootToolsCollection(UltraToolbarsManager manager)
        {
            m_manager = manager;
        }

        public void AddRange(ToolBase[] tools)
        {
            foreach (ToolBase tool in tools)
            {
                Add(tool);
            }
        }

        protected override string GetKeyForItem(ToolBase item)
        {
            return item.Key;
        }

        protected override void InsertItem(int index, ToolBase item)
        {
            item.Manager = m_manager;
            base.InsertItem(index, item);
        }
    }
}
