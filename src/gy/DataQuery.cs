/*
 * Keeps string property values per control in one XML file. UpdateDataQ loads the file, finds or
 * creates the Item for an owner/key pair, sets its Value and saves. GetDataQ loads the file once
 * and pushes saved values back through the properties marked with QueryDTAttribute. Both go
 * through LoadDoc, which always returns a document with a root, and FindItem, which matches on
 * Owner and Key.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace gy
{
    /// <summary>
    /// 保存和恢复控件的 [QueryDT] 属性（按控件 Name），文件为程序目录下的 DataQuery.xml：
    /// &lt;DataQuery&gt;&lt;Item Owner="QuKuanLV" Key="RiQi" Value="本月" /&gt;&lt;/DataQuery&gt;
    /// </summary>
    public static class DataQuery
    {
        private const string WenJian = "DataQuery.xml";

        /// <summary>
        /// 把保存的值赋给 owner 上标有 [QueryDT] 的属性（经属性的 set）；没有保存的保持不变
        /// </summary>
        public static void GetDataQ(Control owner, string path)
        {
            // 先整个读入再赋值：属性的 set 会再调用 UpdateDataQ 写同一文件
            XmlDocument doc = LoadDoc(path);
            // NonPublic is included, so private and protected marked properties are restored too.
            foreach (PropertyInfo pi in owner.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                QueryDTAttribute qa = (QueryDTAttribute)Attribute.GetCustomAttribute(pi, typeof(QueryDTAttribute));
                // Only writable string properties take part; other properties carrying the
                // attribute are skipped without error.
                if (qa == null || !pi.CanWrite || pi.PropertyType != typeof(string))
                {
                    continue;
                }
                // Entries are keyed by the control's Name, so two controls sharing a Name read and
                // write the same items.
                XmlElement xe = FindItem(doc, owner.Name, qa.Key);
                if (xe != null)
                {
                    pi.SetValue(owner, xe.GetAttribute("Value"), null);
                }
            }
        }

        /// <summary>
        /// 保存一个值
        /// </summary>
        public static void UpdateDataQ(string owner, string key, string value, string path)
        {
            XmlDocument doc = LoadDoc(path);
            XmlElement xe = FindItem(doc, owner, key);
            if (xe == null)
            {
                xe = doc.CreateElement("Item");
                xe.SetAttribute("Owner", owner);
                xe.SetAttribute("Key", key);
                doc.DocumentElement.AppendChild(xe);
            }
            // A null value is stored as an empty string, which GetDataQ later restores as empty,
            // not null.
            xe.SetAttribute("Value", value ?? "");
            try
            {
                // path is a directory. A failed save is swallowed, so the new value is lost and
                // the caller cannot tell.
                doc.Save(Path.Combine(path, WenJian));
            }
            catch (IOException)
            {
                //保存失败只影响下次启动时的默认选择
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        private static XmlDocument LoadDoc(string path)
        {
            XmlDocument doc = new XmlDocument();
            string file = Path.Combine(path, WenJian);
            try
            {
                if (File.Exists(file))
                {
                    doc.Load(file);
                }
            }
            catch (XmlException)
            {
                // A malformed file is treated as empty. The next UpdateDataQ then saves a document
                // holding only its own item, replacing the old content.
                doc = new XmlDocument();
            }
            if (doc.DocumentElement == null)
            {
                // Guarantees a root, so FindItem and AppendChild never meet a null
                // DocumentElement.
                doc.AppendChild(doc.CreateElement("DataQuery"));
            }
            return doc;
        }

        private static XmlElement FindItem(XmlDocument doc, string owner, string key)
        {
            // Returns the first match; any later duplicates are ignored.
            foreach (XmlNode xn in doc.DocumentElement.ChildNodes)
            {
                XmlElement xe = xn as XmlElement;
                if (xe != null && xe.Name == "Item" && xe.GetAttribute("Owner") == owner && xe.GetAttribute("Key") == key)
                {
                    return xe;
                }
            }
            return null;
        }
    }
}
