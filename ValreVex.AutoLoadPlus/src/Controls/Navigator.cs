using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using ValreVex.AutoLoadPlus.Properties;
using ValreVex.RemoteControls.ArcPlus;
using ValreVex.RemoteControls.ArcPlus.Protocol.Packets;
using ValreVex.RemoteControls.ObjectModel;

namespace ValreVex.AutoLoadPlus.Controls
{
    /// <summary>
    /// The site tree: categories, and under them the sites (ArC Plus units and their ArC-16 sub-units), with a
    /// status bar that describes the selected site.
    /// </summary>
    public class Navigator : UserControl
    {
        private TreeView tvwSites;
        private StatusStrip ssStatus;
        private ToolStripStatusLabel lblStatus;

        /// <summary>
        /// The category each site ("host:port") was last put in (null: the top of the tree).
        /// </summary>
        private readonly Dictionary<string, TreeNode> m_siteCategories = new Dictionary<string, TreeNode>();

        /// <summary>
        /// Raised when the selected node changes.
        /// </summary>
        public event EventHandler SelectionChanged;

        /// <summary>
        /// Creates a navigator holding the categories of the user's settings.
        /// </summary>
        public Navigator()
        {
            InitializeComponent();
            LoadCategories(tvwSites.Nodes, XElement.Parse(Settings.Default.SiteCategories));
        }

        #region Selection

        private TreeNode SelectedNode
        {
            get { return tvwSites.SelectedNode; }
        }

        /// <summary>
        /// The firmware version of the ArC Plus of the selected site; with no site selected, the first ArC Plus
        /// version (5.0), which no ArC-1000 tool and no newer tool applies to.
        /// </summary>
        public Version SelectedArcPlusVersion
        {
            get
            {
                ArcUnit unit = GetSelectedUnit();
                return unit == null ? new Version(5, 0, 0, 0) : unit.MySite.ArcPlus.FirmwareVersion;
            }
        }

        /// <summary>
        /// Whether a site (connected or not) is selected.
        /// </summary>
        public bool AnySiteSelected
        {
            get { return GetSelectedUnit() != null; }
        }

        /// <summary>
        /// Whether a category is selected.
        /// </summary>
        public bool AnyCategorySelected
        {
            get { return SelectedNode != null && SelectedNode.Tag == null; }
        }

        /// <summary>
        /// Whether any node is selected.
        /// </summary>
        public bool NodeSelected
        {
            get { return SelectedNode != null; }
        }

        /// <summary>
        /// Whether the selected node has child nodes.
        /// </summary>
        public bool SelectedNodeHasChildren
        {
            get { return SelectedNode != null && SelectedNode.Nodes.Count > 0; }
        }

        /// <summary>
        /// Whether the tree has no nodes.
        /// </summary>
        public bool IsEmpty
        {
            get { return tvwSites.Nodes.Count == 0; }
        }

        /// <summary>
        /// Whether the selected site has the ESI (speech) option.
        /// </summary>
        public bool SelectedNodeHasEsi
        {
            get
            {
                ArcPlusUnit unit = GetSelectedUnit() as ArcPlusUnit;
                return unit != null && unit.MySite.SiteConnectionState == SiteConnectionState.Connected && unit.EsiInstalled;
            }
        }

        /// <summary>
        /// What the selected node is.
        /// </summary>
        public NavigatorSelectionType SelectedNodeType
        {
            get
            {
                if (SelectedNode == null)
                {
                    return NavigatorSelectionType.None;
                }

                ArcUnit unit = GetSelectedUnit();
                if (unit == null)
                {
                    return NavigatorSelectionType.Category;
                }

                bool connected = unit.MySite.SiteConnectionState == SiteConnectionState.Connected;
                if (unit.SiteLetter == ArcUnitNumber.None)
                {
                    return connected ? NavigatorSelectionType.ConnectedArcPlus : NavigatorSelectionType.DisconnectedArcPlus;
                }

                return connected ? NavigatorSelectionType.ConnectedArc16 : NavigatorSelectionType.DisconnectedArc16;
            }
        }

        /// <summary>
        /// The unit of the selected site, or null.
        /// </summary>
        public ArcUnit GetSelectedUnit()
        {
            return SelectedNode == null ? null : SelectedNode.Tag as ArcUnit;
        }

