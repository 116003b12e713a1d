/*
 * Builds a lookup of XML nodes keyed by their id attribute, where each node becomes a dictionary
 * of its attributes.
 */
using System.Collections.Generic;

namespace MellaZo
{
    public static partial class XmlLoad
    {
        /// <summary>
        /// 将所有节点转换为字典，以节点的 id 为键
        /// </summary>
        public static Dictionary<string, Dictionary<string, string>> GetXmlElementDictionary(System.Xml.XmlNodeList nodes)
        {
            Dictionary<string, Dictionary<string, string>> dic = new Dictionary<string, Dictionary<string, string>>();
            foreach (System.Xml.XmlNode node in nodes)
            {
                Dictionary<string, string> row = GetXmlAttributesDictioary(node.Attributes);
                // When two nodes share an id, the later one replaces the earlier; a node with no
                // id attribute throws KeyNotFoundException.
                dic[row["id"]] = row;
            }
            return dic;
        }
    }
}
