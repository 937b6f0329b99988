// Stand-in for the Infragistics UltraToolbarsManager, built on MenuStrip, ToolStrip and
// ContextMenuStrip. At EndInit every toolbar becomes a ToolStrip (a MenuStrip when it is the main
// menu bar) in the top dock area, each instance tool a button or menu item sharing its root
// tool's SharedProps, each PopupMenuTool a drop-down of its root's Tools. Shortcuts are the
// ShortcutKeys of the tool's menu items, so a shortcut works for tools that appear in a menu.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>
    /// Handles ToolClick.
    /// </summary>
    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

    /// <summary>
    /// Names the clicked copy of a tool; its Key is the root tool's key.
    /// </summary>
    public class ToolClickEventArgs : EventArgs
    {
        public ToolClickEventArgs(ToolBase tool)
        {
            Tool = tool;
        }

        public ToolBase Tool { get; }
    }

    /// <summary>
    /// Holds a form's root tools, toolbars, menu bar and context menus.
    /// </summary>
    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        private readonly Dictionary<Control, string> m_contextMenus = new Dictionary<Control, string>();
        private bool m_initializing;

        public UltraToolbarsManager(IContainer container)
        {
            container?.Add(this);
            Tools = new RootToolsCollection(this);
            Toolbars = new ToolbarsCollection(this);
        }

        /// <summary>
        /// Raised when a tool's button or menu item is clicked or its shortcut pressed.
        /// </summary>
        public event ToolClickEventHandler ToolClick;

        public RootToolsCollection Tools { get; }
        public ToolbarsCollection Toolbars { get; }

        /// <summary>
        /// The form the toolbars belong to.
        /// </summary>
        public Control DockWithinContainer { get; set; }

        public Type DockWithinContainerBaseType { get; set; }
        public int DesignerFlags { get; set; }
        public int ShowFullMenusDelay { get; set; }
        public ToolbarStyle Style { get; set; }

        internal List<UltraToolbarsDockArea> DockAreas { get; } = new List<UltraToolbarsDockArea>();

        /// <summary>
        /// Shows the popup menu tool with this key when the control is right-clicked.
        /// </summary>
        public void SetContextMenuUltra(Control control, string popupMenuKey)
        {
            m_contextMenus[control] = popupMenuKey;
            if (!m_initializing)
            {
                BuildContextMenu(control, popupMenuKey);
            }
        }

        void ISupportInitialize.BeginInit()
        {
            m_initializing = true;
        }

        void ISupportInitialize.EndInit()
        {
            m_initializing = false;
            Build();
        }

        /// <summary>
        /// Sets the dock area heights to the toolbars they show.
        /// </summary>
        internal void ArrangeDockAreas()
        {
            foreach (UltraToolbarsDockArea area in DockAreas)
            {
                int size = Toolbars.Where(toolbar => toolbar.Visible && toolbar.Strip?.Parent == area).Sum(toolbar => toolbar.Strip.PreferredSize.Height);
                if (area.Dock == DockStyle.Top || area.Dock == DockStyle.Bottom)
                {
                    area.Height = size;
                }
            }
        }

        private void Build()
        {
            UltraToolbarsDockArea top = DockAreas.FirstOrDefault(area => area.Dock == DockStyle.Top);
            if (top == null && DockWithinContainer != null && Toolbars.Count > 0)
            {
                top = new UltraToolbarsDockArea { DockedPosition = DockedPosition.Top, ToolbarsManager = this };
                DockWithinContainer.Controls.Add(top);
            }

            // Docked strips stack from the last added, so the lowest row is added first.
            foreach (UltraToolbar toolbar in Toolbars.OrderByDescending(toolbar => toolbar.DockedRow))
            {
                ToolStrip strip = toolbar.IsMainMenuBar ? new MenuStrip() : new ToolStrip();
                strip.Dock = DockStyle.Top;
                strip.GripStyle = ToolStripGripStyle.Hidden;
                strip.Text = toolbar.Text;
                strip.Visible = toolbar.Visible;
                AddItems(strip.Items, toolbar.Tools, toolbar.IsMainMenuBar);
                toolbar.Strip = strip;
                if (top != null)
                {
                    top.Controls.Add(strip);
                }

                Form form = DockWithinContainer as Form;
                if (toolbar.IsMainMenuBar && form != null)
                {
                    form.MainMenuStrip = (MenuStrip)strip;
                }
            }

            ArrangeDockAreas();
            foreach (KeyValuePair<Control, string> contextMenu in m_contextMenus)
            {
                BuildContextMenu(contextMenu.Key, contextMenu.Value);
            }
        }

        private void BuildContextMenu(Control control, string popupMenuKey)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            AddItems(menu.Items, ((PopupMenuTool)Tools[popupMenuKey]).Tools, true);
            control.ContextMenuStrip = menu;
        }

        /// <summary>
        /// Adds an item for every instance tool, with a separator before each group.
        /// </summary>
        private void AddItems(ToolStripItemCollection items, ToolsCollection tools, bool inMenu)
        {
            foreach (ToolBase tool in tools)
            {
                ToolBase root = Tools[tool.Key];
                tool.AttachTo(root);
                if (tool.InstanceProps.IsFirstInGroup && items.Count > 0)
                {
                    items.Add(new ToolStripSeparator());
                }

                ToolStripItem item;
                PopupMenuTool popup = root as PopupMenuTool;
                if (popup != null)
                {
                    ToolStripDropDownItem dropDown = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
                    AddItems(dropDown.DropDownItems, popup.Tools, true);
                    item = dropDown;
                }
                else
                {
                    item = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
                    item.Click += (sender, e) => OnToolClick(tool);
                }

                item.Name = tool.Key;
                tool.SharedProps.Add(item);
                items.Add(item);
            }
        }

        private void OnToolClick(ToolBase tool)
        {
            StateButtonTool stateButton = tool as StateButtonTool;
            if (stateButton != null)
            {
                stateButton.Checked = !stateButton.Checked;
            }

            ToolClick?.Invoke(this, new ToolClickEventArgs(tool));
        }
    }

    /// <summary>
    /// The toolbars of a manager.
    /// </summary>
    public class ToolbarsCollection : Collection<UltraToolbar>
    {
        private readonly UltraToolbarsManager m_manager;

        internal ToolbarsCollection(UltraToolbarsManager manager)
        {
            m_manager = manager;
        }

        public void AddRange(UltraToolbar[] toolbars)
        {
            foreach (UltraToolbar toolbar in toolbars)
            {
                Add(toolbar);
            }
        }

        protected override void InsertItem(int index, UltraToolbar item)
        {
            item.Manager = m_manager;
            base.InsertItem(index, item);
        }
    }

    /// <summary>
    /// A toolbar, or the form's menu bar when IsMainMenuBar.
    /// </summary>
    public class UltraToolbar
    {
        private bool m_visible = true;

        public UltraToolbar(string key)
        {
            Key = key;
            Tools = new ToolsCollection(() => Manager);
        }

        public string Key { get; }
        public int DockedColumn { get; set; }

        /// <summary>
        /// The row in the dock area, from the top.
        /// </summary>
        public int DockedRow { get; set; }

        public Point FloatingLocation { get; set; }
        public Size FloatingSize { get; set; }
        public bool IsMainMenuBar { get; set; }
        public ToolbarSettings Settings { get; } = new ToolbarSettings();
        public string Text { get; set; }

        /// <summary>
        /// The tools shown on the toolbar.
        /// </summary>
        public ToolsCollection Tools { get; }

        /// <summary>
        /// The tools as the designer adds them (the same collection as Tools).
        /// </summary>
        public ToolsCollection NonInheritedTools
        {
            get { return Tools; }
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
                if (Strip != null)
                {
                    Strip.Visible = value;
                    Manager.ArrangeDockAreas();
                }
            }
        }

        internal UltraToolbarsManager Manager { get; set; }

        internal ToolStrip Strip { get; set; }
    }

    /// <summary>
    /// Customisation settings of a toolbar (accepted and ignored).
    /// </summary>
    public class ToolbarSettings
    {
        public DefaultableBoolean AllowCustomize { get; set; }
        public DefaultableBoolean AllowDockBottom { get; set; }
        public DefaultableBoolean AllowDockLeft { get; set; }
        public DefaultableBoolean AllowDockRight { get; set; }
        public DefaultableBoolean AllowFloating { get; set; }
        public DefaultableBoolean AllowHiding { get; set; }
        public DefaultableBoolean FillEntireRow { get; set; }
        public GrabHandleStyle GrabHandleStyle { get; set; }
        public ToolDisplayStyle ToolDisplayStyle { get; set; }
    }

    /// <summary>
    /// The strip along one edge of the form that holds toolbars.
    /// </summary>
    public class UltraToolbarsDockArea : Control
    {
        private UltraToolbarsManager m_manager;

        public DockedPosition DockedPosition
        {
            get { return (DockedPosition)(Dock - DockStyle.Top); }
            set { Dock = DockStyle.Top + (int)value; }
        }

        public UltraToolbarsManager ToolbarsManager
        {
            get
            {
                return m_manager;
            }

            set
            {
                m_manager = value;
                m_manager.DockAreas.Add(this);
            }
        }
    }

    /// <summary>
    /// Toolbar look (ignored).
    /// </summary>
    public enum ToolbarStyle
    {
        Office2010,
        Office2013
    }

    /// <summary>
    /// The edge of the form a dock area lines.
    /// </summary>
    public enum DockedPosition
    {
        Top,
        Bottom,
        Left,
        Right
    }

    /// <summary>
    /// Toolbar grab handle (ignored: none).
    /// </summary>
    public enum GrabHandleStyle
    {
        None
    }

    /// <summary>
    /// Image and text display of tools (ignored: both are shown).
    /// </summary>
    public enum ToolDisplayStyle
    {
        ImageAndText,
        TextOnlyAlways
    }
}