        #endregion

        #region Tree editing

        /// <summary>
        /// Expands every node.
        /// </summary>
        public void ExpandAll()
        {
            tvwSites.ExpandAll();
        }

        /// <summary>
        /// Collapses every node.
        /// </summary>
        public void CollapseAll()
        {
            tvwSites.CollapseAll();
        }

        /// <summary>
        /// Adds a category at the top of the tree and starts renaming it.
        /// </summary>
        public void AddNewBaseCategory()
        {
            AddCategory(tvwSites.Nodes);
        }

        /// <summary>
        /// Adds a category under the selected category and starts renaming it.
        /// </summary>
        public void AddNewCategory()
        {
            AddCategory(SelectedNode.Nodes);
        }

        private void AddCategory(TreeNodeCollection parent)
        {
            TreeNode node = parent.Add("New Category");
            tvwSites.SelectedNode = node;
            node.BeginEdit();
        }

        /// <summary>
        /// Removes the selected category; only an empty one.
        /// </summary>
        public void RemoveSelectedCategory()
        {
            if (AnyCategorySelected && !SelectedNodeHasChildren)
            {
                SelectedNode.Remove();
                OnSelectionChanged();
            }
        }

        /// <summary>
        /// Starts renaming the selected node in place.
        /// </summary>
        public void RenameSelectedNode()
        {
            SelectedNode.BeginEdit();
        }

        /// <summary>
        /// Adds a node for a unit under the category its site was last in, else under the selected category (or
        /// the selected site's category), and selects it. An ArC-16 sub-unit goes under its ArC Plus.
        /// </summary>
        public void AddUnit(ArcUnit unit)
        {
            TreeNodeCollection parent = tvwSites.Nodes;
            string site = unit.MySite.Connection.Host + ":" + unit.MySite.Connection.Port;
            TreeNode category;
            if (unit.SiteLetter != ArcUnitNumber.None && FindNode(unit.MySite.ArcPlus) != null)
            {
                parent = FindNode(unit.MySite.ArcPlus).Nodes;
            }
            else if (m_siteCategories.TryGetValue(site, out category) && category?.TreeView != null)
            {
                parent = category.Nodes;
            }
            else if (AnyCategorySelected)
            {
                parent = SelectedNode.Nodes;
            }
            else if (SelectedNode != null && SelectedNode.Parent != null && SelectedNode.Parent.Tag == null)
            {
                parent = SelectedNode.Parent.Nodes;
            }

            TreeNode node = parent.Add(unit.ToString());
            node.Tag = unit;
            if (unit is ArcPlusUnit)
            {
                m_siteCategories[site] = node.Parent;
            }

            tvwSites.SelectedNode = node;
            UpdateNode(node);
        }

        /// <summary>
        /// Removes the nodes of units that are no longer in the network, adds those of ArC-16 sub-units new to a site
        /// in the tree, and shows every site's state again.
        /// </summary>
        public void Synchronize(IEnumerable<ArcUnit> units)
        {
            List<ArcUnit> present = units.ToList();
            foreach (TreeNode node in AllNodes(tvwSites.Nodes).Where(n => n.Tag is ArcUnit && !present.Contains((ArcUnit)n.Tag)).ToList())
            {
                node.Remove();
            }

            foreach (ArcUnit unit in present.Where(u => FindNode(u) == null && FindNode(u.MySite.ArcPlus) != null))
            {
                AddUnit(unit);
            }

            UpdateNodes();
        }

        /// <summary>
        /// Marks the selected site as having changes that are not saved.
        /// </summary>
        public void SetChangesPendingOnSelectedNode(bool pending)
        {
            if (SelectedNode != null)
            {
                SelectedNode.NodeFont = pending ? new Font(tvwSites.Font, FontStyle.Bold) : null;
                SelectedNode.Text = SelectedNode.Text;
            }
        }

        /// <summary>
        /// Shows every site's name, connection state and pending changes again.
        /// </summary>
        public void UpdateNodes()
        {
            foreach (TreeNode node in AllNodes(tvwSites.Nodes).Where(n => n.Tag is ArcUnit))
            {
                UpdateNode(node);
            }

            UpdateStatusBar();
        }

