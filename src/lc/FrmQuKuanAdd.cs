/*
 * Records a withdrawal as two income rows that share one glID: an expense row on the withdrawal
 * account and an income row on a cash destination account. Both accounts' Vurrentbalance1 values
 * change in the same statement list handed to ince.IncomeAdd. Load fills the pickers and, in
 * "Update" mode, loads the existing pair and keeps its original accounts and amounts in QKcunfang,
 * QXcunfang, cunfanmoney and QXcunfangmoney; QuKuanUpdate uses these to reverse and reapply
 * balances. JinEHS converts amounts through 人民币 and leaves the rates it used in QKHL and QXHL for
 * the beizhuone column. Attachment names live in jm_cbox_FuJian's Items and their source paths in
 * its Tag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Data;

namespace lc
{
    /// <summary>
    /// Derives from gy.FormFather, which supplies panel1, the _isSaveData flag and the OnSaveDate
    /// hook overridden below, since none of these is declared in this class.
    /// </summary>
    public class FrmQuKuanAdd : gy.FormFather
    {
        /// <summary>
        /// Leaves MoShi as the empty string, so jm_btn_Save_Click takes the update path, because
        /// only the exact value "ADD" selects QuKuanADD, while Load loads no existing record.
        /// </summary>
        public FrmQuKuanAdd()
        {
            InitializeComponent();
        }
        /// <summary>
        /// _moshi is compared against "ADD" and "Update", _ID is the ID of one income row of an
        /// existing pair, and _YZ presets the flag that lets restricted accounts be picked without
        /// the FrmAccountGL prompt.
        /// </summary>
        public FrmQuKuanAdd(string _moshi, string _ID, bool _YZ)
        {
            InitializeComponent();
            this.MoShi = _moshi;
            this.BianHao = _ID;
            YZ = _YZ;
        }

        /// <summary>
        /// Data-access objects are created again inside each method that uses them, so these fields
        /// only hold the most recent instance.
        /// </summary>
        private dal.income ince;
        private dal.account acc;
        private dal.User use;
        private dal.licaitaskDAL lc;
        /// <summary>
        /// Used by JinEHS, so it must be assigned (QuKuanADD and QuKuanUpdate do this first) before
        /// any conversion runs.
        /// </summary>
        private dal.DataZDMX zdmx;
        private string MoShi = "";
        /// <summary>
        /// ID of the income row the form was opened for; Load uses it only to find the shared glID.
        /// </summary>
        private string BianHao = "";
        /// <summary>
        /// glID for a new pair, written into both inserted rows so the expense and income halves
        /// can be found together later.
        /// </summary>
        private string LSID = "";
        /// <summary>
        /// Withdrawal account ID as loaded in Update mode; QuKuanUpdate compares it with the
        /// current selection to tell whether the account changed.
        /// </summary>
        private string QKcunfang = "";
        /// <summary>
        /// Destination account ID as loaded in Update mode, used the same way as QKcunfang.
        /// </summary>
        private string QXcunfang = "";
        /// <summary>
        /// Amount originally withdrawn, in the withdrawal account's currency; reversed or diffed
        /// against the new amount on update.
        /// </summary>
        private decimal cunfanmoney = 0.00M;
        /// <summary>
        /// Amount originally credited to the destination, in its own currency; subtracted from the
        /// old destination balance on update.
        /// </summary>
        private decimal QXcunfangmoney = 0.00M;
        /// <summary>
        /// Rates are kept as strings and start at "1"; JinEHS overwrites one only when that side's
        /// currency is not 人民币, so otherwise it keeps its earlier value.
        /// </summary>
        private string QKHL = "1";
        private string QXHL = "1";
        /// <summary>
        /// Once true, later account selections skip the FrmAccountGL check for accounts whose
        /// kongzhi is not "0".
        /// </summary>
        private bool YZ = false;

        private static string SqlText(string value)
        {
            // Doubles each single quote so a value can sit inside a single-quoted SQL literal,
            // e.g. it's becomes it''s; null becomes an empty literal.
            return value == null ? "" : value.Replace("'", "''");
        }

        //主键自动编号
        private void AutoID()
        {
            // Builds both row IDs: textBox1 takes the ID IncomeBianHao returns for today's
            // yyyyMMdd key, and textBox2 takes the next number after it.
            ince = new dal.income();
            // The round trip through ToShortDateString and ToDateTime drops the time of day before
            // the date is formatted as yyyyMMdd.
            textBox1.Text = ince.IncomeBianHao(Convert.ToDateTime(DateTime.Now.ToShortDateString()).ToString("yyyyMMdd"));
            string riqi;
            string xuhao;
            riqi = textBox1.Text.Substring(0, 8);
            // Keeps the first eight characters and adds one to the numeric remainder, padded to
            // four digits: a remainder of 0007 gives the same eight characters followed by 0008. A
            // non-numeric remainder makes Convert.ToInt32 throw.
            xuhao = (Convert.ToInt32(textBox1.Text.Substring(8)) + 1).ToString("0000");
            textBox2.Text = riqi + xuhao;
        }
        private void LSAutoID()
        {
            ince = new dal.income();
            // A fresh glID is fetched here; in Update mode it is fetched too but not written,
            // since the update statements leave glID alone.
            LSID = ince.IncomeAutoID();
        }
        //填充账户
        private void AccountFill()
        {
            acc = new dal.account();
            // The withdrawal list takes every account whose type name is not 现金, and the
            // destination list below takes only 现金 accounts, so one account can never appear in
            // both pickers.
            jm_cbox_QKaccount.DataSource = acc.AccountFillWithMore("where DataZDMX.name<>'现金'");
            jm_cbox_QKaccount.ValueMember = "accountID";
            jm_cbox_QKaccount.DisplayMember = "accountname";
            // No preselection, so the empty-Text checks at save time catch a picker the user never
            // touched.
            jm_cbox_QKaccount.SelectedIndex = -1;
            jm_cbox_ZJQuXiang.DataSource = acc.AccountFillWithMore("where DataZDMX.name='现金'");
            jm_cbox_ZJQuXiang.ValueMember = "accountID";
            jm_cbox_ZJQuXiang.DisplayMember = "accountname";
            jm_cbox_ZJQuXiang.SelectedIndex = -1;
        }
        //填充经手人
        private void UserFill()
        {
            use = new dal.User();
            // Fills every user; bianhao becomes the handler value stored in the income rows.
            jm_cbox_handler.DataSource = use.UserFill("*", "");
            jm_cbox_handler.ValueMember = "bianhao";
            jm_cbox_handler.DisplayMember = "zsname";
        }
        //理财项目填充
        private void LiCaiXiangMu()
        {
            // Rebuilds the project tree: IDs of four characters or fewer become root nodes, and
            // longer IDs become children of the root whose ID matches the child's ID minus its
            // last two characters.
            jm_cbox_lCXM.Nodes.Clear();
            this.lc = new dal.licaitaskDAL();
            System.Data.DataTable td = this.lc.FillLCtask("");
            if (td == null) return;
            if (td.Rows.Count < 1) return;
            for (int i = 0; i < td.Rows.Count; i++)
            {
                TreeNode nt = new TreeNode();
                // Rows whose first column is "0" are skipped and get no node.
                if (td.Rows[i][0].ToString() == "0")
                {
                }
                else
                {
                    nt.Tag = td.Rows[i]["licaiID"].ToString();
                    nt.Text = td.Rows[i]["licainame"].ToString();
                    // A child row shows lcxcmc instead of licainame; its Tag stays the full
                    // licaiID.
                    if (nt.Tag.ToString().Length > 4)
                    {
                        nt.Tag = td.Rows[i]["licaiID"].ToString();
                        nt.Text = td.Rows[i]["lcxcmc"].ToString();
                        for (int j = 0; j < jm_cbox_lCXM.Nodes.Count; j++)
                        {
                            // Compares numerically: child "010203" trimmed to "0102" gives 102,
                            // which matches a root tagged "0102". Only root nodes already added
                            // are searched, so a child listed before its parent, or one with no
                            // matching root, is dropped.
                            if (Convert.ToInt16(jm_cbox_lCXM.Nodes[j].Tag) == Convert.ToInt16(nt.Tag.ToString().Substring(0, nt.Tag.ToString().Length - 2)))
                            {
                                jm_cbox_lCXM.Nodes[j].Nodes.Add(nt);
                            }
                        }
                    }
                    else
                    {
                        jm_cbox_lCXM.Nodes.Add(nt);
                    }
                }
            }

        }
        /// <summary>
        /// Sends the base form's save hook down the same path as clicking Save.
        /// </summary>
        public override void OnSaveDate()
        {
            base.OnSaveDate();
            this.jm_btn_Save_Click(this.jm_btn_Save, new EventArgs());
        }
        //金额换算
        private decimal JinEHS(decimal _jine, string _bz1, string _bz2, string _QKHL, string _QXHL)
        {
            // Converts _jine from currency _bz1 to _bz2 through 人民币: multiply by the source rate,
            // then divide by the target rate. An empty rate argument means look up DataZDMX.mrz
            // for that currency name; a given rate is used as is. Example: 100 with rates 6.5 and
            // 7 gives 100 × 6.5 ÷ 7 = 92.857…, shown as 92.86.
            if (_bz1 != "人民币")
            {
                if (_QKHL == "")
                {
                    // The rate used is also stored in QKHL so the save can write it into the
                    // expense row's beizhuone.
                    QKHL = zdmx.GetName("DataZDMX.mrz", "where DataZDMX.name='" + _bz1 + "'");
                }
                else
                {
                    QKHL = _QKHL;
                }
                // Skipped entirely when the source is 人民币, leaving QKHL unchanged.
                _jine *= Convert.ToDecimal(QKHL);
            }
            if (_bz2 != "人民币")
            {
                if (_QXHL == "")
                {
                    QXHL = zdmx.GetName("DataZDMX.mrz", "where DataZDMX.name='" + _bz2 + "'");
                }
                else
                {
                    QXHL = _QXHL;
                }
                // Skipped when the target is 人民币, leaving QXHL unchanged; a zero rate here would
                // throw DivideByZeroException.
                _jine /= Convert.ToDecimal(QXHL);
            }
            return _jine;
        }
        /// <summary>
        /// Saves a new withdrawal: validate, check the withdrawal account can cover the amount,
        /// convert to the destination currency, then queue two balance updates and two inserts as
        /// one list for ince.IncomeAdd.
        /// </summary>
        private void QuKuanADD()
        {
            ince = new dal.income();
            acc = new dal.account();
            zdmx = new dal.DataZDMX();
            string lcid = "";//理财项目的编号
            string cfr = "";
            string bz = "";//储存最下方币种种类
            List<string> ls = new List<string>();
            string intocalcu = "";
            // mxID of the dictionary entry named 取款, written as ywlx on both rows to mark them as
            // a withdrawal.
            string ywlxquxian = zdmx.GetName("DataZDMX.mxID", "where DataZDMX.name='取款'");
            // The checks run in order and only the first failure is shown; nothing is written on
            // any of them.
            if (jm_dtp_qukuandate.Text == "")
            {
                MessageBox.Show("存款日期不允许为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (jm_cbox_QKaccount.Text == "")
            {
                MessageBox.Show("取款账户不允许为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (jm_cbox_ZJQuXiang.Text == "")
            {
                MessageBox.Show("资金去向账户不允许为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (jm_otxt_QKmoney.Text == "")
            {
                MessageBox.Show("金额不允许为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // An empty amount is replaced with 0.00, so the next save attempt hits the "must
                // be positive" check instead.
                jm_otxt_QKmoney.Text = "0.00";
            }
            else if (Convert.ToDecimal(jm_otxt_QKmoney.Text) <= 0M)
            {
                MessageBox.Show("请输入金额！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // dt1 is the withdrawal account row and dt2 the destination row; the checks below
                // read row 0 of each.
                DataTable dt1 = acc.AccountFill("*", "where accountID='" + jm_cbox_QKaccount.SelectedValue.ToString() + "'");
                DataTable dt2 = acc.AccountFill("*", "where accountID='" + jm_cbox_ZJQuXiang.SelectedValue.ToString() + "'");
                if (jm_cbox_QKaccount.Items.Count > 0 && jm_cbox_ZJQuXiang.Items.Count > 0)
                {
                    // Credit-card accounts are checked against limit plus balance, and only when
                    // Linmitremind is "1"; otherwise any amount is allowed.
                    if (dt1.Rows[0]["DataZDMX.name"].ToString() == "信用卡")
                    {
                        if (dt1.Rows[0]["Linmitremind"].ToString() == "1")
                        {
                            // Example: limit 5000 and balance -1200 give 3800 available, so
                            // withdrawing 4000 is refused and 3800 is accepted.
                            decimal yue = Convert.ToDecimal(dt1.Rows[0]["Overdraftlinit1"].ToString()) + Convert.ToDecimal(dt1.Rows[0]["Vurrentbalance1"].ToString());
                            if (yue < Convert.ToDecimal(jm_otxt_QKmoney.Text))
                            {

                                MessageBox.Show("取款金额大于当前取款账户金额！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                    }
                    else
                    {
                        // Non-card accounts need a non-zero balance and at least the amount
                        // requested.
                        if (Convert.ToDecimal(dt1.Rows[0]["Vurrentbalance1"].ToString()) == 0M)
                        {
                            MessageBox.Show("当前没有足够的金额可取！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        if (Convert.ToDecimal(jm_otxt_QKmoney.Text) > Convert.ToDecimal(dt1.Rows[0]["Vurrentbalance1"].ToString()))
                        {

                            MessageBox.Show("取款金额大于当前取款账户金额！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("请先进行账户登记！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (jm_cbox_lCXM.Text != "")
                {
                    // The project tree's Tag holds the selected project ID, set in
                    // jm_cbox_lCXM_AfterSelectedNode.
                    lcid = jm_cbox_lCXM.Tag.ToString();
                }
                if (jm_cbox_handler.Text != "")
                {
                    // The "更多…" entry is not a real user, so the selection falls back to index 0
                    // before its value is read.
                    if (jm_cbox_handler.Text == "更多…")
                    {
                        jm_cbox_handler.SelectedIndex = 0;
                    }

                    cfr = jm_cbox_handler.SelectedValue.ToString();
                }
                // bz and intocalcu are each account's bizhongoneID, stored in the bz column of the
                // matching row.
                bz = dt1.Rows[0]["bizhongoneID"].ToString();
                intocalcu = dt2.Rows[0]["bizhongoneID"].ToString();
                // Converted with freshly looked-up rates, since both rate arguments are empty;
                // this also sets QKHL and QXHL for any non-人民币 side.
                decimal zjqxmoney = JinEHS(Convert.ToDecimal(jm_otxt_QKmoney.Text), dt1.Rows[0]["DataZDMX_1.name"].ToString(), dt2.Rows[0]["DataZDMX_1.name"].ToString(), "", "");
                // Different currencies need a Yes in the confirmation; No returns before any
                // statement is queued or any file copied.
                if (dt1.Rows[0]["DataZDMX_1.name"].ToString() != dt2.Rows[0]["DataZDMX_1.name"].ToString())
                {
                    if (MessageBox.Show("取款账户“" + jm_cbox_QKaccount.Text + "”的币种为" + dt1.Rows[0]["DataZDMX_1.name"].ToString() +
                        "，资金去向账户“" + jm_cbox_ZJQuXiang.Text + "”的币种为" + dt2.Rows[0]["DataZDMX_1.name"].ToString() + "\n\n不同币种账户之间转账，需要进行金额换算。\n\n是否进行“" + dt1.Rows[0]["DataZDMX_1.name"].ToString() + "”换算“" + dt2.Rows[0]["DataZDMX_1.name"].ToString() +
                        "”\n\n首先“" + dt1.Rows[0]["DataZDMX_1.name"].ToString() + "”换算成“人民币”，然后把换算后的“人民币”换算成“" + dt2.Rows[0]["DataZDMX_1.name"].ToString() + "”，\n\n换算后的金额为“" +
                        zjqxmoney.ToString("N2") + dt2.Rows[0]["DataZDMX_1.name"].ToString() + "”,因外币币种汇率不同，所以换算后金额可能存在差异。"
                        , "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                    {
                        return;
                    }
                }
                // The withdrawal account loses the amount as entered, in its own currency.
                decimal qkmoney = Convert.ToDecimal(dt1.Rows[0]["Vurrentbalance1"].ToString()) - Convert.ToDecimal(jm_otxt_QKmoney.Text);
                ls.Add("update account set Vurrentbalance1='" + qkmoney.ToString("N2") + "' where accountID='" + dt1.Rows[0]["accountID"].ToString() + "'");
                // The destination gains the converted amount rounded to two decimals, the same
                // figure written as incomemoney below.
                decimal zjmoney = Convert.ToDecimal(dt2.Rows[0]["Vurrentbalance1"].ToString()) + Convert.ToDecimal(zjqxmoney.ToString("N2"));
                ls.Add("update account set Vurrentbalance1='" + zjmoney.ToString("N2") + "' where accountID='" + dt2.Rows[0]["accountID"].ToString() + "'");

                string temfujian = "";
                // Joins the attachment names with '#' for beizhutwo and copies each source path
                // (the Tag entry at the same index) into the Image folder under its stored name.
                // The copies happen before IncomeAdd runs.
                for (int i = 0; i < jm_cbox_FuJian.Items.Count; i++)
                {
                    if (i == 0)
                    {
                        temfujian = jm_cbox_FuJian.Items[i].ToString();
                    }
                    else
                    {
                        temfujian = temfujian + "#" + jm_cbox_FuJian.Items[i].ToString();
                    }
                    System.IO.File.Copy(jm_cbox_FuJian.Tag.ToString().Split('#')[i], Application.StartupPath + "\\Image\\" + jm_cbox_FuJian.Items[i].ToString());
                }
                // Expense row: ID from textBox1, amount as expensemoney, QKHL as beizhuone and the
                // attachment list as beizhutwo.
                ls.Add("insert into income(ID,glID,incomedate,account,accounttypeID,expensemoney,incomemoney,ywlx,lcjhxm,handler,beizhu,bz,beizhuone,beizhutwo) values('" + SqlText(textBox1.Text) + "','" + SqlText(this.LSID) + "','" + SqlText(jm_dtp_qukuandate.Text) + "','" + SqlText(jm_cbox_QKaccount.SelectedValue.ToString()) + "','" + SqlText(dt1.Rows[0]["accounttype"].ToString()) + "','" + SqlText(jm_otxt_QKmoney.Text) + "','0.00','" + SqlText(ywlxquxian) + "','" + SqlText(lcid) + "','" + SqlText(cfr) + "','" + SqlText(jm_txt_sm.Text) + "','" + SqlText(bz) + "','" + SqlText(this.QKHL) + "','" + SqlText(temfujian) + "')");
                // Income row: ID from textBox2, the converted amount as incomemoney and QXHL as
                // beizhuone; it carries no attachments.
                ls.Add("insert into income(ID,glID,incomedate,account,accounttypeID,expensemoney,incomemoney,ywlx,lcjhxm,handler,beizhu,bz,beizhuone) values('" + SqlText(textBox2.Text) + "','" + SqlText(this.LSID) + "','" + SqlText(jm_dtp_qukuandate.Text) + "','" + SqlText(jm_cbox_ZJQuXiang.SelectedValue.ToString()) + "','" + SqlText(dt2.Rows[0]["accounttype"].ToString()) + "','0.00','" + zjqxmoney.ToString("N2") + "','" + SqlText(ywlxquxian) + "','" + SqlText(lcid) + "','" + SqlText(cfr) + "','" + SqlText(jm_txt_sm.Text) + "','" + SqlText(intocalcu) + "','" + SqlText(this.QXHL) + "')");

                // IncomeAdd receives the whole list; the form reacts only when it returns true,
                // and on false it stays open with its input intact.
                if (ince.IncomeAdd(ls))
                {
                    _isSaveData = true;
                    gy.RiZhiGuanLi.RiZhi("增加取款");
                    // Without continuous entry the form closes; with it, the fields are cleared
                    // for another withdrawal.
                    if (!jm_ckbox_LianXu.Checked)
                    {
                        this.Close();
                    }
                    else
                    {
                        jm_dtp_qukuandate.Text = System.DateTime.Now.ToString("yyyy-MM-dd");
                        jm_txt_bankname.Text = "";
                        jm_cbox_QKaccount.SelectedIndex = -1;
                        jm_cbox_ZJQuXiang.SelectedIndex = -1;
                        jm_otxt_QKmoney.Text = "0.00";
                        jm_cbox_lCXM.Text = "";
                        jm_cbox_lCXM.Tag = null;
                        jm_cbox_handler.SelectedIndex = -1;
                        jm_txt_sm.Text = "";
                        jm_cbox_FuJian.Items.Clear();
                        jm_cbox_FuJian.Tag = null;
                        // New IDs and a new glID are needed so the next save does not reuse this
                        // pair's keys; QKHL and QXHL are not reset.
                        this.AutoID();
                        this.LSAutoID();

                    }
                }
            }
        }
        //修改
        private void QuKuanUpdate()
        {
            // Edits an existing pair. The original accounts and amounts come from Load; which of
            // four cases runs depends on whether the withdrawal account, the destination account,
            // both or neither changed. Each case queues balance updates that undo the old effect
            // and apply the new one, then both income rows are updated.
            ince = new dal.income();
            acc = new dal.account();
            zdmx = new dal.DataZDMX();
            string lcid = "";//理财项目的编号
            string cfr = "";
            string bz = "";//储存最下方币种种类
            List<string> ls = new List<string>();
            string intocalcu = "";
            string ywlxquxian = zdmx.GetName("DataZDMX.mxID", "where DataZDMX.name='取款'");
            // bwqk and bwzjqx stay empty unless that side's account changed; they then add
            // account, accounttypeID and beizhuone to the row's UPDATE.
            string bwqk = "";
            string bwzjqx = "";
            if (jm_dtp_qukuandate.Text == "")
            {
                MessageBox.Show("取款日期不允许为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (jm_cbox_QKaccount.Text == "")
            {
                MessageBox.Show("取款不允许为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (jm_cbox_ZJQuXiang.Text == "")
            {
                MessageBox.Show("资金支向账户不允许为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (jm_otxt_QKmoney.Text == "")
            {
                MessageBox.Show("金额不允许为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                jm_otxt_QKmoney.Text = "0.00";
            }
            else if (Convert.ToDecimal(jm_otxt_QKmoney.Text) <= 0M)
            {
                MessageBox.Show("请输入金额！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                if (jm_cbox_lCXM.Text != "")
                {
                    lcid = jm_cbox_lCXM.Tag.ToString();
                }
                if (jm_cbox_handler.Text != "")
                {
                    if (jm_cbox_handler.Text == "更多…")
                    {
                        jm_cbox_handler.SelectedIndex = 0;
                    }
                    cfr = jm_cbox_handler.SelectedValue.ToString();
                }
                // dt11 and dt22 are the newly selected accounts; dt111 and dt222 are the accounts
                // the pair originally used.
                DataTable dt11 = acc.AccountFill("*", "where accountID='" + jm_cbox_QKaccount.SelectedValue.ToString() + "'");
                DataTable dt22 = acc.AccountFill("*", "where accountID='" + jm_cbox_ZJQuXiang.SelectedValue.ToString() + "'");
                DataTable dt111 = acc.AccountFill("*", "where accountID='" + QKcunfang + "'");
                DataTable dt222 = acc.AccountFill("*", "where accountID='" + QXcunfang + "'");
                // The rates stored with the pair; an unchanged side reuses its stored rate rather
                // than a fresh lookup.
                string bzqk = ince.selectsz("beizhuone", "where ID='" + textBox1.Text + "'");
                string bzzj = ince.selectsz("beizhuone", "where ID='" + textBox2.Text + "'");
                if (jm_cbox_QKaccount.Items.Count > 0 && jm_cbox_ZJQuXiang.Items.Count > 0)
                {
                    // Neither account changed: the destination must still hold the amount it was
                    // first credited, and the withdrawal account must cover any increase.
                    if (this.QKcunfang == jm_cbox_QKaccount.SelectedValue.ToString() && this.QXcunfang == jm_cbox_ZJQuXiang.SelectedValue.ToString())
                    {
                        if (dt22.Rows[0]["DataZDMX.name"].ToString() == "信用卡")
                        {
                            decimal yue = Convert.ToDecimal(dt22.Rows[0]["Overdraftlinit1"].ToString()) + Convert.ToDecimal(dt22.Rows[0]["Vurrentbalance1"].ToString());
                            // For credit cards the limit is added to the balance; this check
                            // applies whatever Linmitremind holds.
                            if (yue < QXcunfangmoney)
                            {
                                MessageBox.Show("资金去向账户余额不足！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                        else
                        {
                            if (Convert.ToDecimal(dt22.Rows[0]["Vurrentbalance1"].ToString()) < QXcunfangmoney)
                            {
                                MessageBox.Show("资金去向账户余额不足！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                        // Only an increase needs cover: old 500 and new 800 require 300 available;
                        // a decrease needs no check.
                        if (cunfanmoney < Convert.ToDecimal(jm_otxt_QKmoney.Text))
                        {
                            decimal tiqumoney = Convert.ToDecimal(jm_otxt_QKmoney.Text) - cunfanmoney;
                            if (dt11.Rows[0]["DataZDMX.name"].ToString() == "信用卡")
                            {
                                decimal yue = Convert.ToDecimal(dt11.Rows[0]["Overdraftlinit1"].ToString()) + Convert.ToDecimal(dt11.Rows[0]["Vurrentbalance1"].ToString());
                                if (yue < tiqumoney)
                                {
                                    MessageBox.Show("取款账户余额不足！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }
                            }
                            else
                            {
                                if (Convert.ToDecimal(dt11.Rows[0]["Vurrentbalance1"].ToString()) < tiqumoney)
                                {
                                    MessageBox.Show("取款账户余额不足！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }
                            }
                        }
                    }
                    else if (this.QKcunfang != jm_cbox_QKaccount.SelectedValue.ToString() && this.QXcunfang == jm_cbox_ZJQuXiang.SelectedValue.ToString())
                    {
                        if (dt11.Rows[0]["DataZDMX.name"].ToString() == "信用卡")
                        {
                            decimal yue = Convert.ToDecimal(dt11.Rows[0]["Overdraftlinit1"].ToString()) + Convert.ToDecimal(dt11.Rows[0]["Vurrentbalance1"].ToString());
                            if (yue < Convert.ToDecimal(jm_otxt_QKmoney.Text))
                            {
                                MessageBox.Show("取款账户余额不足！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                        else
                        {
                            if (Convert.ToDecimal(dt11.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(jm_otxt_QKmoney.Text))
                            {
                                MessageBox.Show("取款账户余额不足！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                        if (dt22.Rows[0]["DataZDMX.name"].ToString() == "信用卡")
                        {
                            decimal yue = Convert.ToDecimal(dt22.Rows[0]["Overdraftlinit1"].ToString()) + Convert.ToDecimal(dt22.Rows[0]["Vurrentbalance1"].ToString());
                            if (yue < QXcunfangmoney)
                            {
                                MessageBox.Show("资金去向账户余额不足！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                        else
                        {
                            if (Convert.ToDecimal(dt22.Rows[0]["Vurrentbalance1"].ToString()) < QXcunfangmoney)
                            {
                                MessageBox.Show("资金去向账户余额不足！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                    }
                    else if (this.QKcunfang == jm_cbox_QKaccount.SelectedValue.ToString() && this.QXcunfang != jm_cbox_ZJQuXiang.SelectedValue.ToString())
                    {
                        if (dt222.Rows[0]["DataZDMX.name"].ToString() == "信用卡")
                        {
                            decimal yue = Convert.ToDecimal(dt222.Rows[0]["Overdraftlinit1"].ToString()) + Convert.ToDecimal(dt222.Rows[0]["Vurrentbalance1"].ToString());
                            if (yue < QXcunfangmoney)
                            {
                                MessageBox.Show("增加时资金去向账户余额不足！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                        else
                        {
                            if (Convert.ToDecimal(dt222.Rows[0]["Vurrentbalance1"].ToString()) < QXcunfangmoney)
                            {
                                MessageBox.Show("增加时资金去向账户余额不足！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                        if (cunfanmoney < Convert.ToDecimal(jm_otxt_QKmoney.Text))
                        {
                            decimal tiqumoney = Convert.ToDecimal(jm_otxt_QKmoney.Text) - cunfanmoney;
                            if (dt11.Rows[0]["DataZDMX.name"].ToString() == "信用卡")
                            {
                                decimal yue = Convert.ToDecimal(dt11.Rows[0]["Overdraftlinit1"].ToString()) + Convert.ToDecimal(dt11.Rows[0]["Vurrentbalance1"].ToString());
                                if (yue < tiqumoney)
                                {
                                    MessageBox.Show("取款账户余额不足！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }
                            }
                            else
                            {
                                if (Convert.ToDecimal(dt11.Rows[0]["Vurrentbalance1"].ToString()) < tiqumoney)
                                {
                                    MessageBox.Show("取款账户余额不足！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }
                            }
                        }
                    }
                    else if (this.QKcunfang != jm_cbox_QKaccount.SelectedValue.ToString() && this.QXcunfang != jm_cbox_ZJQuXiang.SelectedValue.ToString())
                    {
                        if (dt11.Rows[0]["DataZDMX.name"].ToString() == "信用卡")
                        {
                            decimal yue1 = Convert.ToDecimal(dt11.Rows[0]["Overdraftlinit1"].ToString()) + Convert.ToDecimal(dt11.Rows[0]["Vurrentbalance1"].ToString());
                            if (yue1 < Convert.ToDecimal(jm_otxt_QKmoney.Text))
                            {
                                MessageBox.Show("取款账户余额不足！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                        else
                        {
                            if (Convert.ToDecimal(dt11.Rows[0]["Vurrentbalance1"].ToString()) < Convert.ToDecimal(jm_otxt_QKmoney.Text))
                            {
                                MessageBox.Show("取款账户余额不足！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                        if (dt222.Rows[0]["DataZDMX.name"].ToString() == "信用卡")
                        {
                            decimal yue = Convert.ToDecimal(dt222.Rows[0]["Overdraftlinit1"].ToString()) + Convert.ToDecimal(dt222.Rows[0]["Vurrentbalance1"].ToString());
                            if (yue < QXcunfangmoney)
                            {
                                MessageBox.Show("增加时资金去向账户余额不足！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                        else
                        {
                            if (Convert.ToDecimal(dt222.Rows[0]["Vurrentbalance1"].ToString()) < QXcunfangmoney)
                            {
                                MessageBox.Show("增加时资金去向账户余额不足！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show("请先进行账户登记！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // bz and intocalcu come from the current selections, so they follow any account
                // change.
                bz = dt11.Rows[0]["bizhongoneID"].ToString();
                intocalcu = dt22.Rows[0]["bizhongoneID"].ToString();
                if (this.QKcunfang == jm_cbox_QKaccount.SelectedValue.ToString() && this.QXcunfang == jm_cbox_ZJQuXiang.SelectedValue.ToString())
                {
                    if (dt11.Rows[0]["DataZDMX_1.name"].ToString() != dt22.Rows[0]["DataZDMX_1.name"].ToString())
                    {
                        // Preview for the dialog using the stored rates: amount × bzqk ÷ bzzj.
                        // Example: 100 × 6.5 ÷ 1 = 650.00.
                        decimal changemoney = Convert.ToDecimal(jm_otxt_QKmoney.Text) * Convert.ToDecimal(bzqk) / Convert.ToDecimal(bzzj);
                        if (MessageBox.Show("取款账户“" + this.jm_cbox_QKaccount.Text + "”的币种为" + dt11.Rows[0]["DataZDMX_1.name"].ToString() +
                           "，资金去向账户“" + this.jm_cbox_ZJQuXiang.Text + "”的币种为" + dt22.Rows[0]["DataZDMX_1.name"].ToString() + "\n\n不同币种账户之间转账，需要进行金额换算。\n\n是否进行“" + dt11.Rows[0]["DataZDMX_1.name"].ToString() + "”换算“" + dt22.Rows[0]["DataZDMX_1.name"].ToString() +
                           "”\n\n首先“" + dt11.Rows[0]["DataZDMX_1.name"].ToString() + "”换算成“人民币”，然后把换算后的“人民币”换算成“" + dt22.Rows[0]["DataZDMX_1.name"].ToString() + "”，\n\n换算后的金额为“" +
                           changemoney.ToString("N2") + dt22.Rows[0]["DataZDMX_1.name"].ToString() + "”,因外币币种汇率不同，所以换算后金额可能存在差异。"
                           , "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                        {
                            return;
                        }
                    }
                    // Only the difference moves. Same currency, old 500 and new 300: the
                    // withdrawal account gets 200 back and the destination loses 200; new 800
                    // takes 300 more and adds 300.
                    if (cunfanmoney > Convert.ToDecimal(jm_otxt_QKmoney.Text))
                    {
                        decimal cha = cunfanmoney - Convert.ToDecimal(jm_otxt_QKmoney.Text);
                        decimal qkmoney1 = Convert.ToDecimal(dt11.Rows[0]["Vurrentbalance1"].ToString()) + cha;
                        ls.Add("update account set Vurrentbalance1='" + qkmoney1 + "' where accountID='" + dt11.Rows[0]["accountID"].ToString() + "'");
                        decimal jine = JinEHS(cunfanmoney - Convert.ToDecimal(jm_otxt_QKmoney.Text), dt11.Rows[0]["DataZDMX_1.name"].ToString(), dt22.Rows[0]["DataZDMX_1.name"].ToString(), bzqk, bzzj);
                        decimal qxmoney1 = Convert.ToDecimal(dt22.Rows[0]["Vurrentbalance1"].ToString()) - Convert.ToDecimal(jine.ToString("N2"));
                        ls.Add("update account set Vurrentbalance1='" + qxmoney1.ToString("N2") + "' where accountID='" + dt22.Rows[0]["accountID"].ToString() + "'");
                    }
                    else
                    {
                        decimal cha = Convert.ToDecimal(jm_otxt_QKmoney.Text) - cunfanmoney;
                        decimal qkmoney1 = Convert.ToDecimal(dt11.Rows[0]["Vurrentbalance1"].ToString()) - cha;
                        ls.Add("update account set Vurrentbalance1='" + qkmoney1 + "' where accountID='" + dt11.Rows[0]["accountID"].ToString() + "'");
                        decimal jine = JinEHS(Convert.ToDecimal(jm_otxt_QKmoney.Text) - cunfanmoney, dt11.Rows[0]["DataZDMX_1.name"].ToString(), dt22.Rows[0]["DataZDMX_1.name"].ToString(), bzqk, bzzj);
                        decimal qxmoney1 = Convert.ToDecimal(dt22.Rows[0]["Vurrentbalance1"].ToString()) + Convert.ToDecimal(jine.ToString("N2"));
                        ls.Add("update account set Vurrentbalance1='" + qxmoney1.ToString("N2") + "' where accountID='" + dt22.Rows[0]["accountID"].ToString() + "'");
                    }
                }
                else if (this.QKcunfang != jm_cbox_QKaccount.SelectedValue.ToString() && this.QXcunfang == jm_cbox_ZJQuXiang.SelectedValue.ToString())
                {
                    // The new withdrawal account gets a fresh rate lookup; the unchanged
                    // destination keeps its stored rate.
                    decimal jine1 = JinEHS(Convert.ToDecimal(jm_otxt_QKmoney.Text), dt11.Rows[0]["DataZDMX_1.name"].ToString(), dt22.Rows[0]["DataZDMX_1.name"].ToString(), "", bzzj);
                    if (dt11.Rows[0]["DataZDMX_1.name"].ToString() != dt22.Rows[0]["DataZDMX_1.name"].ToString())
                    {
                        if (MessageBox.Show("取款账户“" + this.jm_cbox_QKaccount.Text + "”的币种为" + dt11.Rows[0]["DataZDMX_1.name"].ToString() +
                           "，资金去向账户“" + this.jm_cbox_ZJQuXiang.Text + "”的币种为" + dt22.Rows[0]["DataZDMX_1.name"].ToString() + "\n\n不同币种账户之间转账，需要进行金额换算。\n\n是否进行“" + dt11.Rows[0]["DataZDMX_1.name"].ToString() + "”换算“" + dt22.Rows[0]["DataZDMX_1.name"].ToString() +
                           "”\n\n首先“" + dt11.Rows[0]["DataZDMX_1.name"].ToString() + "”换算成“人民币”，然后把换算后的“人民币”换算成“" + dt22.Rows[0]["DataZDMX_1.name"].ToString() + "”，\n\n换算后的金额为“" +
                           jine1.ToString("N2") + dt22.Rows[0]["DataZDMX_1.name"].ToString() + "”,因外币币种汇率不同，所以换算后金额可能存在差异。"
                           , "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                        {
                            return;
                        }
                    }
                    bwqk = ",account='" + SqlText(jm_cbox_QKaccount.SelectedValue.ToString()) + "',accounttypeID='" + SqlText(dt11.Rows[0]["accounttype"].ToString()) + "',beizhuone='" + SqlText(this.QKHL) + "'";
                    // The old withdrawal account is refunded its original amount, and the new one
                    // is charged the full amount.
                    decimal cunnewqk = Convert.ToDecimal(dt111.Rows[0]["Vurrentbalance1"].ToString()) + cunfanmoney;
                    ls.Add("update account set Vurrentbalance1='" + cunnewqk + "' where accountID='" + dt111.Rows[0]["accountID"].ToString() + "'");
                    decimal qkmoney = Convert.ToDecimal(dt11.Rows[0]["Vurrentbalance1"].ToString()) - Convert.ToDecimal(jm_otxt_QKmoney.Text);
                    ls.Add("update account set Vurrentbalance1='" + qkmoney + "' where accountID='" + dt11.Rows[0]["accountID"].ToString() + "'");
                    decimal cunzjqx = 0.00M;
                    // Both updates start from dt22's balance as read before the save, so the
                    // second, final value replaces the first. Example: balance 1000, original
                    // credit 200 and new credit 350 give 800, then 1150.
                    cunzjqx = Convert.ToDecimal(dt22.Rows[0]["Vurrentbalance1"].ToString()) - QXcunfangmoney;
                    ls.Add("update account set Vurrentbalance1='" + cunzjqx.ToString("N2") + "' where accountID='" + dt22.Rows[0]["accountID"].ToString() + "'");
                    cunzjqx = Convert.ToDecimal(cunzjqx.ToString("N2")) + Convert.ToDecimal(jine1.ToString("N2"));
                    ls.Add("update account set Vurrentbalance1='" + cunzjqx.ToString("N2") + "' where accountID='" + dt22.Rows[0]["accountID"].ToString() + "'");
                }
                else if (this.QKcunfang == jm_cbox_QKaccount.SelectedValue.ToString() && this.QXcunfang != jm_cbox_ZJQuXiang.SelectedValue.ToString())
                {
                    // The unchanged withdrawal account keeps its stored rate; the new destination
                    // gets a fresh lookup.
                    decimal jine1 = JinEHS(Convert.ToDecimal(jm_otxt_QKmoney.Text), dt11.Rows[0]["DataZDMX_1.name"].ToString(), dt22.Rows[0]["DataZDMX_1.name"].ToString(), bzqk, "");
                    if (dt11.Rows[0]["DataZDMX_1.name"].ToString() != dt22.Rows[0]["DataZDMX_1.name"].ToString())
                    {
                        if (MessageBox.Show("取款账户“" + this.jm_cbox_QKaccount.Text + "”的币种为" + dt11.Rows[0]["DataZDMX_1.name"].ToString() +
                           "，资金去向账户“" + this.jm_cbox_ZJQuXiang.Text + "”的币种为" + dt22.Rows[0]["DataZDMX_1.name"].ToString() + "\n\n不同币种账户之间转账，需要进行金额换算。\n\n是否进行“" + dt11.Rows[0]["DataZDMX_1.name"].ToString() + "”换算“" + dt22.Rows[0]["DataZDMX_1.name"].ToString() +
                           "”\n\n首先“" + dt11.Rows[0]["DataZDMX_1.name"].ToString() + "”换算成“人民币”，然后把换算后的“人民币”换算成“" + dt22.Rows[0]["DataZDMX_1.name"].ToString() + "”，\n\n换算后的金额为“" +
                           jine1.ToString("N2") + dt22.Rows[0]["DataZDMX_1.name"].ToString() + "”,因外币币种汇率不同，所以换算后金额可能存在差异。"
                           , "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                        {
                            return;
                        }
                    }
                    bwzjqx = ",account='" + SqlText(jm_cbox_ZJQuXiang.SelectedValue.ToString()) + "',accounttypeID='" + SqlText(dt22.Rows[0]["accounttype"].ToString()) + "',beizhuone='" + SqlText(this.QXHL) + "'";
                    // The old destination loses its original credit and the new one gains the
                    // converted amount.
                    decimal cunzjqx = Convert.ToDecimal(dt222.Rows[0]["Vurrentbalance1"].ToString()) - QXcunfangmoney;
                    ls.Add("update account set Vurrentbalance1='" + cunzjqx.ToString("N2") + "' where accountID='" + dt222.Rows[0]["accountID"].ToString() + "'");
                    decimal newzjqx = Convert.ToDecimal(dt22.Rows[0]["Vurrentbalance1"].ToString()) + Convert.ToDecimal(jine1.ToString("N2"));
                    ls.Add("update account set Vurrentbalance1='" + newzjqx.ToString("N2") + "' where accountID='" + dt22.Rows[0]["accountID"].ToString() + "'");
                    decimal newqk = 0.00M;
                    // The withdrawal account moves only by the difference between the old and new
                    // amounts, as in the unchanged case.
                    if (cunfanmoney > Convert.ToDecimal(jm_otxt_QKmoney.Text))
                    {
                        decimal cha = cunfanmoney - Convert.ToDecimal(jm_otxt_QKmoney.Text);
                        newqk = Convert.ToDecimal(dt11.Rows[0]["Vurrentbalance1"].ToString()) + cha;
                    }
                    else
                    {
                        decimal cha = Convert.ToDecimal(jm_otxt_QKmoney.Text) - cunfanmoney;
                        newqk = Convert.ToDecimal(dt11.Rows[0]["Vurrentbalance1"].ToString()) - cha;
                    }
                    ls.Add("update account set Vurrentbalance1='" + newqk.ToString("N2") + "' where accountID='" + dt11.Rows[0]["accountID"].ToString() + "'");
                }
                else if (this.QKcunfang != jm_cbox_QKaccount.SelectedValue.ToString() && this.QXcunfang != jm_cbox_ZJQuXiang.SelectedValue.ToString())
                {
                    // Both sides are new, so both rates are looked up fresh.
                    decimal jine1 = JinEHS(Convert.ToDecimal(jm_otxt_QKmoney.Text), dt11.Rows[0]["DataZDMX_1.name"].ToString(), dt22.Rows[0]["DataZDMX_1.name"].ToString(), "", "");
                    if (dt11.Rows[0]["DataZDMX_1.name"].ToString() != dt22.Rows[0]["DataZDMX_1.name"].ToString())
                    {
                        if (MessageBox.Show("取款账户“" + this.jm_cbox_QKaccount.Text + "”的币种为" + dt11.Rows[0]["DataZDMX_1.name"].ToString() +
                           "，资金去向账户“" + this.jm_cbox_ZJQuXiang.Text + "”的币种为" + dt22.Rows[0]["DataZDMX_1.name"].ToString() + "\n\n不同币种账户之间转账，需要进行金额换算。\n\n是否进行“" + dt11.Rows[0]["DataZDMX_1.name"].ToString() + "”换算“" + dt22.Rows[0]["DataZDMX_1.name"].ToString() +
                           "”\n\n首先“" + dt11.Rows[0]["DataZDMX_1.name"].ToString() + "”换算成“人民币”，然后把换算后的“人民币”换算成“" + dt22.Rows[0]["DataZDMX_1.name"].ToString() + "”，\n\n换算后的金额为“" +
                           jine1.ToString("N2") + dt22.Rows[0]["DataZDMX_1.name"].ToString() + "”,因外币币种汇率不同，所以换算后金额可能存在差异。"
                           , "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                        {
                            return;
                        }
                    }
                    bwqk = ",account='" + SqlText(jm_cbox_QKaccount.SelectedValue.ToString()) + "',accounttypeID='" + SqlText(dt11.Rows[0]["accounttype"].ToString()) + "',beizhuone='" + SqlText(this.QKHL) + "'";
                    bwzjqx = ",account='" + SqlText(jm_cbox_ZJQuXiang.SelectedValue.ToString()) + "',accounttypeID='" + SqlText(dt22.Rows[0]["accounttype"].ToString()) + "',beizhuone='" + SqlText(this.QXHL) + "'";
                    // Four separate updates: refund the old withdrawal account, take back the old
                    // credit, charge the new withdrawal account and credit the new destination.
                    // The two pickers hold different account types, so no two of these statements
                    // target the same account.
                    decimal newqk = Convert.ToDecimal(dt111.Rows[0]["Vurrentbalance1"].ToString()) + cunfanmoney;
                    ls.Add("update account set Vurrentbalance1='" + newqk + "' where accountID='" + dt111.Rows[0]["accountID"].ToString() + "'");
                    decimal newzjqx = Convert.ToDecimal(dt222.Rows[0]["Vurrentbalance1"].ToString()) - QXcunfangmoney;
                    ls.Add("update account set Vurrentbalance1='" + newzjqx.ToString("N2") + "' where accountID='" + dt222.Rows[0]["accountID"].ToString() + "'");
                    decimal qkmoney = Convert.ToDecimal(dt11.Rows[0]["Vurrentbalance1"].ToString()) - Convert.ToDecimal(jm_otxt_QKmoney.Text);
                    ls.Add("update account set Vurrentbalance1='" + qkmoney + "' where accountID='" + dt11.Rows[0]["accountID"].ToString() + "'");
                    decimal zjqx = Convert.ToDecimal(dt22.Rows[0]["Vurrentbalance1"].ToString()) + Convert.ToDecimal(jine1.ToString("N2"));
                    ls.Add("update account set Vurrentbalance1='" + zjqx.ToString("N2") + "' where accountID='" + dt22.Rows[0]["accountID"].ToString() + "'");
                }

                // All attachment names, loaded and new, are joined with '#' for beizhutwo.
                string fujian = "";
                for (int i = 0; i < jm_cbox_FuJian.Items.Count; i++)
                {
                    if (i == 0)
                    {
                        fujian = jm_cbox_FuJian.Items[i].ToString();
                    }
                    else
                    {
                        fujian = fujian + "#" + jm_cbox_FuJian.Items[i].ToString();
                    }
                }
                if (jm_cbox_FuJian.Tag != null)
                {
                    string[] yubeifen = jm_cbox_FuJian.Tag.ToString().Split('#');
                    string[] xinwenjian = fujian.Split('#');
                    // Tag holds paths only for the most recently added items, so ix starts at the
                    // first of them. Example: two loaded names and one new path give 3 − 1 = 2,
                    // and path 0 is copied under name 2.
                    int ix = xinwenjian.Length - yubeifen.Length;
                    for (int i = 0; i < yubeifen.Length; i++)
                    {
                        // Empty entries are skipped and do not advance ix.
                        if (yubeifen[i] != "")
                        {
                            System.IO.File.Copy(yubeifen[i], Application.StartupPath + "\\Image\\" + xinwenjian[ix]);
                            ix++;
                        }
                    }
                }
                // Updates the expense row; bwqk adds the account columns only when the withdrawal
                // account changed.
                ls.Add("update income set incomedate='" + SqlText(jm_dtp_qukuandate.Text) + "',expensemoney='" + SqlText(jm_otxt_QKmoney.Text) + "',incomemoney='0.00',ywlx='" + SqlText(ywlxquxian) + "',lcjhxm='" + SqlText(lcid) + "',handler='" + SqlText(cfr) + "',beizhu='" + SqlText(this.jm_txt_sm.Text) + "'" + bwqk + ",bz='" + SqlText(bz) + "',beizhutwo='" + SqlText(fujian) + "' where ID='" + SqlText(textBox1.Text) + "'");
                // The income amount is recomputed from the QKHL and QXHL left by this save's
                // conversion: 100 × 6.5 ÷ 1 = 650.00. A 人民币 side keeps whatever rate that field
                // already held.
                decimal lji = Convert.ToDecimal(this.jm_otxt_QKmoney.Text) * Convert.ToDecimal(this.QKHL) / Convert.ToDecimal(QXHL);
                // Updates the income row with the recomputed amount; bwzjqx adds the account
                // columns only when the destination changed.
                ls.Add("update income set incomedate='" + SqlText(jm_dtp_qukuandate.Text) + "',expensemoney='0.00',incomemoney='" + lji.ToString("N2") + "',ywlx='" + SqlText(ywlxquxian) + "',lcjhxm='" + SqlText(lcid) + "',handler='" + SqlText(cfr) + "',beizhu='" + SqlText(this.jm_txt_sm.Text) + "'" + bwzjqx + ",bz='" + SqlText(intocalcu) + "' where ID='" + SqlText(textBox2.Text) + "'");
                // Update mode always closes after a successful save, since continuous entry is
                // hidden in this mode.
                if (ince.IncomeAdd(ls))
                {
                    _isSaveData = true;
                    gy.RiZhiGuanLi.RiZhi("修改取款");
                    this.Close();
                }
            }
        }
        /// <summary>
        /// Prepares the form; the steps run in order so the pickers are filled before Update mode
        /// selects values in them.
        /// </summary>
        private void FrmQuKuanAdd_Load(object sender, EventArgs e)
        {
            // The project tree's text can change only through node selection, so its Tag always
            // matches its text.
            jm_cbox_lCXM.TextReadOnly = true;
            this.AutoID();
            this.LSAutoID();
            this.AccountFill();
            this.UserFill();
            this.LiCaiXiangMu();
            // Today's date replaces the design-time default and is overwritten again when a record
            // loads.
            jm_dtp_qukuandate.Text = DateTime.Now.ToString("yyyy-MM-dd");
            if (MoShi == "Update")
            {
                ince = new dal.income();
                acc = new dal.account();
                jm_ckbox_LianXu.Visible = false;
                // Finds the pair through the glID of the row the form was opened with, then takes
                // the row with expensemoney above zero as the withdrawal half and the row with
                // incomemoney above zero as the destination half.
                string glid = ince.selectsz("glID", "where ID='" + BianHao + "'");
                DataTable dtqk = ince.IncomeFill("*", "where glID='" + glid + "' and expensemoney>0");
                DataTable dtzjqx = ince.IncomeFill("*", "where glID='" + glid + "' and incomemoney>0");
                // If either half is missing the form stays in its blank state, while Save still
                // takes the update path.
                if (dtqk == null) return;
                if (dtqk.Rows.Count < 1) return;

                if (dtzjqx == null) return;
                if (dtzjqx.Rows.Count < 1) return;
                // The loaded IDs replace those AutoID generated, so the update statements target
                // the existing rows.
                textBox1.Text = dtqk.Rows[0]["ID"].ToString();
                textBox2.Text = dtzjqx.Rows[0]["ID"].ToString();
                jm_dtp_qukuandate.Text = System.Convert.ToDateTime(dtqk.Rows[0]["incomedate"].ToString()).ToString("yyyy-MM-dd");
                jm_txt_bankname.Text = acc.AccountZD("DataZDMX_3.name", "where accountID='" + dtqk.Rows[0]["account"].ToString() + "'");
                jm_cbox_QKaccount.SelectedValue = dtqk.Rows[0]["account"].ToString();
                // QKcunfang and QXcunfang remember the original accounts so QuKuanUpdate can tell
                // whether the user changed them.
                QKcunfang = dtqk.Rows[0]["account"].ToString();
                // The destination is selected by its display name rather than by value.
                jm_cbox_ZJQuXiang.Text = dtzjqx.Rows[0]["accountname"].ToString();
                QXcunfang = dtzjqx.Rows[0]["account"].ToString();
                jm_otxt_QKmoney.Text = Convert.ToDecimal(dtqk.Rows[0]["expensemoney"].ToString()).ToString("N2");
                // Original amounts kept for reversal: cunfanmoney in the withdrawal currency and
                // QXcunfangmoney in the destination currency.
                cunfanmoney = Convert.ToDecimal(dtqk.Rows[0]["expensemoney"].ToString());
                QXcunfangmoney = Convert.ToDecimal(dtzjqx.Rows[0]["incomemoney"].ToString());
                if (dtqk.Rows[0]["lcjhxm"].ToString() != "")
                {
                    jm_cbox_lCXM.Text = dtqk.Rows[0]["licainame"].ToString();
                    // The stored project ID goes into Tag so an unchanged project is written back
                    // unchanged.
                    jm_cbox_lCXM.Tag = dtqk.Rows[0]["lcjhxm"].ToString();
                }
                if (dtqk.Rows[0]["beizhutwo"].ToString() != "")
                {
                    bool xjwj = false;
                    List<string> lsfj = new List<string>();
                    // Names whose file exists in the Image folder are listed in the picker;
                    // missing ones are gathered and shown together in FrmFuJian with the expense
                    // row's ID. Loaded names get no Tag path.
                    for (int i = 0; i < dtqk.Rows[0]["beizhutwo"].ToString().Split('#').Length; i++)
                    {
                        if (!File.Exists(Application.StartupPath + "\\Image\\" + dtqk.Rows[0]["beizhutwo"].ToString().Split('#')[i]))
                        {
                            xjwj = true;
                            lsfj.Add(dtqk.Rows[0]["beizhutwo"].ToString().Split('#')[i]);
                        }
                        else
                        {
                            jm_cbox_FuJian.Items.Add(dtqk.Rows[0]["beizhutwo"].ToString().Split('#')[i]);
                        }
                    }
                    if (xjwj)
                    {
                        FrmFuJian fj = new FrmFuJian(lsfj, dtqk.Rows[0]["ID"].ToString());
                        fj.ShowDialog();
                    }
                }
                jm_txt_sm.Text = dtqk.Rows[0]["beizhu"].ToString();
                jm_ckbox_LianXu.Checked = false;
            }
        }

        /// <summary>
        /// Only the exact mode "ADD" inserts; every other mode runs the update.
        /// </summary>
        private void jm_btn_Save_Click(object sender, EventArgs e)
        {
            if (MoShi == "ADD")
            {
                this.QuKuanADD();
            }
            else
            {
                this.QuKuanUpdate();
            }
        }

        private void jm_btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Reads the current balance on hover, so the tooltip reflects saves made elsewhere.
        /// </summary>
        private void jm_cbox_QKaccount_MouseHover(object sender, EventArgs e)
        {
            if (jm_cbox_QKaccount.Text != "")
            {
                acc = new dal.account();
                jm_tt_qukuan.SetToolTip(jm_cbox_QKaccount, "当前余额:" + acc.AccountYuE("Vurrentbalance1", "where accountID='" + jm_cbox_QKaccount.SelectedValue.ToString() + "'"));
            }
        }

        private void jm_cbox_ZJQuXiang_MouseHover(object sender, EventArgs e)
        {
            if (jm_cbox_ZJQuXiang.Text != "")
            {
                acc = new dal.account();
                jm_tt_quxiang.SetToolTip(jm_cbox_ZJQuXiang, "当前余额:" + acc.AccountYuE("Vurrentbalance1", "where accountID='" + jm_cbox_ZJQuXiang.SelectedValue.ToString() + "'"));
            }
        }

        /// <summary>
        /// Shared by both account pickers. The 新增账户 entry opens account creation and refills both
        /// lists; a real account goes through permission checks and is deselected if any check
        /// fails.
        /// </summary>
        private void jm_cbox_QKaccount_DropDownClosed(object sender, EventArgs e)
        {
            if (((JMControls.JMComboBox)sender).Text != "")
            {
                if (((JMControls.JMComboBox)sender).Text == "新增账户")
                {
                    ((JMControls.JMComboBox)sender).SelectedIndex = -1;
                    jm_txt_bankname.Text = "";
                    FrmAccount fa = new FrmAccount();
                    fa.ShowDialog();
                    // AccountFill resets both pickers to no selection, not only the one that
                    // opened the dialog.
                    this.AccountFill();
                }
                else
                {
                    acc = new dal.account();
                    switch (((JMControls.JMComboBox)sender).Name)
                    {
                        case "jm_cbox_QKaccount":
                            System.Data.DataTable dtqk = acc.AccountFill("*", "where accountID='" + jm_cbox_QKaccount.SelectedValue.ToString() + "'");
                            // Accounts whose type is none of the six listed built-in types are
                            // treated as custom; when gy.CheckQX.GetGuoQi returns true for 自定义账户,
                            // Frm_viptishi is shown and the selection is cleared.
                            if (dtqk.Rows[0]["DataZDMX.name"].ToString() != "现金" && dtqk.Rows[0]["DataZDMX.name"].ToString() != "银行卡活期" && dtqk.Rows[0]["DataZDMX.name"].ToString() != "银行卡定期" && dtqk.Rows[0]["DataZDMX.name"].ToString() != "活期存折" && dtqk.Rows[0]["DataZDMX.name"].ToString() != "定期存折" && dtqk.Rows[0]["DataZDMX.name"].ToString() != "信用卡")
                            {
                                if (gy.CheckQX.GetGuoQi("自定义账户"))
                                {
                                    gy.Frm_viptishi fv = new gy.Frm_viptishi();
                                    fv.ShowDialog();
                                    jm_cbox_QKaccount.SelectedIndex = -1;
                                    return;
                                }
                            }
                            // An account with kongzhi other than "0" needs a Yes from FrmAccountGL
                            // unless YZ is already true; a Yes sets YZ for the rest of this form's
                            // life.
                            if (!YZ && dtqk.Rows[0]["kongzhi"].ToString() != "0")
                            {
                                if (gy.CheckQX.GetGuoQi("账户管理"))
                                {
                                    gy.Frm_viptishi fv = new gy.Frm_viptishi();
                                    fv.ShowDialog();
                                    jm_cbox_QKaccount.SelectedIndex = -1;
                                    return;
                                }
                                if (new FrmAccountGL(true).ShowDialog() == DialogResult.Yes)
                                {
                                    YZ = true;
                                }
                                else
                                {
                                    jm_cbox_QKaccount.SelectedIndex = -1;
                                    return;
                                }
                            }
                            // Shows the bank name of the chosen withdrawal account in the
                            // read-only box.
                            jm_txt_bankname.Text = acc.AccountZD("DataZDMX_3.name", "where accountID='" + jm_cbox_QKaccount.SelectedValue.ToString() + "'");
                            break;
                        case "jm_cbox_ZJQuXiang":
                            System.Data.DataTable dtzjqx = acc.AccountFill("*", "where accountID='" + jm_cbox_ZJQuXiang.SelectedValue.ToString() + "'");
                            // The destination gets only the kongzhi check; the custom-type check
                            // applies to the withdrawal picker alone.
                            if (!YZ && dtzjqx.Rows[0]["kongzhi"].ToString() != "0")
                            {
                                if (gy.CheckQX.GetGuoQi("账户管理"))
                                {
                                    gy.Frm_viptishi fv = new gy.Frm_viptishi();
                                    fv.ShowDialog();
                                    jm_cbox_ZJQuXiang.SelectedIndex = -1;
                                    return;
                                }
                                if (new FrmAccountGL(true).ShowDialog() == DialogResult.Yes)
                                {
                                    YZ = true;
                                }
                                else
                                {
                                    jm_cbox_ZJQuXiang.SelectedIndex = -1;
                                    return;
                                }
                            }
                            break;
                    }
                }
            }
        }

        private void jm_cbox_handler_DropDownClosed(object sender, EventArgs e)
        {
            // "更多…" opens the household member form from xtfw.dll through gy.RefFS and then
            // reloads the handler list, so new users appear at once.
            if (jm_cbox_handler.Text == "更多…")
            {
                jm_cbox_handler.SelectedIndex = -1;
                new gy.RefFS().showForm("xtfw.dll", "xtfw.Frm_jiatingchengyuan", new object[0]);
                UserFill();
            }
        }

        /// <summary>
        /// 理财项目查找
        /// </summary>
        private void jm_cbox_lCXM_AfterSelectedNode(System.Windows.Forms.TreeNode n)
        {
            // Text and Tag are copied from the node; Tag is the project ID that both save paths
            // write as lcjhxm.
            this.jm_cbox_lCXM.Text = n.Text;
            this.jm_cbox_lCXM.Tag = jm_cbox_lCXM.SelectedNode.Tag;
        }

        private void jm_cbox_ZJQuXiang_KeyDown(object sender, KeyEventArgs e)
        {
            // Wired to the account and handler pickers; each key press is marked handled.
            e.Handled = true;
        }

        private void jmjisuanqi_BeforCalcClick(object sender, JMControls.WizardClickEventArgs e)
        {
            // When gy.CheckQX.GetGuoQi returns true, Frm_viptishi is shown and the calculator is
            // cancelled.
            if (gy.CheckQX.GetGuoQi("金额与数字的计算器"))
            {
                gy.Frm_viptishi fv = new gy.Frm_viptishi();
                fv.ShowDialog();
                e.Cancel = true;
            }
        }


        #region 重载Dispose方法，清理资源
        protected override void Dispose(bool disposing)
        {
            // components owns the two tooltips, so disposing it releases them with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows 窗体设计器生成的代码
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolTip jm_tt_qukuan;
        private System.Windows.Forms.ToolTip jm_tt_quxiang;
        private JMControls.JMTextBox jm_txt_sm;
        private JMControls.JMComboBox jm_cbox_handler;
        private JMControls.JMComboBox jm_cbox_ZJQuXiang;
        private JMControls.JMTextBox jm_txt_bankname;
        private JMControls.JMTextBox jm_dtp_qukuandate;
        private JMControls.JMComboBox jm_cbox_QKaccount;
        private JMControls.JMButton jm_btn_Save;
        /// <summary>
        /// Only child nodes can be picked (AllowSelectParentNode is false); Tag holds the chosen
        /// project ID.
        /// </summary>
        private JMControls.JMTreeComboBox jm_cbox_lCXM;
        /// <summary>
        /// textBox1 and textBox2 are disabled and hold the expense and income row IDs; textBox1
        /// also prefixes every attachment's stored name.
        /// </summary>
        private JMControls.JMTextBox textBox2;
        private JMControls.JMTextBox textBox1;
        private JMControls.JMButton jm_btn_Cancel;
        private JMControls.JMCheckBox jm_ckbox_LianXu;
        private System.Windows.Forms.GroupBox groupBox1;
        private JMControls.JMTextNumCalc jm_otxt_QKmoney;
        /// <summary>
        /// Items hold stored attachment names (row ID, two-digit counter, original file name); Tag
        /// holds the '#'-joined source paths of items added in this session only.
        /// </summary>
        private JMControls.JMComboBox jm_cbox_FuJian;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.OpenFileDialog ofd;
        private System.Windows.Forms.PictureBox jm_pb_QingChu;
        private System.Windows.Forms.PictureBox jm_pb_LiuLan;

        /// <summary>
        /// Creates and places the controls and wires their events: both account pickers share one
        /// DropDownClosed handler, and the two picture buttons share one Click handler that
        /// switches on the sender's Name.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.jm_tt_qukuan = new System.Windows.Forms.ToolTip(this.components);
            this.label9 = new System.Windows.Forms.Label();
            this.jm_tt_quxiang = new System.Windows.Forms.ToolTip(this.components);
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.jm_cbox_lCXM = new JMControls.JMTreeComboBox();
            this.textBox1 = new JMControls.JMTextBox();
            this.jm_cbox_QKaccount = new JMControls.JMComboBox();
            this.jm_btn_Save = new JMControls.JMButton();
            this.textBox2 = new JMControls.JMTextBox();
            this.jm_dtp_qukuandate = new JMControls.JMTextBox();
            this.jm_txt_bankname = new JMControls.JMTextBox();
            this.jm_cbox_ZJQuXiang = new JMControls.JMComboBox();
            this.jm_cbox_handler = new JMControls.JMComboBox();
            this.jm_txt_sm = new JMControls.JMTextBox();
            this.jm_btn_Cancel = new JMControls.JMButton();
            this.jm_ckbox_LianXu = new JMControls.JMCheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.jm_pb_QingChu = new System.Windows.Forms.PictureBox();
            this.jm_pb_LiuLan = new System.Windows.Forms.PictureBox();
            this.jm_cbox_FuJian = new JMControls.JMComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.jm_otxt_QKmoney = new JMControls.JMTextNumCalc();
            this.ofd = new System.Windows.Forms.OpenFileDialog();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jm_pb_QingChu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jm_pb_LiuLan)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.jm_ckbox_LianXu);
            this.panel1.Controls.Add(this.jm_btn_Cancel);
            this.panel1.Controls.Add(this.jm_btn_Save);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Size = new System.Drawing.Size(553, 374);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(216, 229, 241);
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Controls.Add(this.label8);
            this.panel2.Location = new System.Drawing.Point(1, 20);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(105, 25);
            this.panel2.TabIndex = 153;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.label8.Location = new System.Drawing.Point(16, 4);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(76, 16);
            this.label8.TabIndex = 0;
            this.label8.Text = "取款业务";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(30, 127);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 154;
            this.label9.Text = "理财项目";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(30, 190);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 152;
            this.label7.Text = "说明";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(281, 127);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 151;
            this.label5.Text = "经手人";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(281, 95);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 150;
            this.label6.Text = "取款金额";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(30, 95);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 149;
            this.label3.Text = "资金去向";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(30, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 148;
            this.label4.Text = "取款账户";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(281, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 147;
            this.label2.Text = "银行名称";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(30, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 146;
            this.label1.Text = "取款日期";
            // 
            // jm_cbox_lCXM
            // 
            this.jm_cbox_lCXM.AllowSelectParentNode = false;
            this.jm_cbox_lCXM.Imagelist = null;
            this.jm_cbox_lCXM.Location = new System.Drawing.Point(89, 123);
            this.jm_cbox_lCXM.MaximumSize = new System.Drawing.Size(500, 21);
            this.jm_cbox_lCXM.MinimumSize = new System.Drawing.Size(100, 21);
            this.jm_cbox_lCXM.Name = "jm_cbox_lCXM";
            this.jm_cbox_lCXM.SelectedNode = null;
            this.jm_cbox_lCXM.Size = new System.Drawing.Size(139, 21);
            this.jm_cbox_lCXM.TabIndex = 4;
            this.jm_cbox_lCXM.TextReadOnly = false;
            this.jm_cbox_lCXM.ZExSize = new System.Drawing.Size(200, 300);
            this.jm_cbox_lCXM.AfterSelectedNode += new JMControls.JMTreeComboBox.EventHandle(this.jm_cbox_lCXM_AfterSelectedNode);
            // 
            // textBox1
            // 
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox1.Enabled = false;
            this.textBox1.Location = new System.Drawing.Point(183, 200);
            this.textBox1.MaxLen = 30;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 21);
            this.textBox1.TabIndex = 157;
            this.textBox1.ZEmptyTextTip = "";
            this.textBox1.ZFormat = "yyyy-MM-dd";
            // 
            // jm_cbox_QKaccount
            // 
            this.jm_cbox_QKaccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.jm_cbox_QKaccount.FormattingEnabled = true;
            this.jm_cbox_QKaccount.Location = new System.Drawing.Point(89, 60);
            this.jm_cbox_QKaccount.Name = "jm_cbox_QKaccount";
            this.jm_cbox_QKaccount.Size = new System.Drawing.Size(139, 20);
            this.jm_cbox_QKaccount.TabIndex = 2;
            this.jm_cbox_QKaccount.MouseHover += new System.EventHandler(this.jm_cbox_QKaccount_MouseHover);
            this.jm_cbox_QKaccount.DropDownClosed += new System.EventHandler(this.jm_cbox_QKaccount_DropDownClosed);
            this.jm_cbox_QKaccount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.jm_cbox_ZJQuXiang_KeyDown);
            // 
            // jm_btn_Save
            // 
            this.jm_btn_Save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.jm_btn_Save.Location = new System.Drawing.Point(385, 327);
            this.jm_btn_Save.Name = "jm_btn_Save";
            this.jm_btn_Save.Size = new System.Drawing.Size(67, 25);
            this.jm_btn_Save.TabIndex = 14;
            this.jm_btn_Save.Text = "保存&s";
            this.jm_btn_Save.UseVisualStyleBackColor = true;
            this.jm_btn_Save.Click += new System.EventHandler(this.jm_btn_Save_Click);
            // 
            // textBox2
            // 
            this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox2.Enabled = false;
            this.textBox2.Location = new System.Drawing.Point(298, 200);
            this.textBox2.MaxLen = 30;
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(100, 21);
            this.textBox2.TabIndex = 158;
            this.textBox2.ZEmptyTextTip = "";
            this.textBox2.ZFormat = "yyyy-MM-dd";
            // 
            // jm_dtp_qukuandate
            // 
            this.jm_dtp_qukuandate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_dtp_qukuandate.Location = new System.Drawing.Point(89, 27);
            this.jm_dtp_qukuandate.MaxLen = 30;
            this.jm_dtp_qukuandate.Name = "jm_dtp_qukuandate";
            this.jm_dtp_qukuandate.Size = new System.Drawing.Size(139, 21);
            this.jm_dtp_qukuandate.TabIndex = 1;
            this.jm_dtp_qukuandate.Text = "2011-12-06";
            this.jm_dtp_qukuandate.ZDtype = JMControls.JMDataType.Date;
            this.jm_dtp_qukuandate.ZFormat = "yyyy-MM-dd";
            // 
            // jm_txt_bankname
            // 
            this.jm_txt_bankname.BackColor = System.Drawing.Color.White;
            this.jm_txt_bankname.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_txt_bankname.Location = new System.Drawing.Point(340, 27);
            this.jm_txt_bankname.MaxLen = 30;
            this.jm_txt_bankname.Multiline = true;
            this.jm_txt_bankname.Name = "jm_txt_bankname";
            this.jm_txt_bankname.ReadOnly = true;
            this.jm_txt_bankname.Size = new System.Drawing.Size(149, 55);
            this.jm_txt_bankname.TabIndex = 5;
            this.jm_txt_bankname.ZEmptyTextTip = "";
            this.jm_txt_bankname.ZFormat = "yyyy-MM-dd";
            // 
            // jm_cbox_ZJQuXiang
            // 
            this.jm_cbox_ZJQuXiang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.jm_cbox_ZJQuXiang.FormattingEnabled = true;
            this.jm_cbox_ZJQuXiang.Location = new System.Drawing.Point(89, 91);
            this.jm_cbox_ZJQuXiang.Name = "jm_cbox_ZJQuXiang";
            this.jm_cbox_ZJQuXiang.Size = new System.Drawing.Size(139, 20);
            this.jm_cbox_ZJQuXiang.TabIndex = 3;
            this.jm_cbox_ZJQuXiang.MouseHover += new System.EventHandler(this.jm_cbox_ZJQuXiang_MouseHover);
            this.jm_cbox_ZJQuXiang.DropDownClosed += new System.EventHandler(this.jm_cbox_QKaccount_DropDownClosed);
            this.jm_cbox_ZJQuXiang.KeyDown += new System.Windows.Forms.KeyEventHandler(this.jm_cbox_ZJQuXiang_KeyDown);
            // 
            // jm_cbox_handler
            // 
            this.jm_cbox_handler.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.jm_cbox_handler.FormattingEnabled = true;
            this.jm_cbox_handler.Location = new System.Drawing.Point(340, 124);
            this.jm_cbox_handler.Name = "jm_cbox_handler";
            this.jm_cbox_handler.Size = new System.Drawing.Size(149, 20);
            this.jm_cbox_handler.TabIndex = 7;
            this.jm_cbox_handler.DropDownClosed += new System.EventHandler(this.jm_cbox_handler_DropDownClosed);
            this.jm_cbox_handler.KeyDown += new System.Windows.Forms.KeyEventHandler(this.jm_cbox_ZJQuXiang_KeyDown);
            // 
            // jm_txt_sm
            // 
            this.jm_txt_sm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_txt_sm.Location = new System.Drawing.Point(89, 190);
            this.jm_txt_sm.MaxLen = 255;
            this.jm_txt_sm.Multiline = true;
            this.jm_txt_sm.Name = "jm_txt_sm";
            this.jm_txt_sm.Size = new System.Drawing.Size(400, 46);
            this.jm_txt_sm.TabIndex = 12;
            this.jm_txt_sm.ZEmptyTextTip = "--请输入说明--";
            this.jm_txt_sm.ZFormat = "yyyy-MM-dd";
            // 
            // jm_btn_Cancel
            // 
            this.jm_btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.jm_btn_Cancel.Location = new System.Drawing.Point(468, 327);
            this.jm_btn_Cancel.Name = "jm_btn_Cancel";
            this.jm_btn_Cancel.Size = new System.Drawing.Size(67, 25);
            this.jm_btn_Cancel.TabIndex = 15;
            this.jm_btn_Cancel.Text = "取消&n";
            this.jm_btn_Cancel.UseVisualStyleBackColor = true;
            this.jm_btn_Cancel.Click += new System.EventHandler(this.jm_btn_Cancel_Click);
            // 
            // jm_ckbox_LianXu
            // 
            this.jm_ckbox_LianXu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.jm_ckbox_LianXu.AutoSize = true;
            this.jm_ckbox_LianXu.Location = new System.Drawing.Point(288, 331);
            this.jm_ckbox_LianXu.Name = "jm_ckbox_LianXu";
            this.jm_ckbox_LianXu.Size = new System.Drawing.Size(72, 16);
            this.jm_ckbox_LianXu.TabIndex = 13;
            this.jm_ckbox_LianXu.Text = "连续增加";
            this.jm_ckbox_LianXu.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.jm_pb_QingChu);
            this.groupBox1.Controls.Add(this.jm_pb_LiuLan);
            this.groupBox1.Controls.Add(this.jm_cbox_FuJian);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.jm_otxt_QKmoney);
            this.groupBox1.Controls.Add(this.jm_txt_sm);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Controls.Add(this.textBox2);
            this.groupBox1.Controls.Add(this.jm_cbox_handler);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.jm_cbox_ZJQuXiang);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.jm_txt_bankname);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.jm_dtp_qukuandate);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.jm_cbox_QKaccount);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.jm_cbox_lCXM);
            this.groupBox1.Location = new System.Drawing.Point(18, 52);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(518, 252);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // jm_pb_QingChu
            // 
            this.jm_pb_QingChu.Cursor = System.Windows.Forms.Cursors.Hand;
            this.jm_pb_QingChu.Image = global::lc.Properties.Resources.减少;
            this.jm_pb_QingChu.Location = new System.Drawing.Point(469, 157);
            this.jm_pb_QingChu.Name = "jm_pb_QingChu";
            this.jm_pb_QingChu.Size = new System.Drawing.Size(20, 20);
            this.jm_pb_QingChu.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.jm_pb_QingChu.TabIndex = 301;
            this.jm_pb_QingChu.TabStop = false;
            this.jm_pb_QingChu.MouseLeave += new System.EventHandler(this.jm_pb_QingChu_MouseLeave);
            this.jm_pb_QingChu.Click += new System.EventHandler(this.jm_btn_CKFuJian_Click);
            this.jm_pb_QingChu.MouseEnter += new System.EventHandler(this.jm_pb_QingChu_MouseEnter);
            // 
            // jm_pb_LiuLan
            // 
            this.jm_pb_LiuLan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.jm_pb_LiuLan.Image = global::lc.Properties.Resources.增加1;
            this.jm_pb_LiuLan.Location = new System.Drawing.Point(443, 157);
            this.jm_pb_LiuLan.Name = "jm_pb_LiuLan";
            this.jm_pb_LiuLan.Size = new System.Drawing.Size(20, 20);
            this.jm_pb_LiuLan.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.jm_pb_LiuLan.TabIndex = 300;
            this.jm_pb_LiuLan.TabStop = false;
            this.jm_pb_LiuLan.MouseLeave += new System.EventHandler(this.jm_pb_LiuLan_MouseLeave);
            this.jm_pb_LiuLan.Click += new System.EventHandler(this.jm_btn_CKFuJian_Click);
            this.jm_pb_LiuLan.MouseEnter += new System.EventHandler(this.jm_pb_LiuLan_MouseEnter);
            // 
            // jm_cbox_FuJian
            // 
            this.jm_cbox_FuJian.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.jm_cbox_FuJian.FormattingEnabled = true;
            this.jm_cbox_FuJian.Location = new System.Drawing.Point(89, 157);
            this.jm_cbox_FuJian.Name = "jm_cbox_FuJian";
            this.jm_cbox_FuJian.Size = new System.Drawing.Size(348, 20);
            this.jm_cbox_FuJian.TabIndex = 8;
            this.jm_cbox_FuJian.DropDownClosed += new System.EventHandler(this.jm_cbox_FuJian_DropDownClosed);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(30, 161);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 12);
            this.label10.TabIndex = 300;
            this.label10.Text = "附件";
            // 
            // jm_otxt_QKmoney
            // 
            this.jm_otxt_QKmoney.Location = new System.Drawing.Point(340, 91);
            this.jm_otxt_QKmoney.Name = "jm_otxt_QKmoney";
            this.jm_otxt_QKmoney.ReadOnly = false;
            this.jm_otxt_QKmoney.Size = new System.Drawing.Size(149, 21);
            this.jm_otxt_QKmoney.TabIndex = 6;
            this.jm_otxt_QKmoney.ZBorderColor = System.Drawing.Color.FromArgb(51, 161, 224);
            this.jm_otxt_QKmoney.ZMedian = 2;
            this.jm_otxt_QKmoney.BeforCalcClick += new JMControls.JMTextNumCalc.ClikeEventHandle(this.jmjisuanqi_BeforCalcClick);
            // 
            // FrmQuKuanAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(557, 435);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmQuKuanAdd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "取款维护";
            this.ZHelpPaht = "doc.htm#_Toc304367339";
            this.ZIsdrawIcon = true;
            this.ZIsdrawText = true;
            this.Load += new System.EventHandler(this.FrmQuKuanAdd_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jm_pb_QingChu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jm_pb_LiuLan)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion


        #region 清除信息，浏览文件
        /// <summary>
        /// Adds or removes one attachment, depending on which picture button raised the click; when
        /// gy.CheckQX.GetGuoQi returns true for 账户和收支的附件, Frm_viptishi is shown instead.
        /// </summary>
        private void jm_btn_CKFuJian_Click(object sender, EventArgs e)
        {
            if (gy.CheckQX.GetGuoQi("账户和收支的附件"))
            {
                gy.Frm_viptishi timer = new gy.Frm_viptishi();
                timer.ShowDialog();
            }
            else
            {
                switch (((PictureBox)sender).Name)
                {
                    case "jm_pb_LiuLan":
                        // At most three attachments are kept per withdrawal.
                        if (jm_cbox_FuJian.Items.Count == 3)
                        {
                            MessageBox.Show("最多支持3条附件！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        ofd.Title = "选择文件";
                        ofd.Filter = "bmp(*.bmp)|*.bmp|JPEG(*.JPG;*.JPEG;*.JPE;*.JFIF)|*.JPG;*.JPEG;*.JPE;*.JFIF|GIF(*.GIF)|*.GIF|PNG(*.PNG)|*.PNG|ICO(*.ICO)|*.ICO|DOCX(*.DOC;*.DOCX)|*.DOC;*.DOCX|TXT(*.TXT)|*.TXT|EXCEL(*.XLS;*.XLSX)|*.XLS;*.XLSX";
                        if (ofd.ShowDialog() == DialogResult.OK)
                        {
                            string zd = "";
                            string bianhao = "01";
                            // Stored name is row ID + two-digit counter + file name, so files for
                            // one row share the ID prefix in the Image folder.
                            zd = textBox1.Text + bianhao + Path.GetFileName(ofd.FileName);
                            DirectoryInfo di = new DirectoryInfo(Application.StartupPath + "\\Image\\");
                            FileInfo[] fi = di.GetFiles(textBox1.Text + "*", SearchOption.TopDirectoryOnly);
                            // Setting i to -1 restarts the scan after each bump: if counter 01 is
                            // taken, 02 is tried and every file is checked again, until a free
                            // name is found.
                            for (int i = 0; i < fi.Length; i++)
                            {
                                if (zd == fi[i].Name)
                                {
                                    bianhao = (Convert.ToInt32(bianhao) + 1).ToString("00");
                                    zd = textBox1.Text + bianhao + Path.GetFileName(ofd.FileName);
                                    i = -1;
                                }
                            }
                            for (int i = 0; i < jm_cbox_FuJian.Items.Count; i++)
                            {
                                // Substring(14) drops the ID and counter when the ID is twelve
                                // characters long; a file with the same name is refused even when
                                // it comes from a different folder.
                                if (jm_cbox_FuJian.Items[i].ToString().Substring(14) == Path.GetFileName(ofd.FileName))
                                {
                                    MessageBox.Show("不可重复添加附件！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }
                            }
                            jm_cbox_FuJian.Items.Add(zd);
                            jm_cbox_FuJian.Text = zd;
                            // The first item starts Tag with its path; later items append with
                            // '#', or start it if Tag is null because only loaded items exist.
                            if (jm_cbox_FuJian.Items.Count == 1)
                            {
                                jm_cbox_FuJian.Tag = ofd.FileName;
                            }
                            else
                            {
                                jm_cbox_FuJian.Tag = jm_cbox_FuJian.Tag == null ? ofd.FileName : jm_cbox_FuJian.Tag + "#" + ofd.FileName;
                            }
                        }
                        break;
                    // Removes the selected attachment; in Update mode its file in the Image folder
                    // is deleted at once, before any save.
                    case "jm_pb_QingChu":
                        if (jm_cbox_FuJian.Items.Count > 0)
                        {
                            if (jm_cbox_FuJian.SelectedIndex > -1)
                            {
                                // File.Delete does not throw when the file is absent, as it is for
                                // an item added in this session.
                                if (MoShi == "Update")
                                {
                                    File.Delete(Application.StartupPath + "\\Image\\" + jm_cbox_FuJian.Text);
                                }
                                if (jm_cbox_FuJian.Tag != null)
                                {
                                    // Tag holds paths only for the files added last, so the removed
                                    // item's path sits py places before its index; a loaded item
                                    // has none. The remaining paths stay in step with Items.
                                    string[] fuj = jm_cbox_FuJian.Tag.ToString().Split('#');
                                    int py = jm_cbox_FuJian.Items.Count - fuj.Length;
                                    jm_cbox_FuJian.Tag = null;
                                    string writefuj = "";
                                    for (int i = 0; i < fuj.Length; i++)
                                    {
                                        // Example: Items [loaded, new1, new2] with Tag "p1#p2"
                                        // give py = 1; removing index 2 skips i = 1 and leaves
                                        // "p1", while removing index 0 matches no i and keeps both
                                        // paths.
                                        if (i != jm_cbox_FuJian.SelectedIndex - py)
                                        {
                                            writefuj = writefuj + fuj[i] + "#";
                                        }
                                    }
                                    // An empty result sets Tag to null so later code treats it as
                                    // having no new paths.
                                    jm_cbox_FuJian.Tag = writefuj == "" ? null : writefuj.TrimEnd('#');
                                }
                                // The item is removed after the Tag rebuild, because the rebuild
                                // reads SelectedIndex.
                                jm_cbox_FuJian.Items.RemoveAt(jm_cbox_FuJian.SelectedIndex);
                            }
                        }
                        break;
                }
            }
        }
        #endregion

        /// <summary>
        /// The picture buttons swap images on enter and leave to show hover.
        /// </summary>
        private void jm_pb_LiuLan_MouseEnter(object sender, EventArgs e)
        {
            jm_pb_LiuLan.Image = global::lc.Properties.Resources.增加经过;
        }

        private void jm_pb_LiuLan_MouseLeave(object sender, EventArgs e)
        {
            jm_pb_LiuLan.Image = global::lc.Properties.Resources.增加1;
        }

        private void jm_pb_QingChu_MouseEnter(object sender, EventArgs e)
        {
            jm_pb_QingChu.Image = global::lc.Properties.Resources.减少经过;
        }

        private void jm_pb_QingChu_MouseLeave(object sender, EventArgs e)
        {
            jm_pb_QingChu.Image = global::lc.Properties.Resources.减少;
        }

        //附件
        private void jm_cbox_FuJian_DropDownClosed(object sender, EventArgs e)
        {
            // Opens the chosen attachment: document and text types through the shell's associated
            // program, everything else in gy.FrmCKFuJian. The file comes from the Image folder if
            // it is already there, otherwise from the Tag path whose file name matches.
            if (jm_cbox_FuJian.SelectedIndex > -1)
            {
                string extension = Path.GetExtension(jm_cbox_FuJian.Text);
                string ext = extension.ToLower();
                if (ext == ".doc" || ext == ".docx" || ext == ".txt" || ext == ".xls" || ext == ".xlsx")
                {
                    // In ADD mode nothing is copied until save, so the source path in Tag is
                    // always used.
                    if (MoShi == "ADD")
                    {
                        string[] ss1 = jm_cbox_FuJian.Tag.ToString().Split('#');
                        for (int i = 0; i < ss1.Length; i++)
                        {
                            if (ss1[i] != "")
                            {
                                string[] ss2 = ss1[i].Split('\\', '/');
                                string withoutname = System.IO.Path.GetFileNameWithoutExtension(jm_cbox_FuJian.Text);
                                // Drops the fourteen-character ID-and-counter prefix: a stored
                                // name of a 12-character ID, then 01, then a.doc is matched
                                // against a Tag path ending in a.doc.
                                if (withoutname.Substring(14) + extension == ss2[ss2.Length - 1])
                                {
                                    try
                                    {
                                        // Errors from starting the associated program are
                                        // swallowed and the dropdown simply closes.
                                        System.Diagnostics.Process.Start(ss1[i]);
                                    }
                                    catch
                                    {
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // In Update mode a loaded attachment is already in the Image folder; a
                        // name not yet there is one added in this session and is found through
                        // Tag.
                        if (!File.Exists(Application.StartupPath + "\\Image\\" + jm_cbox_FuJian.Text))
                        {
                            string[] ss1 = jm_cbox_FuJian.Tag.ToString().Split('#');
                            for (int i = 0; i < ss1.Length; i++)
                            {
                                if (ss1[i] != "")
                                {
                                    string[] ss2 = ss1[i].Split('\\', '/');
                                    string withoutname = System.IO.Path.GetFileNameWithoutExtension(jm_cbox_FuJian.Text);
                                    if (withoutname.Substring(14) + extension == ss2[ss2.Length - 1])
                                    {
                                        try
                                        {
                                            System.Diagnostics.Process.Start(ss1[i]);
                                        }
                                        catch
                                        {
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            try
                            {
                                System.Diagnostics.Process.Start(Application.StartupPath + "\\Image\\" + jm_cbox_FuJian.Text);
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                else
                {
                    // Other types, mainly the image formats the file dialog offers, are shown in
                    // gy.FrmCKFuJian using the same path lookup as above.
                    if (MoShi == "ADD")
                    {
                        string[] ss1 = jm_cbox_FuJian.Tag.ToString().Split('#');
                        for (int i = 0; i < ss1.Length; i++)
                        {
                            if (ss1[i] != "")
                            {
                                string[] ss2 = ss1[i].Split('\\', '/');
                                string withoutname = System.IO.Path.GetFileNameWithoutExtension(jm_cbox_FuJian.Text);
                                if (withoutname.Substring(14) + extension == ss2[ss2.Length - 1])
                                {
                                    gy.FrmCKFuJian fj = new gy.FrmCKFuJian(ss1[i]);
                                    fj.ShowDialog();
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (!File.Exists(Application.StartupPath + "\\Image\\" + jm_cbox_FuJian.Text))
                        {
                            string[] ss1 = jm_cbox_FuJian.Tag.ToString().Split('#');
                            for (int i = 0; i < ss1.Length; i++)
                            {
                                if (ss1[i] != "")
                                {
                                    string[] ss2 = ss1[i].Split('\\', '/');
                                    string withoutname = System.IO.Path.GetFileNameWithoutExtension(jm_cbox_FuJian.Text);
                                    if (withoutname.Substring(14) + extension == ss2[ss2.Length - 1])
                                    {
                                        gy.FrmCKFuJian fj = new gy.FrmCKFuJian(ss1[i]);
                                        fj.ShowDialog();
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            gy.FrmCKFuJian fj = new gy.FrmCKFuJian(Application.StartupPath + "\\Image\\" + jm_cbox_FuJian.Text);
                            fj.ShowDialog();
                        }
                    }
                }
            }
        }
    }
}
