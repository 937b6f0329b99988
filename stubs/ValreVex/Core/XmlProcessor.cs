// Stand-in for ValreVex.Core.XmlProcessor (typed reads of XML child elements).
using System.Xml.XPath;

namespace ValreVex.Core
{
    /// <summary>
    /// Typed reads of XML child elements.
    /// </summary>
    public static class XmlProcessor
    {
        /// <summary>
        /// The text of node's child element childName converted to T (XML Schema rules, e.g.
        /// "true"/"1"), or defaultValue when the node is null, the child is missing or its text
        /// does not convert.
        /// </summary>
        public static T ReadValue<T>(IXPathNavigable node, string childName, T defaultValue)
        {
            XPathNavigator child = node?.CreateNavigator().SelectSingleNode(childName);
            if (child == null)
            {
                return defaultValue;
            }

            try
            {
                return (T)child.ValueAs(typeof(T));
            }
            catch (System.FormatException)
            {
                return defaultValue;
            }
        }
    }
}