        private void UpdateNode(TreeNode node)
        {
            ArcUnit unit = (ArcUnit)node.Tag;
            bool connected = unit.MySite.SiteConnectionState == SiteConnectionState.Connected;
            node.Text = unit.ToString() + (connected ? string.Empty : " (disconnected)");
            node.ForeColor = connected ? SystemColors.WindowText : SystemColors.GrayText;
            node.NodeFont = unit.ArcData.Dirty ? new Font(tvwSites.Font, FontStyle.Bold) : null;
        }

        /// <summary>
        /// Describes the selected site in the status bar.
        /// </summary>
        public void UpdateStatusBar()
        {
            ArcUnit unit = GetSelectedUnit();
            if (unit == null)
            {
                lblStatus.Text = string.Empty;
                return;
            }

            ArcPlusUnit arcPlus = unit.MySite.ArcPlus;
            lblStatus.Text = string.Format("{0}   Serial number {1}   Firmware {2}   {3}",
                unit, arcPlus.SerialNumberDigits, arcPlus.FirmwareVersion, unit.MySite.SiteConnectionState);
        }

        /// <summary>
        /// Keeps the categories, with the sites last put in each, in the user's settings.
        /// </summary>
        public void SaveCategories()
        {
            Settings.Default.SiteCategories = new XElement("Categories", SaveCategories(tvwSites.Nodes)).ToString();
        }

        private IEnumerable<XElement> SaveCategories(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().Where(n => n.Tag == null).Select(n => new XElement("Category", new XAttribute("Name", n.Text),
                m_siteCategories.Where(p => p.Value == n).Select(p => new XElement("Site", p.Key)), SaveCategories(n.Nodes)));
        }

        private void LoadCategories(TreeNodeCollection nodes, XElement parent)
        {
            foreach (XElement category in parent.Elements("Category"))
            {
                TreeNode node = nodes.Add((string)category.Attribute("Name"));
                foreach (XElement site in category.Elements("Site"))
                {
                    m_siteCategories[site.Value] = node;
                }

                LoadCategories(node.Nodes, category);
            }
        }

        private TreeNode FindNode(ArcUnit unit)
        {
            return AllNodes(tvwSites.Nodes).FirstOrDefault(n => n.Tag == unit);
        }

        private static IEnumerable<TreeNode> AllNodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode child in AllNodes(node.Nodes))
                {
                    yield return child;
                }
            }
        }

        #endregion

        #region Event Handlers

        private void tvwSites_AfterSelect(object sender, TreeViewEventArgs e)
        {
            OnSelectionChanged();
        }

        private void tvwSites_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // A site's name is the unit's name, so renaming a site renames the unit.
            ArcUnit unit = e.Node.Tag as ArcUnit;
            if (e.Label != null && unit != null)
            {
                e.CancelEdit = true;
                unit.UnitName = e.Label;
                UpdateNode(e.Node);
                OnSelectionChanged();
            }
        }

        private void OnSelectionChanged()
        {
            UpdateStatusBar();
            if (SelectionChanged != null)
            {
                SelectionChanged(this, EventArgs.Empty);
            }
        }

        #endregion

        private void InitializeComponent()
        {
            this.tvwSites = new TreeView();
            this.ssStatus = new StatusStrip();
            this.lblStatus = new ToolStripStatusLabel();
            this.ssStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvwSites
            // 
            this.tvwSites.Dock = DockStyle.Fill;
            this.tvwSites.HideSelection = false;
            this.tvwSites.LabelEdit = true;
            this.tvwSites.Name = "tvwSites";
            this.tvwSites.AfterSelect += new TreeViewEventHandler(this.tvwSites_AfterSelect);
            this.tvwSites.AfterLabelEdit += new NodeLabelEditEventHandler(this.tvwSites_AfterLabelEdit);
            // 
            // ssStatus
            // 
            this.ssStatus.Items.Add(this.lblStatus);
            this.ssStatus.Name = "ssStatus";
            this.ssStatus.SizingGrip = false;
            // 
            // lblStatus
            // 
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Spring = true;
            this.lblStatus.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Navigator
            // 
            this.Controls.Add(this.tvwSites);
            this.Controls.Add(this.ssStatus);
            this.Name = "Navigator";
            this.Size = new Size(250, 400);
            this.ssStatus.ResumeLayout(false);
            this.ssStatus.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
