/*
 * Keeps DataGridView column order and widths per grid in an XML file. LoadJDGV applies the saved
 * layout from path plus the grid's Zxmlname, then hooks the grid's display-index and width events
 * so that later changes rewrite the whole file. YingYong skips unknown columns and bad or repeated
 * indices. BaoCun writes every column and ignores file-system failures. Grids with no Zxmlname are
 * left as designed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using JMControls;

namespace gy
{
    /// <summary>
    /// 表格列布局（列顺序、列宽）：保存在程序目录下的 Zxmlname 文件中，
    /// &lt;Columns&gt;&lt;Column Name="Column2" DisplayIndex="0" Width="100" /&gt;&lt;/Columns&gt;
    /// </summary>
    public static class LoadJMDataGridView
    {
        /// <summary>
        /// 应用保存的列布局（没有文件时保持设计时的样子），之后用户调整列顺序或列宽时保存
        /// </summary>
        public static void LoadJDGV(JMDataGridView dgv, string path)
        {
            if (string.IsNullOrEmpty(dgv.Zxmlname))
            {
                return;
            }
            string file = Path.Combine(path, dgv.Zxmlname);
            // The layout is applied before the handlers are attached, so loading does not itself
            // trigger a save.
            YingYong(dgv, file);
            DataGridViewColumnEventHandler baoCun = delegate (object sender, DataGridViewColumnEventArgs e)
            {
                // 只保存显示出来以后的调整（用户拖动）
                if (dgv.IsHandleCreated)
                {
                    BaoCun(dgv, file);
                }
            };
            // Both events share one handler, and each call rewrites the full file from the grid's
            // current state.
            dgv.ColumnDisplayIndexChanged += baoCun;
            dgv.ColumnWidthChanged += baoCun;
        }

        private static void YingYong(DataGridView dgv, string file)
        {
            if (!File.Exists(file))
            {
                return;
            }
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(file);
            }
            catch (XmlException)
            {
                // Malformed XML leaves the design-time layout in place; the file is overwritten on
                // the next change.
                return;
            }
            SortedList<int, DataGridViewColumn> shunXu = new SortedList<int, DataGridViewColumn>();
            foreach (XmlNode xn in doc.SelectNodes("/Columns/Column"))
            {
                XmlElement xe = (XmlElement)xn;
                string name = xe.GetAttribute("Name");
                if (!dgv.Columns.Contains(name))
                {
                    continue;
                }
                DataGridViewColumn c = dgv.Columns[name];
                int i;
                // A width is applied only when it parses as a positive integer; an empty or zero
                // value keeps the current width.
                if (int.TryParse(xe.GetAttribute("Width"), out i) && i > 0)
                {
                    c.Width = i;
                }
                // When two columns claim the same index, the first one read keeps it and the later
                // one keeps its current position.
                if (int.TryParse(xe.GetAttribute("DisplayIndex"), out i) && i >= 0 && i < dgv.Columns.Count && !shunXu.ContainsKey(i))
                {
                    shunXu.Add(i, c);
                }
            }
            // 从小到大设置，已设好的不会再被挤开
            foreach (KeyValuePair<int, DataGridViewColumn> kv in shunXu)
            {
                // E.g. saved entries Column2 at 0 and Column1 at 2 set Column2 to 0 first and then
                // Column1 to 2.
                kv.Value.DisplayIndex = kv.Key;
            }
        }

        private static void BaoCun(DataGridView dgv, string file)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("Columns");
            doc.AppendChild(root);
            foreach (DataGridViewColumn c in dgv.Columns)
            {
                XmlElement xe = doc.CreateElement("Column");
                xe.SetAttribute("Name", c.Name);
                xe.SetAttribute("DisplayIndex", c.DisplayIndex.ToString());
                xe.SetAttribute("Width", c.Width.ToString());
                root.AppendChild(xe);
            }
            try
            {
                // IO and access failures are swallowed, so an unwritable file simply leaves the
                // layout unsaved.
                doc.Save(file);
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
    }
}
