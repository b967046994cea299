/*
 * Reads and updates single values in XML files addressed by an XPath expression. Both public
 * methods go through LoadDoc and GetNode, which turn a missing file, malformed XML or an invalid
 * expression into null. Callers therefore get an empty string or a silent no-op rather than an
 * exception.
 */
using System.IO;
using System.Xml;

namespace gy
{
    /// <summary>
    /// 读写自定义账户的 XML 配置（FrmZDYAccount）
    /// </summary>
    public static class XmlHelper
    {
        /// <summary>
        /// 读取节点属性值；attr 为 "" 时读节点文本。文件或节点不存在返回 ""
        /// </summary>
        public static string Read(string path, string node, string attr)
        {
            XmlNode xn = GetNode(LoadDoc(path), node);
            if (xn == null)
            {
                return "";
            }
            // An empty attr selects the node's text; a non-element match asked for an attribute
            // reads as empty below.
            if (attr == "")
            {
                return xn.InnerText;
            }
            XmlElement xe = xn as XmlElement;
            return xe == null ? "" : xe.GetAttribute(attr);
        }

        /// <summary>
        /// 修改节点属性值并保存；文件或节点不存在时不做任何事
        /// </summary>
        public static void Update(string path, string node, string attr, string value)
        {
            XmlDocument doc = LoadDoc(path);
            XmlElement xe = GetNode(doc, node) as XmlElement;
            if (xe == null)
            {
                return;
            }
            // SetAttribute adds the attribute when it is absent, and the file is rewritten only
            // after a matching element was found.
            xe.SetAttribute(attr, value);
            doc.Save(path);
        }

        private static XmlDocument LoadDoc(string path)
        {
            if (!File.Exists(path))
            {
                return null;
            }
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(path);
                return doc;
            }
            catch (XmlException)
            {
                return null;
            }
        }

        private static XmlNode GetNode(XmlDocument doc, string node)
        {
            if (doc == null)
            {
                return null;
            }
            try
            {
                // Returns the first match or null; a malformed expression throws XPathException,
                // which is caught below.
                return doc.SelectSingleNode(node);
            }
            catch (System.Xml.XPath.XPathException)
            {
                return null;
            }
        }
    }
}
