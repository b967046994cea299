/*
 * A pick-list dialog. The constructor stores the query and the name field, then fills the grid at
 * once; every edit of the filter box runs the query again. Choosing a row by OK, Enter or
 * double-click raises ClickGD with the caller's sender text, the second cell and the first cell,
 * and then closes with DialogResult.OK. The add button opens another form through RefFS and
 * refills the list afterwards.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Mono.Data.Sqlite;

namespace gy
{
    /// <summary>
    /// 提取：列出查询结果（第一列编号，第二列名称），按名称过滤，选中后通过 ClickGD 传回；
    /// “新增”经 RefFS 打开对应模块的新增窗体后重新查询
    /// </summary>
    public class FrmTQ : Form
    {
        /// <summary>
        /// The arguments are sender, name, id, which is the reverse of the grid's column order (id
        /// first, name second).
        /// </summary>
        public delegate void HandelGD(string _sender, string _name, string _id);
        /// <summary>
        /// 选中一行：(调用按钮名, 名称, 编号)
        /// </summary>
        public event HandelGD ClickGD;

        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private TextBox jm_txt_name;
        private DataGridView jm_dgv;
        private Button jm_btn_OK;
        private Button jm_btn_Add;
        private Button jm_btn_Cancel;

        private string _sql;
        private string _mingCheng;
        private string _sender;
        private string _addClass;
        private string _addDll;
        private object[] _addArgs;

        /// <param name="sql">查询，以 where 条件结尾；第一列编号，第二列名称</param>
        /// <param name="tablename">过滤框前的文字</param>
        /// <param name="xiamian">过滤所用的名称字段</param>
        /// <param name="shangmian">编号字段</param>
        /// <param name="caption">窗体标题</param>
        /// <param name="sender">调用按钮名，原样传回 ClickGD</param>
        /// <param name="className">新增窗体类名</param>
        /// <param name="dllPath">新增窗体所在 dll</param>
        /// <param name="inObjects">新增窗体构造参数</param>
        public FrmTQ(string sql, string tablename, string xiamian, string shangmian, string caption, string sender, string className, string dllPath, object[] inObjects)
        {
            InitializeComponent();
            _sql = sql;
            _mingCheng = xiamian;
            _sender = sender;
            _addClass = className;
            _addDll = dllPath;
            _addArgs = inObjects;
            this.Text = caption;
            this.label1.Text = tablename;
            // The filter box is still empty at this point, so the first fill always uses the
            // unfiltered query.
            TQFill();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.jm_txt_name = new TextBox();
            this.jm_dgv = new DataGridView();
            this.jm_btn_OK = new Button();
            this.jm_btn_Add = new Button();
            this.jm_btn_Cancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.jm_dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            // 
            // jm_txt_name
            // 
            this.jm_txt_name.Location = new Point(120, 11);
            this.jm_txt_name.Name = "jm_txt_name";
            this.jm_txt_name.Size = new Size(220, 21);
            this.jm_txt_name.TextChanged += new EventHandler(this.jm_txt_name_TextChanged);
            // 
            // jm_dgv
            // 
            this.jm_dgv.AllowUserToAddRows = false;
            this.jm_dgv.AllowUserToDeleteRows = false;
            this.jm_dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.jm_dgv.BackgroundColor = Color.White;
            this.jm_dgv.Location = new Point(12, 40);
            this.jm_dgv.MultiSelect = false;
            this.jm_dgv.Name = "jm_dgv";
            this.jm_dgv.ReadOnly = true;
            this.jm_dgv.RowHeadersVisible = false;
            this.jm_dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.jm_dgv.Size = new Size(410, 260);
            this.jm_dgv.CellDoubleClick += new DataGridViewCellEventHandler(this.jm_dgv_CellDoubleClick);
            // 
            // jm_btn_OK
            // 
            this.jm_btn_OK.Location = new Point(176, 310);
            this.jm_btn_OK.Name = "jm_btn_OK";
            this.jm_btn_OK.Size = new Size(75, 25);
            this.jm_btn_OK.Text = "确定";
            this.jm_btn_OK.Click += new EventHandler(this.jm_btn_OK_Click);
            // 
            // jm_btn_Add
            // 
            this.jm_btn_Add.Location = new Point(262, 310);
            this.jm_btn_Add.Name = "jm_btn_Add";
            this.jm_btn_Add.Size = new Size(75, 25);
            this.jm_btn_Add.Text = "新增";
            this.jm_btn_Add.Click += new EventHandler(this.jm_btn_Add_Click);
            // 
            // jm_btn_Cancel
            // 
            this.jm_btn_Cancel.DialogResult = DialogResult.Cancel;
            this.jm_btn_Cancel.Location = new Point(347, 310);
            this.jm_btn_Cancel.Name = "jm_btn_Cancel";
            this.jm_btn_Cancel.Size = new Size(75, 25);
            this.jm_btn_Cancel.Text = "取消";
            // 
            // FrmTQ
            // 
            this.AcceptButton = this.jm_btn_OK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.jm_btn_Cancel;
            this.ClientSize = new Size(434, 347);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.jm_txt_name);
            this.Controls.Add(this.jm_dgv);
            this.Controls.Add(this.jm_btn_OK);
            this.Controls.Add(this.jm_btn_Add);
            this.Controls.Add(this.jm_btn_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTQ";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.jm_dgv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        //查询（名称过滤）并列出
        private void TQFill()
        {
            DataTable dt;
            string name = jm_txt_name.Text.Trim();
            if (name == "")
            {
                dt = dal.DbHelper.Query(_sql);
            }
            else
            {
                // The filter is joined with " and ", so _sql must already end in a where
                // condition; typing "ab" binds @name to "%ab%", which matches names containing ab
                // anywhere.
                dt = dal.DbHelper.Query(_sql + " and " + _mingCheng + " like @name", new SqliteParameter("@name", "%" + name + "%"));
            }
            jm_dgv.Rows.Clear();
            // Columns are created only from the first result's column names; later queries reuse
            // them, so every query must return the same columns in the same order.
            if (jm_dgv.Columns.Count == 0)
            {
                foreach (DataColumn dc in dt.Columns)
                {
                    jm_dgv.Columns.Add(dc.ColumnName, dc.ColumnName);
                }
            }
            foreach (DataRow dr in dt.Rows)
            {
                // ItemArray fills cells by position, which is why column order matters for reading
                // the id and name in XuanDing.
                jm_dgv.Rows.Add(dr.ItemArray);
            }
        }

        private void jm_txt_name_TextChanged(object sender, EventArgs e)
        {
            TQFill();
        }

        /// <summary>
        /// 传回选中行并关闭
        /// </summary>
        private void XuanDing()
        {
            // With MultiSelect off and full-row selection, at most one row can be selected; none
            // is selected when the list is empty.
            if (jm_dgv.SelectedRows.Count < 1)
            {
                MessageBox.Show("请选择一条记录！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DataGridViewRow r = jm_dgv.SelectedRows[0];
            if (ClickGD != null)
            {
                // Cells[1] supplies the name and Cells[0] supplies the id, matching the delegate's
                // argument order. With no subscriber, the dialog still closes with OK.
                ClickGD(_sender, Convert.ToString(r.Cells[1].Value), Convert.ToString(r.Cells[0].Value));
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void jm_btn_OK_Click(object sender, EventArgs e)
        {
            XuanDing();
        }

        private void jm_dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 is the column header, so double-clicking a header selects nothing.
            if (e.RowIndex >= 0)
            {
                XuanDing();
            }
        }

        private void jm_btn_Add_Click(object sender, EventArgs e)
        {
            new RefFS().showForm(_addDll, _addClass, _addArgs);
            // The query runs again with the current filter once showForm returns.
            TQFill();
        }
    }
}
