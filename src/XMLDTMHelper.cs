using System.Collections.Generic;
using System.Xml;

namespace HART264
{
    /// <summary>Small XML helpers used to read the diagnosis configuration.</summary>
    public static class XMLDTMHelper
    {
        /// <summary>Returns the first child element of node with the given name, or null.</summary>
        public static XmlNode GetSpecificNode(XmlNode node, string name)
        {
            if (node == null)
            {
                return null;
            }
            return node[name];
        }

        /// <summary>Returns the nodes of the list with the given name, or null when there are none.</summary>
        public static XmlNode[] GetChildNodes(XmlNodeList nodes, string name)
        {
            List<XmlNode> result = new List<XmlNode>();
            foreach (XmlNode node in nodes)
            {
                if (node.Name == name)
                {
                    result.Add(node);
                }
            }
            return result.Count == 0 ? null : result.ToArray();
        }

        /// <summary>Returns the trimmed text of the node, or an empty string for no node.</summary>
        public static string GetNodeValue(XmlNode node)
        {
            if (node == null)
            {
                return string.Empty;
            }
            return node.InnerText.Trim();
        }
    }
}
