/*
 * Clears a non-zero balance so an account can be cancelled, and hands the SQL to the MenueClike
 * subscriber to run. Direct mode builds one update that sets Vurrentbalance1 to '0'. Bookkeeping
 * mode opens Frmincome, which passes its SQL, record number and type back through
 * frm_ReturnSQLListValues. FanHui makes MenueClike fire at most once per dialog: with "true" after
 * a completed choice, or from FormClosed with "false" and an empty list when the user leaves
 * without finishing.
 */
using gy;
using JMControls;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace lc
{
    /// <summary>
    /// 账户注销：余额不为零的账户，或记一笔收/支把余额清零（打开注销状态的记账页面），或直接清零；
    /// 要执行的 SQL 经 MenueClike 交给账户管理设置执行。
    /// </summary>
    public class FrmAccountZX : FormFather
    {
        #region ---定义变量---
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        private JMRadioButton jm_rbtn_JiZhang;
        private JMRadioButton jm_rbtn_ZhiJie;
        private JMButton jm_btn_OK;
        private JMButton jm_btn_Cancel;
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.jm_rbtn_JiZhang = new JMControls.JMRadioButton();
            this.jm_rbtn_ZhiJie = new JMControls.JMRadioButton();
            this.jm_btn_OK = new JMControls.JMButton();
            this.jm_btn_Cancel = new JMControls.JMButton();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.jm_btn_OK);
            this.panel1.Controls.Add(this.jm_btn_Cancel);
            this.panel1.Size = new System.Drawing.Size(396, 250);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "账户名称：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "账户余额：";
            // 
            // label3
            // 
            this.label3.ForeColor = System.Drawing.Color.Gray;
            this.label3.Location = new System.Drawing.Point(24, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(350, 30);
            this.label3.TabIndex = 2;
            this.label3.Text = "该账户余额不为零，注销前须将余额清零，请选择处理方式：";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.jm_rbtn_JiZhang);
            this.groupBox1.Controls.Add(this.jm_rbtn_ZhiJie);
            this.groupBox1.Location = new System.Drawing.Point(24, 96);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(350, 96);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "注销方式";
            // 
            // jm_rbtn_JiZhang
            // 
            this.jm_rbtn_JiZhang.AutoSize = true;
            this.jm_rbtn_JiZhang.Checked = true;
            this.jm_rbtn_JiZhang.Location = new System.Drawing.Point(18, 28);
            this.jm_rbtn_JiZhang.Name = "jm_rbtn_JiZhang";
            this.jm_rbtn_JiZhang.Size = new System.Drawing.Size(251, 16);
            this.jm_rbtn_JiZhang.TabIndex = 0;
            this.jm_rbtn_JiZhang.TabStop = true;
            this.jm_rbtn_JiZhang.Text = "记账注销：余额记一笔支出（或收入）后注销";
            this.jm_rbtn_JiZhang.UseVisualStyleBackColor = true;
            // 
            // jm_rbtn_ZhiJie
            // 
            this.jm_rbtn_ZhiJie.AutoSize = true;
            this.jm_rbtn_ZhiJie.Location = new System.Drawing.Point(18, 60);
            this.jm_rbtn_ZhiJie.Name = "jm_rbtn_ZhiJie";
            this.jm_rbtn_ZhiJie.Size = new System.Drawing.Size(227, 16);
            this.jm_rbtn_ZhiJie.TabIndex = 1;
            this.jm_rbtn_ZhiJie.Text = "直接注销：余额直接清零，不记收支";
            this.jm_rbtn_ZhiJie.UseVisualStyleBackColor = true;
            // 
            // jm_btn_OK
            // 
            this.jm_btn_OK.Location = new System.Drawing.Point(223, 208);
            this.jm_btn_OK.Name = "jm_btn_OK";
            this.jm_btn_OK.Size = new System.Drawing.Size(70, 26);
            this.jm_btn_OK.TabIndex = 4;
            this.jm_btn_OK.Text = "确定";
            this.jm_btn_OK.UseVisualStyleBackColor = true;
            this.jm_btn_OK.Click += new System.EventHandler(this.jm_btn_OK_Click);
            // 
            // jm_btn_Cancel
            // 
            this.jm_btn_Cancel.Location = new System.Drawing.Point(304, 208);
            this.jm_btn_Cancel.Name = "jm_btn_Cancel";
            this.jm_btn_Cancel.Size = new System.Drawing.Size(70, 26);
            this.jm_btn_Cancel.TabIndex = 5;
            this.jm_btn_Cancel.Text = "取消";
            this.jm_btn_Cancel.UseVisualStyleBackColor = true;
            this.jm_btn_Cancel.Click += new System.EventHandler(this.jm_btn_Cancel_Click);
            // 
            // FrmAccountZX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 310);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAccountZX";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "账户注销";
            this.ZIsdrawIcon = true;
            this.ZIsdrawText = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmAccountZX_FormClosed);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// 注销事件：_ZhuXiao 注销勾选状态（"true"/"false"），_Sql 要执行的 SQL，_ZhiXing 是否由主表单执行 SQL（"true"/"false"），
        /// _FangShi 注销方式（"支出"/"收入"/"直接注销"），_IncomeID 收支记录编号，_AccountID 账户编号，_Money 注销前的余额
        /// </summary>
        public delegate void ClikeEventHandel(string _ZhuXiao, List<string> _Sql, string _ZhiXing, string _FangShi, string _IncomeID, string _AccountID, string _Money);
        /// <summary>
        /// 注销事件
        /// </summary>
        public event ClikeEventHandel MenueClike;

        private string AccountID = "";    //账户编号
        /// <summary>
        /// Converted with Convert.ToDecimal for both the reported amount and the sign test, so the
        /// text must parse in the current culture.
        /// </summary>
        private string AccountMoney = ""; //账户余额（N2 文本）
        /// <summary>
        /// Set before each Close that follows a completed choice, so FormClosed does not also send
        /// the "false" cancellation.
        /// </summary>
        private bool FanHui = false;      //是否已回传注销结果
        /// <summary>
        /// Stays null unless Frmincome raised ReturnSQLListValues; a Yes result without it is not
        /// treated as completed.
        /// </summary>
        private List<string> ZXsql = null; //记账页面回传的 SQL
        private string ZXid = "";         //记账页面回传的收支编号
        private string ZXsz = "";         //记账页面回传的收支类型

        #region ---窗口载入---
        /// <summary>
        /// 窗口初始化
        /// </summary>
        /// <param name="_ID">账户编号</param>
        /// <param name="_Name">账户名称</param>
        /// <param name="_Money">账户余额（N2）</param>
        /// <param name="_QZ">币种前缀</param>
        /// <param name="_DingQi">是否定期账户</param>
        /// <param name="_GuanLian">是否关联信用卡（逐张注销）</param>
        public FrmAccountZX(string _ID, string _Name, string _Money, string _QZ, bool _DingQi, bool _GuanLian)
        {
            InitializeComponent();
            _isSaveData = true;
            AccountID = _ID;
            AccountMoney = _Money;
            label1.Text = "账户名称：" + _Name;
            label2.Text = "账户余额：" + _QZ + _Money;
            if (_DingQi)
            {
                label3.Text = "该定期账户余额不为零，须将余额清零后注销；定期账户记账只能选“余额调整”或“盘盈/盘亏”类别：";
            }
            // When both flags are true, this text wins because it is assigned last.
            if (_GuanLian)
            {
                label3.Text = "该信用卡与其他卡关联，将逐张注销；本卡余额不为零，须将余额清零，请选择处理方式：";
            }
        }
        #endregion

        #region ---确定、取消---
        private void jm_btn_OK_Click(object sender, EventArgs e)
        {
            // Normalises the amount for the event; for example, "1,234.5" becomes "1234.50" under
            // a culture that uses commas for grouping.
            string money = Convert.ToDecimal(AccountMoney).ToString("0.00");
            if (jm_rbtn_ZhiJie.Checked)
            {
                List<string> sql = new List<string>();
                // Quotes in the ID are doubled so the ID stays inside the SQL literal; the
                // statement is only built here, and the subscriber runs it.
                sql.Add("update account set Vurrentbalance1='0' where accountID='" + AccountID.Replace("'", "''") + "'");
                // FanHui is set before Close, and the event is raised after the window closes, so
                // FormClosed stays silent.
                FanHui = true;
                this.Close();
                if (MenueClike != null)
                {
                    // The third argument "true" asks the subscriber to execute the list; the
                    // income ID is empty because no record is written.
                    MenueClike("true", sql, "true", "直接注销", "", AccountID, money);
                }
                return;
            }
            //余额为正记支出，为负记收入；记账页面不执行 SQL，经 ReturnSQLListValues 交回
            string sz = Convert.ToDecimal(AccountMoney) > 0 ? "支出" : "收入";
            Frmincome frm = new Frmincome("IncomeADD", "", true, AccountID, AccountMoney, sz, true, true);
            // Attached before ShowDialog so any SQL the income form raises is captured into ZXsql,
            // ZXid and ZXsz.
            frm.ReturnSQLListValues += new Frmincome.ClikeEventHandel(frm_ReturnSQLListValues);
            // If the income form is not confirmed, this dialog stays open so the user can choose
            // again; closing it later reports cancellation.
            if (frm.ShowDialog() == DialogResult.Yes && ZXsql != null)
            {
                FanHui = true;
                this.Close();
                if (MenueClike != null)
                {
                    // The type reported by the income form goes out as the method, and its record
                    // number as the income ID.
                    MenueClike("true", ZXsql, "true", ZXsz, ZXid, AccountID, money);
                }
            }
        }

        private void frm_ReturnSQLListValues(List<string> _Sql, string _ID, string _SZ)
        {
            ZXsql = _Sql;
            ZXid = _ID;
            ZXsz = _SZ;
        }

        private void jm_btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 未注销就关闭：回传取消，账户管理设置取消勾选（关联信用卡时撤销已注销的卡）
        /// </summary>
        private void FrmAccountZX_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on every close, including the Close calls after a completed choice; FanHui
            // filters those out.
            if (!FanHui)
            {
                FanHui = true;
                if (MenueClike != null)
                {
                    // "false" with an empty list and no execution tells the subscriber to untick
                    // the account.
                    MenueClike("false", new List<string>(), "false", "", "", AccountID, "");
                }
            }
        }
        #endregion
    }
}
