/*
 * Prints the visible rows and columns of a grid through a maximized print preview, with a centred
 * title above a boxed table. HeadSet stores the grid and title and hooks BeginPrint and PrintPage.
 * BeginPrint takes a snapshot of the columns and rows to print and resets the row cursor. Each
 * PrintPage call then draws the title, the header row and as many data rows as fit, advancing that
 * shared cursor until every row is out.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace gy
{
    /// <summary>
    /// 打印表格：标题下打印可见列和可见行，经打印预览
    /// </summary>
    public class PrintView
    {
        private DataGridView _dgv;
        private string _title;
        /// <summary>
        /// Visible columns in on-screen display order; rebuilt at the start of every print job.
        /// </summary>
        private List<DataGridViewColumn> _lie;
        private List<DataGridViewRow> _hang;
        /// <summary>
        /// Position in _hang of the next row to print; kept across PrintPage calls so each page
        /// resumes where the previous one stopped.
        /// </summary>
        private int _dangQian;

        /// <summary>
        /// 设置表格与标题并打开打印预览
        /// </summary>
        public void HeadSet(DataGridView dgv, string title)
        {
            _dgv = dgv;
            _title = title;
            using (PrintDocument pd = new PrintDocument())
            using (PrintPreviewDialog ppd = new PrintPreviewDialog())
            {
                pd.DocumentName = title;
                pd.BeginPrint += new PrintEventHandler(pd_BeginPrint);
                pd.PrintPage += new PrintPageEventHandler(pd_PrintPage);
                ppd.Document = pd;
                ppd.Text = "打印预览 - " + title;
                ppd.WindowState = FormWindowState.Maximized;
                // Blocks until the preview closes, after which the document and dialog are
                // disposed.
                ppd.ShowDialog();
            }
        }

        private void pd_BeginPrint(object sender, PrintEventArgs e)
        {
            _lie = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn c in _dgv.Columns)
            {
                if (c.Visible)
                {
                    _lie.Add(c);
                }
            }
            // Sorting by DisplayIndex makes the printout follow the column order as the user
            // arranged it, not the order of the Columns collection.
            _lie.Sort(delegate (DataGridViewColumn a, DataGridViewColumn b) { return a.DisplayIndex.CompareTo(b.DisplayIndex); });
            _hang = new List<DataGridViewRow>();
            foreach (DataGridViewRow r in _dgv.Rows)
            {
                if (r.Visible && !r.IsNewRow)
                {
                    _hang.Add(r);
                }
            }
            // Resetting here matters because the preview renders once and printing from it starts
            // a new job; without it that job would begin past the last row.
            _dangQian = 0;
        }

        private void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle m = e.MarginBounds;
            float y = m.Top;
            using (Font ft = new Font("SimSun", 16, FontStyle.Bold))
            using (Font fh = new Font("SimSun", 10, FontStyle.Bold))
            using (Font fc = new Font("SimSun", 10))
            using (StringFormat sf = new StringFormat())
            {
                sf.Trimming = StringTrimming.EllipsisCharacter;
                sf.FormatFlags = StringFormatFlags.NoWrap;
                sf.LineAlignment = StringAlignment.Center;
                //标题
                SizeF st = g.MeasureString(_title, ft);
                g.DrawString(_title, ft, Brushes.Black, m.Left + (m.Width - st.Width) / 2, y);
                // The title is redrawn on every page, with 10 units of space below it.
                y += st.Height + 10;
                //列宽按表格列宽比例分配到页宽
                int zongKuan = 0;
                foreach (DataGridViewColumn c in _lie)
                {
                    zongKuan += c.Width;
                }
                float[] kuan = new float[_lie.Count];
                for (int i = 0; i < _lie.Count; i++)
                {
                    // Example: grid widths 300, 150 and 180 sum to 630; on a 945-wide margin area
                    // each is scaled by 1.5 to 450, 225 and 270. A zero total gives zero-width
                    // cells instead of a division by zero.
                    kuan[i] = zongKuan == 0 ? 0 : (float)m.Width * _lie[i].Width / zongKuan;
                }
                float gao = fc.GetHeight(g) + 8;
                //表头
                DrawHang(g, fh, sf, m.Left, y, gao, kuan, delegate (int i) { return _lie[i].HeaderText; });
                y += gao;
                //行
                while (_dangQian < _hang.Count && y + gao <= m.Bottom)
                {
                    // A row is drawn only while it fits whole above the bottom margin, and the
                    // header above is redrawn on each page.
                    DataGridViewRow r = _hang[_dangQian];
                    // Cells are looked up by the column's Index, its place in the grid's
                    // collection, because _lie is in display order; FormattedValue prints the text
                    // the grid shows.
                    DrawHang(g, fc, sf, m.Left, y, gao, kuan, delegate (int i) { return Convert.ToString(r.Cells[_lie[i].Index].FormattedValue); });
                    y += gao;
                    _dangQian++;
                }
            }
            // Another page is requested while rows remain, and the next PrintPage continues from
            // _dangQian.
            e.HasMorePages = _dangQian < _hang.Count;
        }

        /// <summary>
        /// Draws one row of boxed cells left to right, taking each cell's text from wenZi by column
        /// position, so the same routine serves header and data rows.
        /// </summary>
        private void DrawHang(Graphics g, Font f, StringFormat sf, float x, float y, float gao, float[] kuan, Func<int, string> wenZi)
        {
            for (int i = 0; i < kuan.Length; i++)
            {
                RectangleF rf = new RectangleF(x, y, kuan[i], gao);
                g.DrawRectangle(Pens.Black, rf.X, rf.Y, rf.Width, rf.Height);
                // Text is inset 2 units on each side and, through sf, kept on one line, centred
                // vertically and cut with an ellipsis when too wide.
                g.DrawString(wenZi(i), f, Brushes.Black, new RectangleF(rf.X + 2, rf.Y, rf.Width - 4, rf.Height), sf);
                x += kuan[i];
            }
        }
    }
}
