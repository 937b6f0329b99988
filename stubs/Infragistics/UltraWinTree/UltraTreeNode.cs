// Stand-in for the Infragistics UltraTreeNode, built on TreeNode (key = Name).
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
    /// <summary>
    /// A tree node with a key, unique among its siblings.
    /// </summary>
    public class UltraTreeNode : TreeNode
    {
        public UltraTreeNode(string key, string text)
            : base(text)
        {
            Name = key;
        }
    }
}
