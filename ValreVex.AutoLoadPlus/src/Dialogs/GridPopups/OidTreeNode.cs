/*
 * A tree node that carries an OID string and an optional MIB object, alongside the key and display
 * text it passes to the base tree node.
 */
using Infragistics.Win.UltraWinTree;

namespace ValreVex.AutoLoadPlus.Dialogs.GridPopups
{
    internal class OidTreeNode : UltraTreeNode
    {
        public string Oid { get; set; }

        public object MibObject { get; set; }

        public OidTreeNode(string key, string text, string oid, string oidName, object mibObject)
            : base(key, text)
        {
            this.Oid = oid;
            this.MibObject = mibObject;
        }

        /// <summary>
        /// Uses the OID as the node key and leaves MibObject null.
        /// </summary>
        public OidTreeNode(string text, string oid)
            : this(oid, text, oid, text, null)
        {
        }
    }
}
