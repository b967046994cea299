/*
 * Shows one account's transaction history in a tree grid, with running inflow and outflow totals
 * below it. The id constructor stores the account id, and the form's Load handler passes control
 * to Fill. Fill reads the account row and that account's income rows through the dal classes,
 * looks up a currency prefix, and builds one root node. Under that root it adds nine fixed
 * category nodes and places each income row under the category whose name matches. The account's
 * kongzhi flag decides whether the initial amount and current balance are shown or masked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using JMControls;
using gy;
using dal;
using System.Data.SqlClient;
using System.Data;

namespace lc
{
    public class FrmAccountHistoryRecord : FormFather
    {
        /// <summary>
        /// Designer container that owns imageList1; Dispose releases it.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Data-access helpers are created fresh on every Fill call and are not reused between
        /// calls.
        /// </summary>
        income ince;
        account acc;
        DataZDMX zdmx;
        private Panel panel3;
        private JMTreeGridView jm_dgv_account;
        private Panel panel2;
        private JMTextBox jm_otxt_lichu;
        private JMTextBox jm_otxt_Vurrentbalance;
        private JMTextBox jm_otxt_liuru;
        private Label label3;
        private Label label2;
        private Label label1;
        private ImageList imageList1;
        private TreeGridColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column9;
        private DataGridViewTextBoxColumn Column10;
        private DataGridViewTextBoxColumn Column11;
        private DataGridViewTextBoxColumn Column12;
        private DataGridViewTextBoxColumn Column13;
        private DataGridViewTextBoxColumn Column14;
        private DataGridViewTextBoxColumn Column15;
        /// <summary>
        /// The parameterless constructor leaves this empty, so Fill then queries for accountID=''
        /// and account=''.
        /// </summary>
        String AccountID = "";
        public FrmAccountHistoryRecord()
        {
            _isSaveData = true;
            InitializeComponent();
        }
       
        /// <summary>
        /// _AccountID is stored as the account id that Fill uses in both queries.
        /// </summary>
        public FrmAccountHistoryRecord(String _AccountID)
        {
            _isSaveData = true;
            InitializeComponent();
            AccountID = _AccountID;
        }
      
        /// <summary>
        /// Fill adds nodes without clearing jm_dgv_account.Nodes first, so each call appends
        /// another root and its nine categories. If the account query returns null or no rows,
        /// nothing is added and the footer boxes keep their designer text of "0.00".
        /// </summary>
        private void Fill(String _ID)
        {
            ince = new dal.income();
            acc = new dal.account();
            zdmx = new DataZDMX();
            // A null id becomes empty, and each single quote is doubled so the id stays inside the
            // quoted SQL literal used by both queries, e.g. O'Neil becomes O''Neil.
            String _accountId = (AccountID ?? "").Replace("'", "''");
            // The returned row is read by the column names DataZDMX_1.name, kongzhi,
            // account.accountname, cunrunmoney and Vurrentbalance1, so the dal query must expose
            // exactly those names.
            DataTable dtb_tongji = acc.AccountFill("*", "where accountID='" + _accountId + "'");
            // Rows come back ordered by incomedate, so within each category node the child rows
            // appear in ascending date order.
            DataTable dt = ince.IncomeFill("*", "where account='" + _accountId + "' order by incomedate");
            // These accumulate incomemoney and expensemoney over every returned row, including
            // rows whose category matches none of the nine nodes.
            decimal _guanliliulu = 0.00m;
            decimal _guanlilichu = 0.00m;

            if (dtb_tongji != null)
            {
                // Only the first account row is used, even if the query returns more.
                if (dtb_tongji.Rows.Count > 0)
                {
                    // The currency code is looked up by the account's currency name and prefixed to
                    // every amount. For example, an amount of 1234.5 shows as the code, two
                    // spaces, then "1,234.50" (N2 adds group separators and two decimals per the
                    // current culture).
                    String _qz = zdmx.GetName("DataZDMX.dqz", "where DataZDMX.name='" + dtb_tongji.Rows[0]["DataZDMX_1.name"].ToString().Replace("'", "''") + "'");
                    // This placeholder is replaced in both branches below by the node that
                    // Nodes.Add returns.
                    JMTreeGridNode nodeRoot = new JMTreeGridNode();
                    //更具账户的控制属性来判断该账户是否需要显示  0可显示  1不显示
                    if (dtb_tongji.Rows[0]["kongzhi"].ToString() == "0")
                    {
                        // The root fills only the first eight of the fifteen columns: the account
                        // name in the tree column, six blanks, and the prefixed cunrunmoney in the
                        // eighth (initial amount) column. Convert.ToDecimal of an empty or
                        // non-numeric string throws FormatException.
                        nodeRoot = jm_dgv_account.Nodes.Add(dtb_tongji.Rows[0]["account.accountname"].ToString(), "", "", "", "","","",
                            _qz+"  "+Convert.ToDecimal(dtb_tongji.Rows[0]["cunrunmoney"].ToString()).ToString("N2"));
                        // The current balance comes from Vurrentbalance1 and is formatted without
                        // the currency prefix.
                        jm_otxt_Vurrentbalance.Text = Convert.ToDecimal(dtb_tongji.Rows[0]["Vurrentbalance1"].ToString()).ToString("N2");
                    }
                    else
                    {
                        // Any kongzhi value other than "0" takes this branch, and the initial
                        // amount is replaced by a fixed mask.
                        nodeRoot = jm_dgv_account.Nodes.Add(dtb_tongji.Rows[0]["account.accountname"].ToString(), "", "", "", "", "", "",
                          "*****");
                        // Hiding the balance pair leaves a gap at the right end of the footer,
                        // which the moves below close.
                        label3.Visible = false;
                        jm_otxt_Vurrentbalance.Visible = false;
                        // The order matters. Each control takes the position of its right-hand
                        // neighbour before that neighbour moves. With the designer positions,
                        // label1 goes 320→497 and label2 goes 497→672, and the boxes go 379→556
                        // and 556→733. If label2 moved first, label1 would land on 672 as well.
                        // Hidden controls still report their Location, so reading label3 and the
                        // balance box works.
                        label1.Location = new Point(label2.Location.X, label2.Location.Y);
                        jm_otxt_liuru.Location = new Point(jm_otxt_lichu.Location.X, jm_otxt_lichu.Location.Y);
                        label2.Location = new Point(label3.Location.X, label3.Location.Y);
                        jm_otxt_lichu.Location = new Point(jm_otxt_Vurrentbalance.Location.X, jm_otxt_Vurrentbalance.Location.Y);
                    }


                    // All nine category nodes are always created, in this fixed order, even when
                    // no row falls under them.
                    JMTreeGridNode nodeRoot_shouru = nodeRoot.Nodes.Add("收入", "", "", "", "", "", "", "");
                    JMTreeGridNode nodeRoot_zhichu = nodeRoot.Nodes.Add("支出", "", "", "", "", "", "", "");
                    JMTreeGridNode nodeRoot_zhuanzhang = nodeRoot.Nodes.Add("转账", "", "", "", "", "", "", "");
                    JMTreeGridNode nodeRoot_cunkuan = nodeRoot.Nodes.Add("存款", "", "", "", "", "", "", "");
                    JMTreeGridNode nodeRoot_qukuan = nodeRoot.Nodes.Add("取款", "", "", "", "", "", "", "");
                    JMTreeGridNode nodeRoot_zhaiquan = nodeRoot.Nodes.Add("债权", "", "", "", "", "", "", "");
                    JMTreeGridNode nodeRoot_zhaiwu = nodeRoot.Nodes.Add("债务", "", "", "", "", "", "", "");
                    JMTreeGridNode nodeRoot_zichanzhichu = nodeRoot.Nodes.Add("资产支出", "", "", "", "", "", "", "");
                    JMTreeGridNode nodeRoot_zichanchuzhi = nodeRoot.Nodes.Add("资产处置收入", "", "", "", "", "", "", "");


                    // When the income query returns null or no rows, the categories stay empty and
                    // both totals show 0.00.
                    if (dt != null)
                    {
                        if (dt.Rows.Count > 0)
                        {
                            // Each row is tested against every category name in turn. Because the
                            // nine names differ, a row lands under at most one node. A row with
                            // any other name gets no node but still counts in the totals.
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                if (dt.Rows[i]["DataZDMX_1.name"].ToString() == "收入")
                                {
                                    // Child rows supply all fifteen columns: a blank tree cell,
                                    // the date as yyyy-MM-dd, zzsj, accountname, TypeName, the
                                    // prefixed inflow and outflow, a blank initial amount,
                                    // DataZDMX_4.name, the category name, then kehuName,
                                    // linkmanName, licainame, zsname and beizhu.
                                    // Convert.ToDateTime needs incomedate's text to parse under
                                    // the current culture.
                                    nodeRoot_shouru.Nodes.Add("", Convert.ToDateTime(dt.Rows[i]["incomedate"].ToString()).ToString("yyyy-MM-dd"),
                                        dt.Rows[i]["zzsj"].ToString(),
                                        dt.Rows[i]["accountname"].ToString(), dt.Rows[i]["TypeName"].ToString(),
                                       _qz + "  " + Convert.ToDecimal(dt.Rows[i]["incomemoney"].ToString()).ToString("N2"),
                                        _qz + "  " + Convert.ToDecimal(dt.Rows[i]["expensemoney"].ToString()).ToString("N2"),
                                        "",
                                        dt.Rows[i]["DataZDMX_4.name"].ToString(),
                                        dt.Rows[i]["DataZDMX_1.name"].ToString(),
                                        dt.Rows[i]["kehuName"].ToString(),
                                        dt.Rows[i]["linkmanName"].ToString(), dt.Rows[i]["licainame"].ToString(),
                                        dt.Rows[i]["zsname"].ToString(),
                                        dt.Rows[i]["beizhu"].ToString());
                                }
                                if (dt.Rows[i]["DataZDMX_1.name"].ToString() == "支出")
                                {
                                    // Same layout as the income rows. The fifth column again shows
                                    // TypeName.
                                    nodeRoot_zhichu.Nodes.Add("", Convert.ToDateTime(dt.Rows[i]["incomedate"].ToString()).ToString("yyyy-MM-dd"), dt.Rows[i]["zzsj"].ToString(),
                                        dt.Rows[i]["accountname"].ToString(), dt.Rows[i]["TypeName"].ToString(),
                                        _qz + "  " + Convert.ToDecimal(dt.Rows[i]["incomemoney"].ToString()).ToString("N2"),
                                        _qz + "  " + Convert.ToDecimal(dt.Rows[i]["expensemoney"].ToString()).ToString("N2"),
                                        "", dt.Rows[i]["DataZDMX_4.name"].ToString(),
                                        dt.Rows[i]["DataZDMX_1.name"].ToString(),
                                        dt.Rows[i]["kehuName"].ToString(),
                                        dt.Rows[i]["linkmanName"].ToString(),
                                        dt.Rows[i]["licainame"].ToString(),
                                        dt.Rows[i]["zsname"].ToString(),
                                        dt.Rows[i]["beizhu"].ToString());
                                }
                                if (dt.Rows[i]["DataZDMX_1.name"].ToString() == "转账")
                                {
                                    // For this category and the remaining non-debt ones, the fifth
                                    // column shows the category name (DataZDMX_1.name) instead of
                                    // TypeName.
                                    nodeRoot_zhuanzhang.Nodes.Add("", Convert.ToDateTime(dt.Rows[i]["incomedate"].ToString()).ToString("yyyy-MM-dd"),
                                        dt.Rows[i]["zzsj"].ToString(),
                                        dt.Rows[i]["accountname"].ToString(),
                                        dt.Rows[i]["DataZDMX_1.name"].ToString(),
                                        _qz + "  " + Convert.ToDecimal(dt.Rows[i]["incomemoney"].ToString()).ToString("N2"),
                                        _qz + "  " + Convert.ToDecimal(dt.Rows[i]["expensemoney"].ToString()).ToString("N2"),
                                        "", dt.Rows[i]["DataZDMX_4.name"].ToString(),
                                        dt.Rows[i]["DataZDMX_1.name"].ToString(),
                                        dt.Rows[i]["kehuName"].ToString(),
                                        dt.Rows[i]["linkmanName"].ToString(),
                                        dt.Rows[i]["licainame"].ToString(),
                                        dt.Rows[i]["zsname"].ToString(),
                                        dt.Rows[i]["beizhu"].ToString());
                                }
                                // The column layout is identical to the transfer rows. Only the
                                // parent node differs.
                                if (dt.Rows[i]["DataZDMX_1.name"].ToString() == "存款")
                                {
                                    nodeRoot_cunkuan.Nodes.Add("", Convert.ToDateTime(dt.Rows[i]["incomedate"].ToString()).ToString("yyyy-MM-dd"),
                                        dt.Rows[i]["zzsj"].ToString(),
                                        dt.Rows[i]["accountname"].ToString(),
                                        dt.Rows[i]["DataZDMX_1.name"].ToString(),
                                        _qz + "  " + Convert.ToDecimal(dt.Rows[i]["incomemoney"].ToString()).ToString("N2"),
                                        _qz + "  " + Convert.ToDecimal(dt.Rows[i]["expensemoney"].ToString()).ToString("N2"),
                                        "", dt.Rows[i]["DataZDMX_4.name"].ToString(),
                                        dt.Rows[i]["DataZDMX_1.name"].ToString(),
                                        dt.Rows[i]["kehuName"].ToString(),
                                        dt.Rows[i]["linkmanName"].ToString(),
                                        dt.Rows[i]["licainame"].ToString(),
                                        dt.Rows[i]["zsname"].ToString(),
                                        dt.Rows[i]["beizhu"].ToString());
                                }
                                // The column layout is identical to the transfer rows. Only the
                                // parent node differs.
                                if (dt.Rows[i]["DataZDMX_1.name"].ToString() == "取款")
                                {
                                    nodeRoot_qukuan.Nodes.Add("", Convert.ToDateTime(dt.Rows[i]["incomedate"].ToString()).ToString("yyyy-MM-dd"),
                                        dt.Rows[i]["zzsj"].ToString(),
                                        dt.Rows[i]["accountname"].ToString(),
                                        dt.Rows[i]["DataZDMX_1.name"].ToString(),
                                        _qz + "  " + Convert.ToDecimal(dt.Rows[i]["incomemoney"].ToString()).ToString("N2"),
                                        _qz + "  " + Convert.ToDecimal(dt.Rows[i]["expensemoney"].ToString()).ToString("N2"),
                                        "", dt.Rows[i]["DataZDMX_4.name"].ToString(),
                                        dt.Rows[i]["DataZDMX_1.name"].ToString(),
                                        dt.Rows[i]["kehuName"].ToString(),
                                        dt.Rows[i]["linkmanName"].ToString(),
                                        dt.Rows[i]["licainame"].ToString(),
                                        dt.Rows[i]["zsname"].ToString(),
                                        dt.Rows[i]["beizhu"].ToString());
                                }
                                // Credit and debt rows put DataZDMX_2.name in the fifth column,
                                // unlike every other category.
                                if (dt.Rows[i]["DataZDMX_1.name"].ToString() == "债权")
                                {
                                    nodeRoot_zhaiquan.Nodes.Add("", Convert.ToDateTime(dt.Rows[i]["incomedate"].ToString()).ToString("yyyy-MM-dd"),
                                        dt.Rows[i]["zzsj"].ToString(),
                                        dt.Rows[i]["accountname"].ToString(),
                                        dt.Rows[i]["DataZDMX_2.name"].ToString(),
                                        _qz + "  " + Convert.ToDecimal(dt.Rows[i]["incomemoney"].ToString()).ToString("N2"),
                                        _qz + "  " + Convert.ToDecimal(dt.Rows[i]["expensemoney"].ToString()).ToString("N2"),
                                        "", dt.Rows[i]["DataZDMX_4.name"].ToString(),
                                        dt.Rows[i]["DataZDMX_1.name"].ToString(),
                                        dt.Rows[i]["kehuName"].ToString(),
                                        dt.Rows[i]["linkmanName"].ToString(),
                                        dt.Rows[i]["licainame"].ToString(),
                                        dt.Rows[i]["zsname"].ToString(),
                                        dt.Rows[i]["beizhu"].ToString());
                                }
                                // Same layout as the credit rows, with DataZDMX_2.name in the
                                // fifth column.
                                if (dt.Rows[i]["DataZDMX_1.name"].ToString() == "债务")
                                {
                                    nodeRoot_zhaiwu.Nodes.Add("", Convert.ToDateTime(dt.Rows[i]["incomedate"].ToString()).ToString("yyyy-MM-dd"),
                                        dt.Rows[i]["zzsj"].ToString(),
                                        dt.Rows[i]["accountname"].ToString(),
                                        dt.Rows[i]["DataZDMX_2.name"].ToString(),
                                        _qz + "  " + Convert.ToDecimal(dt.Rows[i]["incomemoney"].ToString()).ToString("N2"),
                                        _qz + "  " + Convert.ToDecimal(dt.Rows[i]["expensemoney"].ToString()).ToString("N2"),
                                        "", dt.Rows[i]["DataZDMX_4.name"].ToString(),
                                        dt.Rows[i]["DataZDMX_1.name"].ToString(),
                                        dt.Rows[i]["kehuName"].ToString(),
                                        dt.Rows[i]["linkmanName"].ToString(),
                                        dt.Rows[i]["licainame"].ToString(),
                                        dt.Rows[i]["zsname"].ToString(),
                                        dt.Rows[i]["beizhu"].ToString());
                                }
                                // The fifth column shows the category name, as with transfers.
                                if (dt.Rows[i]["DataZDMX_1.name"].ToString() == "资产支出")
                                {
                                    nodeRoot_zichanzhichu.Nodes.Add("", Convert.ToDateTime(dt.Rows[i]["incomedate"].ToString()).ToString("yyyy-MM-dd"),
                                            dt.Rows[i]["zzsj"].ToString(),
                                        dt.Rows[i]["accountname"].ToString(),
                                        dt.Rows[i]["DataZDMX_1.name"].ToString(),
                                        _qz + "  " + Convert.ToDecimal(dt.Rows[i]["incomemoney"].ToString()).ToString("N2"),
                                        _qz + "  " + Convert.ToDecimal(dt.Rows[i]["expensemoney"].ToString()).ToString("N2"),
                                        "", dt.Rows[i]["DataZDMX_4.name"].ToString(),
                                        dt.Rows[i]["DataZDMX_1.name"].ToString(),
                                        dt.Rows[i]["kehuName"].ToString(),
                                        dt.Rows[i]["linkmanName"].ToString(),
                                        dt.Rows[i]["licainame"].ToString(),
                                        dt.Rows[i]["zsname"].ToString(),
                                        dt.Rows[i]["beizhu"].ToString());
                                }
                                // The fifth column shows the category name, as with transfers.
                                if (dt.Rows[i]["DataZDMX_1.name"].ToString() == "资产处置收入")
                                {
                                    nodeRoot_zichanchuzhi.Nodes.Add("", Convert.ToDateTime(dt.Rows[i]["incomedate"].ToString()).ToString("yyyy-MM-dd"),
                                        dt.Rows[i]["zzsj"].ToString(),
                                        dt.Rows[i]["accountname"].ToString(),
                                        dt.Rows[i]["DataZDMX_1.name"].ToString(),
                                        _qz + "  " + Convert.ToDecimal(dt.Rows[i]["incomemoney"].ToString()).ToString("N2"),
                                        _qz + "  " + Convert.ToDecimal(dt.Rows[i]["expensemoney"].ToString()).ToString("N2"),
                                        "", dt.Rows[i]["DataZDMX_4.name"].ToString(),
                                        dt.Rows[i]["DataZDMX_1.name"].ToString(),
                                        dt.Rows[i]["kehuName"].ToString(),
                                        dt.Rows[i]["linkmanName"].ToString(),
                                        dt.Rows[i]["licainame"].ToString(),
                                        dt.Rows[i]["zsname"].ToString(),
                                        dt.Rows[i]["beizhu"].ToString());
                                }

                                // Summing happens after the category checks, so every row
                                // contributes. For example, rows with inflow/outflow 100/0 and
                                // 0/30.5 give totals of 100.00 and 30.50.
                                _guanliliulu = _guanliliulu + Convert.ToDecimal(dt.Rows[i]["incomemoney"].ToString());
                                _guanlilichu = _guanlilichu + Convert.ToDecimal(dt.Rows[i]["expensemoney"].ToString());
                            }
                        }
                    }
                    // The totals are written in both branches, so they remain visible even when
                    // the account's amounts are masked. Unlike the grid amounts, they carry no
                    // currency prefix.
                    jm_otxt_liuru.Text = _guanliliulu.ToString("N2");
                    jm_otxt_lichu.Text = _guanlilichu.ToString("N2");
                }
            }
        }

        /// <summary>
        /// Filling on Load, rather than in the constructor, means the id has already been stored
        /// and the designer-built controls exist before any node is added.
        /// </summary>
        private void FrmAccountHistoryRecord_Load(object sender, EventArgs e)
        {
            // Fill is passed the id but reads the AccountID field for its queries.
            Fill(AccountID);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. The dal helper objects are left to the
            // base class and the garbage collector.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel2 = new System.Windows.Forms.Panel();
            this.jm_otxt_lichu = new JMControls.JMTextBox();
            this.jm_otxt_Vurrentbalance = new JMControls.JMTextBox();
            this.jm_otxt_liuru = new JMControls.JMTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.jm_dgv_account = new JMControls.JMTreeGridView();
            this.Column1 = new JMControls.TreeGridColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jm_dgv_account)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Size = new System.Drawing.Size(846, 533);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.jm_otxt_lichu);
            this.panel2.Controls.Add(this.jm_otxt_Vurrentbalance);
            this.panel2.Controls.Add(this.jm_otxt_liuru);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 490);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(846, 43);
            this.panel2.TabIndex = 1;
            // 
            // jm_otxt_lichu
            // 
            this.jm_otxt_lichu.BackColor = System.Drawing.Color.White;
            this.jm_otxt_lichu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_otxt_lichu.Location = new System.Drawing.Point(556, 11);
            this.jm_otxt_lichu.MaxLen = 30;
            this.jm_otxt_lichu.Name = "jm_otxt_lichu";
            this.jm_otxt_lichu.ReadOnly = true;
            this.jm_otxt_lichu.Size = new System.Drawing.Size(100, 21);
            this.jm_otxt_lichu.TabIndex = 1;
            this.jm_otxt_lichu.Text = "0.00";
            this.jm_otxt_lichu.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.jm_otxt_lichu.ZDtype = JMControls.JMDataType.DT_Number;
            this.jm_otxt_lichu.ZFormat = "yyyy-MM-dd";
            this.jm_otxt_lichu.ZMedian = 2;
            // 
            // jm_otxt_Vurrentbalance
            // 
            this.jm_otxt_Vurrentbalance.BackColor = System.Drawing.Color.White;
            this.jm_otxt_Vurrentbalance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_otxt_Vurrentbalance.Location = new System.Drawing.Point(733, 11);
            this.jm_otxt_Vurrentbalance.MaxLen = 30;
            this.jm_otxt_Vurrentbalance.Name = "jm_otxt_Vurrentbalance";
            this.jm_otxt_Vurrentbalance.ReadOnly = true;
            this.jm_otxt_Vurrentbalance.Size = new System.Drawing.Size(100, 21);
            this.jm_otxt_Vurrentbalance.TabIndex = 2;
            this.jm_otxt_Vurrentbalance.Text = "0.00";
            this.jm_otxt_Vurrentbalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.jm_otxt_Vurrentbalance.ZDtype = JMControls.JMDataType.DT_Number;
            this.jm_otxt_Vurrentbalance.ZFormat = "yyyy-MM-dd";
            this.jm_otxt_Vurrentbalance.ZMedian = 2;
            // 
            // jm_otxt_liuru
            // 
            this.jm_otxt_liuru.BackColor = System.Drawing.Color.White;
            this.jm_otxt_liuru.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_otxt_liuru.Location = new System.Drawing.Point(379, 11);
            this.jm_otxt_liuru.MaxLen = 30;
            this.jm_otxt_liuru.Name = "jm_otxt_liuru";
            this.jm_otxt_liuru.ReadOnly = true;
            this.jm_otxt_liuru.Size = new System.Drawing.Size(100, 21);
            this.jm_otxt_liuru.TabIndex = 0;
            this.jm_otxt_liuru.Text = "0.00";
            this.jm_otxt_liuru.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.jm_otxt_liuru.ZDtype = JMControls.JMDataType.DT_Number;
            this.jm_otxt_liuru.ZFormat = "yyyy-MM-dd";
            this.jm_otxt_liuru.ZMedian = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(672, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 7;
            this.label3.Text = "当前余额";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(497, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "流出合计";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(320, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "流入合计";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.jm_dgv_account);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(846, 490);
            this.panel3.TabIndex = 2;
            // 
            // jm_dgv_account
            // 
            this.jm_dgv_account.AllowUserToAddRows = false;
            this.jm_dgv_account.AllowUserToDeleteRows = false;
            this.jm_dgv_account.AllowUserToResizeRows = false;
            this.jm_dgv_account.BackgroundColor = System.Drawing.Color.White;
            this.jm_dgv_account.ColumnHeaderColorBegin = System.Drawing.Color.White;
            this.jm_dgv_account.ColumnHeaderColorEnd = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(161)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.jm_dgv_account.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.jm_dgv_account.ColumnHeadersHeight = 20;
            this.jm_dgv_account.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8,
            this.Column9,
            this.Column10,
            this.Column11,
            this.Column12,
            this.Column13,
            this.Column14,
            this.Column15});
            this.jm_dgv_account.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jm_dgv_account.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.jm_dgv_account.ImageList = null;
            this.jm_dgv_account.Location = new System.Drawing.Point(0, 0);
            this.jm_dgv_account.Name = "jm_dgv_account";
            this.jm_dgv_account.RowHeadersVisible = false;
            this.jm_dgv_account.RowHeadersWidth = 25;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.jm_dgv_account.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.jm_dgv_account.SelectedRowColor1 = System.Drawing.Color.White;
            this.jm_dgv_account.SelectedRowColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(217)))), ((int)(((byte)(254)))));
            this.jm_dgv_account.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.jm_dgv_account.Size = new System.Drawing.Size(846, 490);
            this.jm_dgv_account.TabIndex = 0;
            this.jm_dgv_account.Zxmlname = null;
            // 
            // Column1
            // 
            this.Column1.DefaultNodeImage = null;
            this.Column1.HeaderText = "账户名称";
            this.Column1.Name = "Column1";
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column1.Width = 160;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "发生日期";
            this.Column2.Name = "Column2";
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column2.Width = 80;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "时间";
            this.Column3.Name = "Column3";
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column3.Width = 70;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "账户名称";
            this.Column4.Name = "Column4";
            this.Column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column4.Width = 120;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "业务类别";
            this.Column5.Name = "Column5";
            this.Column5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column6
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column6.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column6.HeaderText = "流入金额";
            this.Column6.Name = "Column6";
            this.Column6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column6.Width = 90;
            // 
            // Column7
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column7.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column7.HeaderText = "流出金额";
            this.Column7.Name = "Column7";
            this.Column7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column7.Width = 90;
            // 
            // Column8
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column8.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column8.HeaderText = "初始金额";
            this.Column8.Name = "Column8";
            this.Column8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "币种";
            this.Column9.Name = "Column9";
            this.Column9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column10
            // 
            this.Column10.HeaderText = "业务类型";
            this.Column10.Name = "Column10";
            this.Column10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column11
            // 
            this.Column11.HeaderText = "往来单位";
            this.Column11.Name = "Column11";
            this.Column11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column12
            // 
            this.Column12.HeaderText = "联系人";
            this.Column12.Name = "Column12";
            this.Column12.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column13
            // 
            this.Column13.HeaderText = "理财规划项目";
            this.Column13.Name = "Column13";
            this.Column13.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column14
            // 
            this.Column14.HeaderText = "经手人";
            this.Column14.Name = "Column14";
            this.Column14.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column15
            // 
            this.Column15.HeaderText = "说明";
            this.Column15.Name = "Column15";
            this.Column15.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // FrmAccountHistoryRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(850, 594);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAccountHistoryRecord";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "账户历史记录";
            this.ZHelpPaht = "doc.htm#_Toc304367329";
            this.ZIsdrawIcon = true;
            this.ZIsdrawText = true;
            this.Load += new System.EventHandler(this.FrmAccountHistoryRecord_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.jm_dgv_account)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
