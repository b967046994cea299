/*
 * Lists every account in a grid and lets the user hide or show an account, deregister or restore
 * it, or open a balance adjustment. AccountFill reloads the grid from dal.account. The CellMouseUp
 * handler picks an action by column index and opens FrmAccountHidecs, FrmAccountZX or
 * FrmAccountYETZ as modal dialogs, hiding this form while each one runs. The deregistration dialog
 * reports back through frmzx_MenueClike, which writes zhsyzt and, on cancel, rolls back what the
 * previous confirmation recorded in BH, LieBie, AccountID, AccountMoney and SFCG. Hang holds the
 * grid row that the callbacks write back to, so it is set before each dialog opens.
 */
using gy;
using JMControls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace lc
{
    public class FrmAccountGL_SZ : FormFather
    {
        #region ---定义变量---
        private System.Windows.Forms.Label label1;
        private JMDataGridView jm_dgv_AccountGL;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column6;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column7;
        private System.Windows.Forms.DataGridViewLinkColumn Column8;
        /// <summary>
        /// Shared data-access object; the handlers replace it with a new instance before most
        /// queries, so it holds no state between actions.
        /// </summary>
        private dal.account acc;
        private dal.DataZDMX zdmx;
        private dal.income ince;
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the grid with eight columns in a fixed order; the mouse-up handler selects
        /// actions by index, so index 5 is Column6, 6 is Column7 and 7 is Column8, and reordering
        /// columns here changes which action a click runs.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.jm_dgv_AccountGL = new JMControls.JMDataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewLinkColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jm_dgv_AccountGL)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.jm_dgv_AccountGL);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Size = new System.Drawing.Size(724, 522);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Gray;
            this.label1.Location = new System.Drawing.Point(32, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(533, 60);
            this.label1.TabIndex = 0;
            this.label1.Text = "账户安全控制：隐藏或显示，勾选即隐藏，未勾选即显示；勾选时系统会弹出高级和普通控制窗口。\r\n\r\n账户注销管理：勾选表示对该账户进行注销操作，系统将弹出账户注" +
                "销确认窗口。\r\n\r\n账户余额调整：点击【余额调整】按钮系统弹出账户余额调整窗口。";
            // 
            // jm_dgv_AccountGL
            // 
            this.jm_dgv_AccountGL.AllowUserToAddRows = false;
            this.jm_dgv_AccountGL.AllowUserToDeleteRows = false;
            this.jm_dgv_AccountGL.AllowUserToOrderColumns = true;
            this.jm_dgv_AccountGL.AllowUserToResizeColumns = false;
            this.jm_dgv_AccountGL.AllowUserToResizeRows = false;
            this.jm_dgv_AccountGL.BackgroundColor = System.Drawing.Color.White;
            this.jm_dgv_AccountGL.ColumnHeaderColorBegin = System.Drawing.Color.White;
            this.jm_dgv_AccountGL.ColumnHeaderColorEnd = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(161)))), ((int)(((byte)(224)))));
            this.jm_dgv_AccountGL.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.jm_dgv_AccountGL.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8});
            this.jm_dgv_AccountGL.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.jm_dgv_AccountGL.Location = new System.Drawing.Point(32, 112);
            this.jm_dgv_AccountGL.Name = "jm_dgv_AccountGL";
            this.jm_dgv_AccountGL.PrimaryRowcolorBegin = System.Drawing.Color.White;
            this.jm_dgv_AccountGL.PrimaryRowcolorEnd = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(249)))), ((int)(((byte)(232)))));
            this.jm_dgv_AccountGL.RowHeadersVisible = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Transparent;
            this.jm_dgv_AccountGL.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.jm_dgv_AccountGL.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.Transparent;
            this.jm_dgv_AccountGL.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Transparent;
            this.jm_dgv_AccountGL.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.jm_dgv_AccountGL.RowTemplate.Height = 23;
            this.jm_dgv_AccountGL.SecondaryLength = 2;
            this.jm_dgv_AccountGL.SecondaryRowColorBegin = System.Drawing.Color.White;
            this.jm_dgv_AccountGL.SecondaryRowColorEnd = System.Drawing.Color.White;
            this.jm_dgv_AccountGL.SelectedRowColor1 = System.Drawing.Color.White;
            this.jm_dgv_AccountGL.SelectedRowColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(217)))), ((int)(((byte)(254)))));
            this.jm_dgv_AccountGL.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.jm_dgv_AccountGL.Size = new System.Drawing.Size(658, 385);
            this.jm_dgv_AccountGL.SxColumnsIndex = null;
            this.jm_dgv_AccountGL.SxColumnsIndexLen = null;
            this.jm_dgv_AccountGL.TabIndex = 1;
            this.jm_dgv_AccountGL.ZShowCaiDan = false;
            this.jm_dgv_AccountGL.Zxmlname = null;
            this.jm_dgv_AccountGL.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.jm_dgv_AccountGL_CellMouseUp);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "编号";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Visible = false;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "账户类别";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 80;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "账户名称";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 150;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "持有人";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 70;
            // 
            // Column5
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column5.DefaultCellStyle = dataGridViewCellStyle2;
            this.Column5.HeaderText = "金额";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "隐藏/显示";
            this.Column6.Name = "Column6";
            this.Column6.Width = 80;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "注销";
            this.Column7.Name = "Column7";
            this.Column7.Width = 70;
            // 
            // Column8
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Column8.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column8.HeaderText = "操作";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Width = 80;
            // 
            // FrmAccountGL_SZ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(728, 580);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAccountGL_SZ";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "账户管理设置";
            this.ZIsdrawIcon = true;
            this.ZIsdrawText = true;
            this.Load += new System.EventHandler(this.FrmAccountGL_SZ_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jm_dgv_AccountGL)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private int Hang = 0;          //修改账户状态的行
        private string BH = "";        //记录要删除的transfer编号
        private string LieBie = "";    //记录要转账的操作
        /// <summary>
        /// Set to "true" only after an account was actually flagged or an income batch succeeded; a
        /// later cancel rolls back only when it is "true", and the credit-card loop stops when a
        /// dialog leaves it unset.
        /// </summary>
        private string SFCG = "";      //是否成功
        private string AccountID = ""; //账户编号
        /// <summary>
        /// Restored to "0.00" after every rollback; in the "直接注销" rollback it is written back as
        /// the account balance.
        /// </summary>
        private string AccountMoney = "0.00"; //账户金额
        /// <summary>
        /// Set to "取消" at the end of a rollback, which makes the credit-card deregistration loop
        /// break on its next pass.
        /// </summary>
        private string SFXH = "";      //账号被隐藏时不再弹出注销窗口
        #region ---窗口载入---
        /// <summary>
        /// 窗口初始化
        /// </summary>
        public FrmAccountGL_SZ()
        {
            InitializeComponent();
            _isSaveData = true;
        }
        #endregion


        #region ---查询账户信息填充到控件---
        /// <summary>
        /// 绑定账户信息到dgv
        /// </summary>
        private void AccountFill()
        {
            // Clears the grid first because rows are added by count and filled by index; every
            // change reloads through here, which also drops any pending cell edits.
            this.jm_dgv_AccountGL.Rows.Clear();
            acc = new dal.account();
            // "*" with an empty condition fetches all accounts; the returned columns carry
            // table-qualified names such as "DataZDMX.name" and "Users_1.zsname", which the loop
            // below reads by those exact keys.
            DataTable AccountDT = acc.AccountFill("*", "");
            if (AccountDT != null)
            {
                if (AccountDT.Rows.Count > 0)
                {
                    // All rows are added in one call and then filled by position, so row i of the
                    // grid always matches row i of the table; a null or empty table leaves the
                    // grid empty.
                    this.jm_dgv_AccountGL.Rows.Add(AccountDT.Rows.Count);
                    for (int i = 0; i < AccountDT.Rows.Count; i++)
                    {
                        this.jm_dgv_AccountGL.Rows[i].Cells["Column1"].Value = AccountDT.Rows[i]["accountID"].ToString();
                        this.jm_dgv_AccountGL.Rows[i].Cells["Column2"].Value = AccountDT.Rows[i]["DataZDMX.name"].ToString();
                        this.jm_dgv_AccountGL.Rows[i].Cells["Column3"].Value = AccountDT.Rows[i]["account.accountname"].ToString();
                        this.jm_dgv_AccountGL.Rows[i].Cells["Column4"].Value = AccountDT.Rows[i]["Users_1.zsname"].ToString();
                        // The balance is shown with two decimals and group separators, e.g. 1234.5
                        // becomes "1,234.50"; this text is what the deregistration and adjustment
                        // branches parse back or pass on to dialogs.
                        this.jm_dgv_AccountGL.Rows[i].Cells["Column5"].Value = Convert.ToDecimal(AccountDT.Rows[i]["Vurrentbalance1"].ToString()).ToString("N2");
                        // Only the exact text "0" leaves the box unchecked; any other kongzhi
                        // value, including an empty one, checks it. zhsyzt below follows the same
                        // rule.
                        if (AccountDT.Rows[i]["kongzhi"].ToString() == "0")
                        {
                            this.jm_dgv_AccountGL.Rows[i].Cells["Column6"].Value = false;
                        }
                        else
                        {
                            this.jm_dgv_AccountGL.Rows[i].Cells["Column6"].Value = true;
                        }
                        if (AccountDT.Rows[i]["zhsyzt"].ToString() == "0")
                        {
                            this.jm_dgv_AccountGL.Rows[i].Cells["Column7"].Value = false;
                        }
                        else
                        {
                            this.jm_dgv_AccountGL.Rows[i].Cells["Column7"].Value = true;
                        }
                        this.jm_dgv_AccountGL.Rows[i].Cells["Column8"].Value = "余额调整";
                    }
                }
            }
        }
        #endregion

        #region ---窗口加载---
        /// <summary>
        ///  窗口加载
        /// </summary>
        private void FrmAccountGL_SZ_Load(object sender, EventArgs e)
        {
            AccountFill();
        }
        #endregion

        #region ---修改账户状态等相关操作---
        /// <summary>
        /// 账户隐藏相关操作
        /// </summary>
        private void jm_dgv_AccountGL_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header clicks arrive with RowIndex -1 and are ignored.
            if (e.RowIndex >= 0)
            {
                // EditedFormattedValue is read instead of Value because, with EditOnEnter, the
                // checkbox click is still an uncommitted edit at mouse-up; it reflects what the
                // user just clicked. The hide dialog opens only for accounts not marked as
                // deregistered.
                if (e.ColumnIndex == 5)  //账户隐藏和显示
                {
                    if (this.jm_dgv_AccountGL.Rows[e.RowIndex].Cells["Column7"].EditedFormattedValue.ToString().ToLower() == "false")
                    {
                        // Stored so frmhide_MenueClike can update the same row after the modal
                        // dialog returns.
                        Hang = e.RowIndex;
                        this.Hide();
                        FrmAccountHidecs frmhide = new FrmAccountHidecs(this.jm_dgv_AccountGL.Rows[e.RowIndex].Cells["Column1"].EditedFormattedValue.ToString(), this.jm_dgv_AccountGL.Rows[e.RowIndex].Cells["Column3"].EditedFormattedValue.ToString());
                        frmhide.MenueClike += new FrmAccountHidecs.ClikeEventHandel(frmhide_MenueClike);
                        frmhide.ShowDialog();
                        frmhide.Dispose();
                        this.Show();
                    }
                    else
                    {
                        // Reverts the checkbox click on a deregistered account so its hidden state
                        // cannot change.
                        this.jm_dgv_AccountGL.CancelEdit();
                    }
                }
                else if (e.ColumnIndex == 6)  //注销
                {
                    this.acc = new dal.account();
                    // A checked Column7 after the click means the user asked to deregister; an
                    // unchecked one means restore, handled in the else branch.
                    if (this.jm_dgv_AccountGL.Rows[e.RowIndex].Cells["Column7"].EditedFormattedValue.ToString().ToLower() == "true")
                    {
                        SFCG = ""; //取消本次注销时只撤销本次已注销的账户
                        SFXH = ""; //上次注销的取消不影响本次
                        // glID groups related accounts; a credit card with a non-empty glID
                        // deregisters every account sharing that glID, one at a time.
                        string glid = this.acc.AccountZD("glID", "where accountID='" + this.jm_dgv_AccountGL.Rows[e.RowIndex].Cells["Column1"].EditedFormattedValue.ToString() + "'");
                        if ((this.jm_dgv_AccountGL.Rows[e.RowIndex].Cells["Column2"].EditedFormattedValue.ToString() == "信用卡") && (glid != ""))
                        {
                            if (this.jm_dgv_AccountGL.Rows[e.RowIndex].Cells["Column2"].EditedFormattedValue.ToString() == "信用卡")
                            {
                                DataTable dt = this.acc.AccountFill("*", "where glID='" + glid + "'");
                                if (dt != null)
                                {
                                    if (dt.Rows.Count > 0)
                                    {
                                        this.Hide();
                                        // Zero-balance accounts are flagged directly and recorded
                                        // with LieBie "账户" so a cancel can undo them. Any other
                                        // balance opens FrmAccountZX with the last argument true.
                                        // If that dialog leaves SFCG unset, the loop stops and the
                                        // remaining accounts stay active.
                                        for (int i = 0; i < dt.Rows.Count; i++)
                                        {
                                            // A cancel in an earlier dialog set SFXH to "取消"
                                            // through the rollback branch; it is cleared here and
                                            // the loop ends.
                                            if (SFXH == "取消")
                                            {
                                                SFXH = "";
                                                break;
                                            }
                                            if (Convert.ToDecimal(dt.Rows[i]["Vurrentbalance1"].ToString()) == 0)
                                            {
                                                this.acc.AccountUpdate("update account set zhsyzt='1' where accountID='" + dt.Rows[i]["accountID"].ToString() + "'");
                                                AccountID = dt.Rows[i]["accountID"].ToString();
                                                LieBie = "账户"; //不处理transfer表
                                                SFCG = "true";
                                            }
                                            else
                                            {
                                                Hang = e.RowIndex;
                                                string ZDQZ = "";
                                                this.zdmx = new dal.DataZDMX();
                                                // ZDQZ is the DataZDMX.dqz value of the entry whose
                                                // mxID equals this account's bizhongoneID; it is
                                                // passed to the dialog as is.
                                                ZDQZ = this.zdmx.GetName("DataZDMX.dqz", "where DataZDMX.mxID='" + this.acc.AccountZD("bizhongoneID", "where accountID='" + dt.Rows[i]["accountID"].ToString() + "'") + "'");
                                                FrmAccountZX frm = new FrmAccountZX(dt.Rows[i]["accountID"].ToString(), dt.Rows[i]["account.accountname"].ToString(), Convert.ToDecimal(dt.Rows[i]["Vurrentbalance1"].ToString()).ToString("N2"), ZDQZ, false, true);
                                                frm.MenueClike += new FrmAccountZX.ClikeEventHandel(frmzx_MenueClike);
                                                frm.ShowDialog();
                                                frm.Dispose();
                                                if (SFCG != "true")
                                                {
                                                    this.Show();
                                                    break;
                                                }
                                            }
                                        }
                                        this.Show();
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Parses the formatted grid text back to a number; a zero balance is
                            // flagged without a dialog, and no rollback fields are recorded for
                            // it.
                            if (Convert.ToDecimal(this.jm_dgv_AccountGL.Rows[e.RowIndex].Cells["Column5"].EditedFormattedValue.ToString()) == 0)
                            {
                                this.acc.AccountUpdate("update account set zhsyzt='1' where accountID='" + this.jm_dgv_AccountGL.Rows[e.RowIndex].Cells["Column1"].EditedFormattedValue.ToString() + "'");
                            }
                            else
                            {
                                Hang = e.RowIndex;
                                string ZDQZ = "";
                                bool dingqi = false;
                                this.zdmx = new dal.DataZDMX();
                                ZDQZ = this.zdmx.GetName("DataZDMX.dqz", "where DataZDMX.mxID='" + this.acc.AccountZD("bizhongoneID", "where accountID='" + this.jm_dgv_AccountGL.Rows[e.RowIndex].Cells["Column1"].EditedFormattedValue.ToString() + "'") + "'");
                                this.Hide();
                                // dingqi is true only for the categories "银行卡定期" and "定期存折" and is
                                // passed to the dialog as its fifth argument.
                                if ((this.jm_dgv_AccountGL.Rows[e.RowIndex].Cells["Column2"].EditedFormattedValue.ToString() == "银行卡定期") || (this.jm_dgv_AccountGL.Rows[e.RowIndex].Cells["Column2"].EditedFormattedValue.ToString() == "定期存折"))
                                {
                                    dingqi = true;
                                }
                                FrmAccountZX frm = new FrmAccountZX(this.jm_dgv_AccountGL.Rows[e.RowIndex].Cells["Column1"].EditedFormattedValue.ToString(), this.jm_dgv_AccountGL.Rows[e.RowIndex].Cells["Column3"].EditedFormattedValue.ToString(), this.jm_dgv_AccountGL.Rows[e.RowIndex].Cells["Column5"].EditedFormattedValue.ToString(), ZDQZ, dingqi,false);
                                frm.MenueClike += new FrmAccountZX.ClikeEventHandel(frmzx_MenueClike);
                                frm.ShowDialog();
                                frm.Dispose();
                                this.Show();
                            }
                        }
                    }
                    else
                    {
                        // Restoring clears zhsyzt for every account sharing the glID, or only for
                        // this account when glID is empty.
                        this.acc = new dal.account();
                        string glid = this.acc.AccountZD("glID", "where accountID='" + this.jm_dgv_AccountGL.Rows[e.RowIndex].Cells["Column1"].EditedFormattedValue.ToString() + "'");
                        if (glid != "")
                        {
                            DataTable dtsj = this.acc.AccountFill("*", "where glID='" + glid + "'");
                            for (int i = 0; i < dtsj.Rows.Count; i++)
                            {
                                this.acc.AccountUpdate("update account set zhsyzt='0' where accountID='" + dtsj.Rows[i]["accountID"].ToString() + "'");
                            }
                        }
                        else
                        {
                            this.acc.AccountUpdate("update account set zhsyzt='0' where accountID='" + this.jm_dgv_AccountGL.Rows[e.RowIndex].Cells["Column1"].EditedFormattedValue.ToString() + "'");
                        }
                    }
                    // Reloads after either branch so the checkboxes show the stored zhsyzt values
                    // rather than the edit that was in progress.
                    AccountFill();
                }
                else if (e.ColumnIndex == 7)  //余额调整
                {
                    // Balance adjustment opens only for accounts not marked as deregistered; xyk
                    // tells the dialog whether the category is "信用卡".
                    if (this.jm_dgv_AccountGL.Rows[e.RowIndex].Cells["Column7"].EditedFormattedValue.ToString().ToLower() == "false")
                    {
                        Hang = e.RowIndex;
                        this.Hide();
                        bool xyk = false;
                        if (this.jm_dgv_AccountGL.Rows[e.RowIndex].Cells["Column2"].EditedFormattedValue.ToString() == "信用卡")
                        {
                            xyk = true;
                        }
                        FrmAccountYETZ frm = new FrmAccountYETZ(this.jm_dgv_AccountGL.Rows[e.RowIndex].Cells["Column1"].EditedFormattedValue.ToString(), this.jm_dgv_AccountGL.Rows[e.RowIndex].Cells["Column3"].EditedFormattedValue.ToString(), this.jm_dgv_AccountGL.Rows[e.RowIndex].Cells["Column5"].EditedFormattedValue.ToString(), xyk);
                        frm.ShowDialog();
                        frm.Dispose();
                        this.Show();
                        // Reloads so the adjusted balance appears in Column5.
                        AccountFill();
                    }
                }
            }
        }
        #endregion

        #region ---账户注销控制---
        /// <summary>
        /// 账户注销
        /// </summary>
        private void frmzx_MenueClike(string _ZhuXiao, List<string> _Sql, string _ZhiXing, string _FangShi, string _IncomeID,string _AccountID,string _Money)
        {
            // Callback from FrmAccountZX. An empty _ZhuXiao means the dialog made no decision and
            // nothing happens. "true" with _ZhiXing "false" flags the account directly. _ZhiXing
            // "true" runs the dialog's SQL batch and records it for rollback. Any other
            // combination rolls back the last recorded deregistration.
            acc = new dal.account();
            ince = new dal.income();
            if (_ZhuXiao != "")
            {
                if (_ZhuXiao == "true" && _ZhiXing == "false")
                {
                    // The account is taken from the grid's first selected row, not from Hang. For
                    // "直接注销", _Sql[0] is also executed.
                    this.acc.AccountUpdate("update account set zhsyzt='1' where accountID='" + this.jm_dgv_AccountGL.SelectedRows[0].Cells["Column1"].Value.ToString() + "'");
                    if (_FangShi == "直接注销")
                    {
                        this.acc.AccountUpdate(_Sql[0]);
                    }
                }
                else
                {
                    if (_ZhiXing == "true")
                    {
                        if (_Sql.Count > 0)
                        {
                            // The batch runs through IncomeAdd; only when it reports success are
                            // the values needed to undo it stored in the form's fields.
                            if (ince.IncomeAdd(_Sql))
                            {
                                AccountID = _AccountID;
                                BH = _IncomeID;
                                LieBie = _FangShi;
                                AccountMoney = _Money;
                                SFCG = "true";
                            }
                        }
                        // When an income record ID is held, the account to flag is read from that
                        // record's account column, replacing _AccountID.
                        if (BH != "")
                        {
                            AccountID = ince.selectsz("account", "where ID='" + BH + "'");
                        }
                        this.acc.AccountUpdate("update account set zhsyzt='1' where accountID='" + AccountID + "'");
                    }
                    else
                    {
                        if (SFCG == "true")
                        {
                            List<string> liststrsql = new List<string>();
                            // Expense rollback sets the balance to the record's expensemoney
                            // (expense 500 gives balance 500), clears the flag and deletes the
                            // record, all in one batch.
                            if (LieBie == "支出")
                            {
                                DataTable dt = ince.IncomeFill("*", "where ID='" + BH + "'");
                                liststrsql.Add("update account set Vurrentbalance1='" + dt.Rows[0]["expensemoney"].ToString() + "' where accountID='" + dt.Rows[0]["account"].ToString() + "'");
                                liststrsql.Add("update account set zhsyzt='0' where accountID='" + dt.Rows[0]["account"].ToString() + "'");
                                liststrsql.Add("delete * from income where ID='" + BH + "'");
                                ince.IncomeAdd(liststrsql);
                            }
                            else if (LieBie == "收入")
                            {
                                DataTable dt = ince.IncomeFill("*", "where ID='" + BH + "'");
                                // Income rollback sets the balance to minus the record's
                                // incomemoney, e.g. 200 becomes -200.
                                liststrsql.Add("update account set Vurrentbalance1='" + (-Convert.ToDecimal(dt.Rows[0]["incomemoney"].ToString())) + "' where accountID='" + dt.Rows[0]["account"].ToString() + "'");
                                liststrsql.Add("update account set zhsyzt='0' where accountID='" + dt.Rows[0]["account"].ToString() + "'");
                                liststrsql.Add("delete * from income where ID='" + BH + "'");
                                ince.IncomeAdd(liststrsql);
                            }
                            else if (LieBie == "转账")
                            {
                                // A transfer is two income rows sharing a glID: the incoming leg
                                // has incomemoney > 0 and the outgoing leg has expensemoney > 0.
                                string glid = ince.selectsz("glID", "where ID='" + BH + "'");
                                DataTable dtr = ince.IncomeFill("*", "where glID='" + glid + "' and incomemoney>0");
                                DataTable dtc = ince.IncomeFill("*", "where glID='" + glid + "' and expensemoney>0");
                                DataTable dtarr = this.acc.AccountFill("*", "where accountID='" + dtr.Rows[0]["account"].ToString() + "'");
                                DataTable dtarc = this.acc.AccountFill("*", "where accountID='" + dtc.Rows[0]["account"].ToString() + "'");

                                // Undoes the incoming leg, e.g. a current balance of 1300 with
                                // incomemoney 300 gives 1000, written with two decimals and group
                                // separators.
                                decimal ir = Convert.ToDecimal(dtarr.Rows[0]["Vurrentbalance1"].ToString()) - Convert.ToDecimal(dtr.Rows[0]["incomemoney"].ToString());
                                liststrsql.Add("update account set Vurrentbalance1='" + ir.ToString("N2") + "' where accountID='" + dtr.Rows[0]["account"].ToString() + "'");

                                // Undoes the outgoing leg by adding the expense back, e.g. 0 plus
                                // 300 gives 300; both legs are then deleted by glID.
                                decimal ic = Convert.ToDecimal(dtarc.Rows[0]["Vurrentbalance1"].ToString()) + Convert.ToDecimal(dtc.Rows[0]["expensemoney"].ToString());
                                liststrsql.Add("update account set Vurrentbalance1='" + ic.ToString("N2") + "' where accountID='" + dtc.Rows[0]["account"].ToString() + "'");

                                liststrsql.Add("update account set zhsyzt='0' where accountID='" + ince.selectsz("account", "where ID='" + BH + "'") + "'");
                                liststrsql.Add("delete * from income where glID='" + glid + "'");
                                ince.IncomeAdd(liststrsql);
                            }
                            else if (LieBie == "直接注销")
                            {
                                // Direct deregistration is undone by writing back the balance
                                // captured in AccountMoney and clearing the flag.
                                this.acc.AccountUpdate("update account set Vurrentbalance1='" + AccountMoney + "' where accountID='" + AccountID + "'");
                                this.acc.AccountUpdate("update account set zhsyzt='0' where accountID='" + AccountID + "'");
                            }
                            else if (LieBie == "账户")
                            {
                                this.acc.AccountUpdate("update account set zhsyzt='0' where accountID='" + AccountID + "'");
                            }
                            // Resets all rollback state so a second cancel does nothing; SFXH "取消"
                            // also stops a credit-card loop still in progress.
                            BH = ""; LieBie = ""; SFCG = ""; AccountID = ""; AccountMoney = "0.00"; SFXH = "取消";
                        }
                    }
                }
                // Drops the pending checkbox edit, then stores the dialog's _ZhuXiao text in
                // Column7 of the row saved in Hang.
                this.jm_dgv_AccountGL.CancelEdit();
                this.jm_dgv_AccountGL.Rows[Hang].Cells["Column7"].Value = _ZhuXiao;
            }
        }

        /// <summary>
        /// 账户隐藏和设置控制
        /// </summary>
        void frmhide_MenueClike(string _ShouKong, string _AccountID, string _KongZhi)
        {
            // An empty _ShouKong means the hide dialog closed without a choice; otherwise Column6
            // is checked exactly when it is "true". Only the grid is updated here.
            if (_ShouKong != "")
            {
                this.jm_dgv_AccountGL.CancelEdit();
                this.jm_dgv_AccountGL.Rows[Hang].Cells["Column6"].Value = _ShouKong == "true";
            }
        }
        #endregion
    }
}
