/*
 * A DataGridView that paints each cell's background itself as a vertical gradient. The colors
 * depend on the cell: column header, selected cell, every SecondaryLength-th row, or an ordinary
 * row. The color properties only store their value and call Invalidate; OnCellPainting reads them
 * on every paint. Headers are drawn entirely by hand. Data cells let the grid paint everything
 * except the background layers on top of the gradient. The other properties only hold their
 * values.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace JMControls
{
    /// <summary>
    /// 表格：自己画列头和单元格的渐变底色（设计器把单元格底色设为透明），Zxmlname 为列布局文件名（gy 读写）
    /// </summary>
    public class JMDataGridView : DataGridView
    {
        private Color _columnHeaderColorBegin = Color.White;
        private Color _columnHeaderColorEnd = Color.FromArgb(51, 161, 224);
        private Color _primaryRowcolorBegin = Color.White;
        private Color _primaryRowcolorEnd = Color.FromArgb(255, 249, 232);
        private Color _secondaryRowColorBegin = Color.White;
        private Color _secondaryRowColorEnd = Color.White;
        private int _secondaryLength = 2;
        private Color _selectedRowColor1 = Color.White;
        private Color _selectedRowColor2 = Color.FromArgb(171, 217, 254);
        private int[] _sxColumnsIndex = null;
        private int[] _sxColumnsIndexLen = null;
        private string _zxmlname = null;
        private bool _zShowCaiDan = true;

        #region 属性
        /// <summary>列头渐变起始色</summary>
        public Color ColumnHeaderColorBegin
        {
            get { return _columnHeaderColorBegin; }
            set { _columnHeaderColorBegin = value; Invalidate(); }
        }

        /// <summary>列头渐变结束色</summary>
        public Color ColumnHeaderColorEnd
        {
            get { return _columnHeaderColorEnd; }
            set { _columnHeaderColorEnd = value; Invalidate(); }
        }

        /// <summary>普通行渐变起始色</summary>
        public Color PrimaryRowcolorBegin
        {
            get { return _primaryRowcolorBegin; }
            set { _primaryRowcolorBegin = value; Invalidate(); }
        }

        /// <summary>普通行渐变结束色</summary>
        public Color PrimaryRowcolorEnd
        {
            get { return _primaryRowcolorEnd; }
            set { _primaryRowcolorEnd = value; Invalidate(); }
        }

        /// <summary>间隔行渐变起始色</summary>
        public Color SecondaryRowColorBegin
        {
            get { return _secondaryRowColorBegin; }
            set { _secondaryRowColorBegin = value; Invalidate(); }
        }

        /// <summary>间隔行渐变结束色</summary>
        public Color SecondaryRowColorEnd
        {
            get { return _secondaryRowColorEnd; }
            set { _secondaryRowColorEnd = value; Invalidate(); }
        }

        /// <summary>每几行出现一次间隔行</summary>
        public int SecondaryLength
        {
            get { return _secondaryLength; }
            set { _secondaryLength = value; Invalidate(); }
        }

        /// <summary>选中行渐变起始色</summary>
        public Color SelectedRowColor1
        {
            get { return _selectedRowColor1; }
            set { _selectedRowColor1 = value; Invalidate(); }
        }

        /// <summary>选中行渐变结束色</summary>
        public Color SelectedRowColor2
        {
            get { return _selectedRowColor2; }
            set { _selectedRowColor2 = value; Invalidate(); }
        }

        /// <summary>筛选列序号（设计器只赋 null）</summary>
        public int[] SxColumnsIndex
        {
            get { return _sxColumnsIndex; }
            set { _sxColumnsIndex = value; }
        }

        /// <summary>筛选列长度（设计器只赋 null）</summary>
        public int[] SxColumnsIndexLen
        {
            get { return _sxColumnsIndexLen; }
            set { _sxColumnsIndexLen = value; }
        }

        /// <summary>列布局文件名（StartupPath 下），为 null 时不保存布局</summary>
        public string Zxmlname
        {
            get { return _zxmlname; }
            set { _zxmlname = value; }
        }

        /// <summary>是否显示自带菜单</summary>
        public bool ZShowCaiDan
        {
            get { return _zShowCaiDan; }
            set { _zShowCaiDan = value; }
        }
        #endregion

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            Rectangle r = e.CellBounds;
            // Skips cells another handler has already painted and row-header cells, where
            // ColumnIndex is -1, including the top-left corner. It also skips zero-sized cells,
            // because a gradient brush needs a non-empty rectangle.
            if (e.Handled || e.ColumnIndex < 0 || r.Width <= 0 || r.Height <= 0)
                return;
            Color c1, c2;
            if (e.RowIndex == -1)
            {
                c1 = _columnHeaderColorBegin; c2 = _columnHeaderColorEnd;
            }
            else if ((e.State & DataGridViewElementStates.Selected) != 0)
            {
                // Selection is tested before the alternating rule, so a selected cell in a
                // secondary row uses the selected colors.
                c1 = _selectedRowColor1; c2 = _selectedRowColor2;
            }
            else if (_secondaryLength > 1 && e.RowIndex % _secondaryLength == _secondaryLength - 1)
            {
                // With SecondaryLength 2, rows 1, 3, 5 get these colors; with 3, rows 2, 5, 8. A
                // value of 1 or less turns alternation off.
                c1 = _secondaryRowColorBegin; c2 = _secondaryRowColorEnd;
            }
            else
            {
                c1 = _primaryRowcolorBegin; c2 = _primaryRowcolorEnd;
            }
            // 底色自己画渐变（设计器把单元格底色设为透明），其余部分照常
            using (LinearGradientBrush b = new LinearGradientBrush(r, c1, c2, LinearGradientMode.Vertical))
                e.Graphics.FillRectangle(b, r);
            // Headers get a border in the end color, inset by one pixel so the right and bottom
            // edges stay inside the cell, and centered text that wraps. Data cells call e.Paint
            // with both background parts removed, so the gradient stays visible under text,
            // borders and focus.
            if (e.RowIndex == -1)
            {
                using (Pen p = new Pen(_columnHeaderColorEnd))
                    e.Graphics.DrawRectangle(p, r.X, r.Y, r.Width - 1, r.Height - 1);
                if (e.Value != null)
                    TextRenderer.DrawText(e.Graphics, e.Value.ToString(), e.CellStyle.Font ?? this.Font, r, e.CellStyle.ForeColor,
                        TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
            }
            else
                e.Paint(e.ClipBounds, DataGridViewPaintParts.All & ~(DataGridViewPaintParts.Background | DataGridViewPaintParts.SelectionBackground));
            // Marks the cell as done so the grid does not run its default painting over the
            // gradient.
            e.Handled = true;
        }
    }
}
