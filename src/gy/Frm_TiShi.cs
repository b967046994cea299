/*
 * A delete-confirmation dialog for income records. The constructor turns the ids in the first
 * column of the caller's grid into the rows to delete, widening any row with a glID to every row
 * sharing it. It lists those rows with their dates and amounts formatted as N2. On OK, ShanChu
 * builds one delete per row plus one balance update per affected account and passes them together
 * to ExecuteTran. On success the dialog closes with OK; on failure it stays open. JinE converts
 * numeric or N2-text amounts to decimals for both the display and the balance arithmetic.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Mono.Data.Sqlite;

namespace gy
{
    /// <summary>
    /// 删除提示：列出要删除的记录，确认后删除。取款（两条 income 记录以 glID 关联）两条一起删除，
    /// 两个账户的余额（account.Vurrentbalance1）还原
    /// </summary>
    public class Frm_TiShi : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private DataGridView jm_dgv_TiShi;
        private Button jm_btn_OK;
        private Button jm_btn_Cancel;

        //要删除记录的查询（金额按文本读：列中可能存有 N2 文本如 '1,900.00'）
        private const string XuanZe = "select income.ID,income.incomedate,account.accountname,income.account,income.typeID,income.zqzwlb,cast(income.expensemoney as text) as expensemoney,cast(income.incomemoney as text) as incomemoney from income left join account on income.account=account.accountID where ";

        //要删除的 income 记录：ID、account、expensemoney、incomemoney
        private DataTable _jiLu;

        /// <param name="dgv">第一列为收支编号的行</param>
        /// <param name="type">记录种类</param>
        public Frm_TiShi(DataGridView dgv, DRType type)
        {
            InitializeComponent();
            _jiLu = JiLu(dgv);
            foreach (DataRow dr in _jiLu.Rows)
            {
                // The amounts are parsed by JinE and formatted again as N2, so numeric and
                // text-stored values look the same in the grid.
                jm_dgv_TiShi.Rows.Add(dr["ID"], RiQi(dr["incomedate"]), dr["accountname"],
                    JinE(dr["expensemoney"]).ToString("N2"), JinE(dr["incomemoney"]).ToString("N2"));
            }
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
            this.jm_dgv_TiShi = new DataGridView();
            this.jm_btn_OK = new Button();
            this.jm_btn_Cancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.jm_dgv_TiShi)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new Point(12, 10);
            this.label1.Name = "label1";
            this.label1.Size = new Size(500, 30);
            this.label1.Text = "确定要删除以下记录吗？取款的关联记录一并删除，相关账户余额将还原。";
            // 
            // jm_dgv_TiShi
            // 
            this.jm_dgv_TiShi.AllowUserToAddRows = false;
            this.jm_dgv_TiShi.AllowUserToDeleteRows = false;
            this.jm_dgv_TiShi.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.jm_dgv_TiShi.BackgroundColor = Color.White;
            this.jm_dgv_TiShi.Columns.Add("Column1", "编号");
            this.jm_dgv_TiShi.Columns.Add("Column2", "日期");
            this.jm_dgv_TiShi.Columns.Add("Column3", "账户");
            this.jm_dgv_TiShi.Columns.Add("Column4", "支出金额");
            this.jm_dgv_TiShi.Columns.Add("Column5", "收入金额");
            this.jm_dgv_TiShi.Location = new Point(12, 45);
            this.jm_dgv_TiShi.Name = "jm_dgv_TiShi";
            this.jm_dgv_TiShi.ReadOnly = true;
            this.jm_dgv_TiShi.RowHeadersVisible = false;
            this.jm_dgv_TiShi.Size = new Size(500, 200);
            // 
            // jm_btn_OK
            // 
            this.jm_btn_OK.Location = new Point(346, 255);
            this.jm_btn_OK.Name = "jm_btn_OK";
            this.jm_btn_OK.Size = new Size(75, 25);
            this.jm_btn_OK.Text = "确定";
            this.jm_btn_OK.Click += new EventHandler(this.jm_btn_OK_Click);
            // 
            // jm_btn_Cancel
            // 
            this.jm_btn_Cancel.DialogResult = DialogResult.Cancel;
            this.jm_btn_Cancel.Location = new Point(437, 255);
            this.jm_btn_Cancel.Name = "jm_btn_Cancel";
            this.jm_btn_Cancel.Size = new Size(75, 25);
            this.jm_btn_Cancel.Text = "取消";
            // 
            // Frm_TiShi
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.jm_btn_Cancel;
            this.ClientSize = new Size(524, 292);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.jm_dgv_TiShi);
            this.Controls.Add(this.jm_btn_OK);
            this.Controls.Add(this.jm_btn_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_TiShi";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "删除提示";
            ((System.ComponentModel.ISupportInitialize)(this.jm_dgv_TiShi)).EndInit();
            this.ResumeLayout(false);
        }

        //由表格第一列的编号找出要删除的记录（取款按 glID 连同关联记录），不重复
        private static DataTable JiLu(DataGridView dgv)
        {
            // jl stays null until the first query, and that query's Clone supplies the column
            // schema for the collected rows.
            DataTable jl = null;
            List<string> ids = new List<string>();
            foreach (DataGridViewRow r in dgv.Rows)
            {
                if (r.IsNewRow || r.Cells[0].Value == null)
                {
                    continue;
                }
                string id = r.Cells[0].Value.ToString();
                string glid = dal.DbHelper.Scalar("select glID from income where ID=@id", new SqliteParameter("@id", id));
                // An empty glID means a standalone record and only its own row is read; otherwise
                // every row sharing the glID is read, ordered by ID.
                DataTable dt = glid == ""
                    ? dal.DbHelper.Query(XuanZe + "income.ID=@id", new SqliteParameter("@id", id))
                    : dal.DbHelper.Query(XuanZe + "income.glID=@gl order by income.ID", new SqliteParameter("@gl", glid));
                if (jl == null)
                {
                    jl = dt.Clone();
                }
                foreach (DataRow dr in dt.Rows)
                {
                    // The ids list keeps each record only once; e.g. selecting both halves 5 and 6
                    // of one withdrawal returns 5 and 6 twice, and the second pair is skipped.
                    if (!ids.Contains(dr["ID"].ToString()))
                    {
                        ids.Add(dr["ID"].ToString());
                        jl.ImportRow(dr);
                    }
                }
            }
            if (jl == null)
            {
                // When no row yields an id, this query returns an empty table with the usual
                // columns, so _jiLu is never null.
                jl = dal.DbHelper.Query(XuanZe + "1=0");
            }
            return jl;
        }

        /// <summary>
        /// 删除列出的记录并还原账户余额（一个事务）
        /// </summary>
        private bool ShanChu()
        {
            //每个账户的余额：先读当前值，再按每条记录退回（支出加回，收入减去）
            Dictionary<string, decimal> yuE = new Dictionary<string, decimal>();
            List<KeyValuePair<string, SqliteParameter[]>> sqls = new List<KeyValuePair<string, SqliteParameter[]>>();
            foreach (DataRow dr in _jiLu.Rows)
            {
                string acc = dr["account"].ToString();
                //代收/代支生成的债务/债权记录（有收支类别）没有改动余额
                if (acc != "" && (dr["zqzwlb"].ToString() == "" || dr["typeID"].ToString() == ""))
                {
                    // Each account's balance is read from the database only once; later rows for
                    // the same account keep adjusting the value held in yuE.
                    if (!yuE.ContainsKey(acc))
                    {
                        yuE[acc] = JinE(dal.DbHelper.Scalar("select cast(Vurrentbalance1 as text) from account where accountID=@a", new SqliteParameter("@a", acc)));
                    }
                    // The row's effect is reversed; e.g. a stored balance of 1,000.00 with a
                    // deleted expense of 200 and income of 50 becomes 1000 + 200 - 50 = 1150.
                    yuE[acc] += JinE(dr["expensemoney"]) - JinE(dr["incomemoney"]);
                }
                // Every listed row is deleted, including rows that the condition above leaves out
                // of the balance change.
                sqls.Add(new KeyValuePair<string, SqliteParameter[]>("delete from income where ID=@id", new SqliteParameter[] { new SqliteParameter("@id", dr["ID"].ToString()) }));
            }
            foreach (KeyValuePair<string, decimal> kv in yuE)
            {
                // The balance updates follow all the deletes in the list, with one update per
                // account carrying its final accumulated value.
                sqls.Add(new KeyValuePair<string, SqliteParameter[]>("update account set Vurrentbalance1=@ye where accountID=@a", new SqliteParameter[] { new SqliteParameter("@ye", kv.Value), new SqliteParameter("@a", kv.Key) }));
            }
            return dal.DbHelper.ExecuteTran(sqls);
        }

        private void jm_btn_OK_Click(object sender, EventArgs e)
        {
            // With nothing listed, the dialog closes without setting DialogResult to OK.
            if (_jiLu.Rows.Count == 0)
            {
                this.Close();
                return;
            }
            if (ShanChu())
            {
                MessageBox.Show("删除成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                MessageBox.Show("删除失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        //金额（数字列或 N2 文本）；空为 0
        private static decimal JinE(object o)
        {
            if (o == null || o == DBNull.Value)
            {
                return 0M;
            }
            // Reading with the invariant culture and NumberStyles.Number accepts group separators,
            // so "1,900.00" parses to 1900.00; text that does not parse counts as 0.
            string s = Convert.ToString(o, CultureInfo.InvariantCulture).Trim();
            decimal d;
            return decimal.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out d) ? d : 0M;
        }

        private static string RiQi(object o)
        {
            DateTime d;
            string s = Convert.ToString(o);
            // Text that parses as a date is shown as yyyy-MM-dd; anything else is shown unchanged.
            return DateTime.TryParse(s, out d) ? d.ToString("yyyy-MM-dd") : s;
        }
    }
}
