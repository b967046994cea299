/*
 * Lets a user reconcile an account's book balance with an entered actual amount, and records the
 * difference as one income or expense row. The four-argument constructor supplies the account ID,
 * name, displayed book balance and a credit-account flag. Load fills the read-only boxes and draws
 * a new record ID for the day. On save, the account row is read again and the entered amount is
 * compared with the displayed balance. The balance update and the income insert then go together
 * to IncomeAdd, and only when that returns true is a log entry written and the form closed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using gy;
using dal;

namespace lc
{
    /// <summary>
    /// 余额调整窗体
    /// </summary>
    public class FrmAccountYETZ : FormFather
    {
        /// <summary>
        /// These helpers are created in the handlers. ince is created in AutoID during Load and
        /// reused by the save handler to submit, so saving depends on Load having run.
        /// </summary>
        account acc;
        shouzhitype SZ;
        income ince;
        DataZDMX zdmx;

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private JMControls.JMButton jm_btn_OK;
        private JMControls.JMRadioButton jm_rb_CEJYETZ;
        private JMControls.JMTextBox jm_dtp_Date;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private JMControls.JMRadioButton jm_rb_PYPK;
        private JMControls.JMTextBox jm_txt_beizhu;
        private JMControls.JMTextBox jm_otxt_Money;
        private JMControls.JMTextBox jm_txt_Name;
        private JMControls.JMButton jm_btn_Cancel;
        private System.Windows.Forms.Label label9;
        private JMControls.JMTextNumCalc jm_otxt_SJMoney;

        /// <summary>
        /// Set only by the four-argument constructor. The parameterless one leaves them as empty
        /// strings, which Load then copies into the name and book balance boxes.
        /// </summary>
        string AccountID = "";
        string AccountName = "";
        string AccountMoney = "";
        /// <summary>
        /// When true, Load sets ZNegative on the actual-amount box, and saving first applies the
        /// overdraft limit check.
        /// </summary>
        bool XYK = false;

        /// <summary>
        /// Filled once per form opening by AutoID, and used as the ID of the single income row this
        /// form inserts.
        /// </summary>
        string IncomeID = "";

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 余额调整窗体
        /// </summary>
        public FrmAccountYETZ()
        {
            InitializeComponent();

            base._isSaveData = true;
        }


        /// <summary>
        /// 余额调整窗体
        /// </summary>
        public FrmAccountYETZ(string _AccountID, string _AccountName, string _Money, bool _XYK)
        {
            InitializeComponent();

            base._isSaveData = true;
            AccountID = _AccountID;
            AccountName = _AccountName;
            AccountMoney = _Money;
            XYK = _XYK;
        }

        //自动ID
        private void AutoID()
        {
            ince = new income();
            // Passing through ToShortDateString and back drops the time part, so IncomeBianHao
            // receives only today's date as eight digits in year-month-day order.
            IncomeID = ince.IncomeBianHao(Convert.ToDateTime(DateTime.Now.ToShortDateString()).ToString("yyyyMMdd"));
        }

        private void FrmAccountYETZ_Load(object sender, EventArgs e)
        {
            AutoID();
            // The date box starts at today in the same yyyy-MM-dd form as its ZFormat, and its
            // text is written as incomedate.
            jm_dtp_Date.Text = System.DateTime.Now.ToString("yyyy-MM-dd");
            jm_txt_Name.Text = AccountName;
            jm_otxt_Money.Text = AccountMoney;

            if (XYK)
            {
                jm_otxt_SJMoney.ZNegative = true;
            }

        }

        private void jm_btn_OK_Click(object sender, EventArgs e)
        {
            acc = new account();
            zdmx = new DataZDMX();
            SZ = new shouzhitype();

            List<string> list = new List<string>();
            
            // The account is looked up by ID with quotes doubled. With no table or no row, the
            // click returns without any message.
            DataTable dt = acc.AccountFill("*", "where accountID='" + AccountID.Replace("'", "''") + "'");
            if (dt==null)
            {
                return;
            }
            if (dt.Rows.Count <1)
            {
                return;
            }

            string huilv = "";  //币种汇率

            string zhifubianhao = "";   //科目ID
            string SZID = "";
            string SZZY = "";
            string bz = dt.Rows[0]["bizhongoneID"].ToString();
            // bz is the account's currency ID and huilv is the value looked up for it; the insert
            // stores them as bz and beizhuone.
            huilv = zdmx.GetName("DataZDMX.mrz", "where DataZDMX.mxID='" + bz.Replace("'", "''") + "'");
            // Checks run in this order: a zero actual amount is refused first, then an amount
            // equal to the displayed book balance. Both only warn and leave the form open.
            if(Convert.ToDecimal(jm_otxt_SJMoney.Text.Trim())==0)
            {
                MessageBox.Show("请录入实际金额！", "系统提示", 
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (Convert.ToDecimal(jm_otxt_SJMoney.Text.Trim()) == Convert.ToDecimal(jm_otxt_Money.Text.Trim()))
            {
                MessageBox.Show("该账户的实际余额与账面余额相等，无需调整！！", "系统提示", 
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                if (XYK)
                {
                    // For a credit account, the actual amount is refused when it is below the
                    // negated stored limit. With a stored Overdraftlinit1 of 5000, any actual
                    // amount below -5000 is rejected, and nothing is written.
                    if (Convert.ToDecimal(jm_otxt_SJMoney.Text.Trim()) < -Convert.ToDecimal(dt.Rows[0]["Overdraftlinit1"].ToString()))
                    {
                        MessageBox.Show("实际金额大于当前账户的透支限额，无法进行余额调整！\n\n当前账户透支限额为"
                            + Convert.ToDecimal(dt.Rows[0]["Overdraftlinit1"].ToString()).ToString("N2")
                            , "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                }

                // The sign of actual minus displayed balance picks the branch. A negative result
                // is an expense and a positive one is income; zero was already caught above.
                if ((Convert.ToDecimal(jm_otxt_SJMoney.Text.Trim()) - Convert.ToDecimal(jm_otxt_Money.Text.Trim())) < 0)
                {
                    zhifubianhao = zdmx.GetName("DataZDMX.mxID", "where DataZDMX.name='支出'");
                    // Book balance first, so the amount is positive: book 1000 and actual 800 give
                    // money 200.
                    decimal money = Convert.ToDecimal(jm_otxt_Money.Text.Trim()) - Convert.ToDecimal(jm_otxt_SJMoney.Text.Trim());//取绝对值

                    // The checked radio button picks the type name whose typeID is stored and the
                    // text that is logged.
                    if(jm_rb_CEJYETZ.Checked)
                    {
                        SZID = SZ.SZName("typeID", "where typeName='余额调整支出'");
                        SZZY = dt.Rows[0]["account.accountname"].ToString() + "账户余额调整支出";

                    }
                    else if(jm_rb_PYPK.Checked)
                    {
                        SZID = SZ.SZName("typeID", "where typeName='盘亏支出'");
                        SZZY = dt.Rows[0]["account.accountname"].ToString() + "账户盘亏支出";
                    }


                    // The new balance is taken from the stored Vurrentbalance1, not the entered
                    // amount. Stored 1000 minus money 200 writes 800, which matches the actual
                    // amount only when the stored and displayed balances agree.
                    decimal yue = Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) - money;
                    // The update goes into the list first and the insert second, and IncomeAdd
                    // receives both in that order.
                    list.Add("update account set Vurrentbalance1='" + yue + "' where accountID='" + AccountID.Replace("'", "''") + "'");

                    // The expense column gets money in N2 format and the income column gets
                    // '0.00'. ywlx receives zhifubianhao, and N2 adds group separators, so 1234.5
                    // becomes 1,234.50.
                    list.Add("insert into income(ID,glID,incomedate,account,typeID,incomemoney,expensemoney,jsfs," + 
                          "ywlx,wldw,linkman,handler,accounttypeID,taskID,lcjhxm,beizhu,bz,beizhuone) values('" +
                          IncomeID.Replace("'", "''") + "','','" + jm_dtp_Date.Text.Replace("'", "''") + "','" + AccountID.Replace("'", "''") + "','" + SZID.Replace("'", "''")
                        + "','0.00','" + money.ToString("N2") + "','','" + zhifubianhao.Replace("'", "''") + "','" + ""
                        + "','" + "" + "','" + "" + "','" + dt.Rows[0]["accounttype"].ToString().Replace("'", "''") + "','" + "" + "','','" + jm_txt_beizhu.Text.Replace("'", "''")
                        + "','" + bz.Replace("'", "''") + "','" + huilv.Replace("'", "''") + "')");

                    

                    // On a false result nothing is logged and the form stays open, with no message
                    // from this method.
                    if (ince.IncomeAdd(list))
                    {
                        RiZhiGuanLi.RiZhi(SZZY);
                        this.Close();
                    }
                }
                else if ((Convert.ToDecimal(jm_otxt_SJMoney.Text.Trim()) - Convert.ToDecimal(jm_otxt_Money.Text.Trim())) > 0)
                {
                    zhifubianhao = zdmx.GetName("DataZDMX.mxID", "where DataZDMX.name='收入'");
                    // Actual minus book: book 800 and actual 1000 give money 200.
                    decimal money = Convert.ToDecimal(jm_otxt_SJMoney.Text.Trim()) - Convert.ToDecimal(jm_otxt_Money.Text.Trim());//取绝对值

                    if (jm_rb_CEJYETZ.Checked)
                    {
                        SZID = SZ.SZName("typeID", "where typeName='余额调整收入'");
                        SZZY = dt.Rows[0]["account.accountname"].ToString() + "账户余额调整收入";

                    }
                    else if (jm_rb_PYPK.Checked)
                    {
                        SZID = SZ.SZName("typeID", "where typeName='盘盈收入'");
                        SZZY = dt.Rows[0]["account.accountname"].ToString() + "账户盘盈收入";
                    }


                    // The difference is added to the stored balance: stored 800 plus 200 writes
                    // 1000.
                    decimal yue = Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()) + money;
                    list.Add("update account set Vurrentbalance1='" + yue + "' where accountID='" + AccountID.Replace("'", "''") + "'");

                    // This mirrors the expense insert, with money in the income column and '0.00'
                    // in the expense column.
                    list.Add("insert into income(ID,glID,incomedate,account,typeID,incomemoney,expensemoney,jsfs," + 
                        "ywlx,wldw,linkman,handler,accounttypeID,taskID,lcjhxm,beizhu,bz,beizhuone) values('"
                        + IncomeID.Replace("'", "''") + "','','" + jm_dtp_Date.Text.Replace("'", "''") + "','" + AccountID.Replace("'", "''") + "','" + SZID.Replace("'", "''") + "','"
                        + money.ToString("N2") + "','" + "0.00" + "','','" + zhifubianhao.Replace("'", "''") + "','"
                        + "" + "','" + "" + "','" + "" + "','" + dt.Rows[0]["accounttype"].ToString().Replace("'", "''")
                        + "','" + "" + "','" + "" + "','" + jm_txt_beizhu.Text.Replace("'", "''")
                        + "','" + bz.Replace("'", "''") + "','" + huilv.Replace("'", "''") + "')");


                    if (ince.IncomeAdd(list))
                    {
                        RiZhiGuanLi.RiZhi(SZZY);
                        this.Close();
                    }
                }
                
                
            }

            
            
        }

        private void jm_btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs before the calculator opens. When GetGuoQi returns true for that feature name, a
        /// modal Frm_viptishi is shown and e.Cancel stops the calculator.
        /// </summary>
        private void jmjisuanqi_BeforCalcClick(object sender, JMControls.WizardClickEventArgs e)
        {
            if (CheckQX.GetGuoQi("金额与数字的计算器"))
            {
                Frm_viptishi v = new Frm_viptishi();
                v.ShowDialog();
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then defers to the base
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the Click, Load and BeforCalcClick handlers. jm_rb_CEJYETZ
        /// starts checked, and the design-time date text is replaced in Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.jm_dtp_Date = new JMControls.JMTextBox();
            this.jm_rb_CEJYETZ = new JMControls.JMRadioButton();
            this.jm_btn_OK = new JMControls.JMButton();
            this.label9 = new System.Windows.Forms.Label();
            this.jm_btn_Cancel = new JMControls.JMButton();
            this.jm_txt_Name = new JMControls.JMTextBox();
            this.jm_otxt_Money = new JMControls.JMTextBox();
            this.jm_txt_beizhu = new JMControls.JMTextBox();
            this.jm_rb_PYPK = new JMControls.JMRadioButton();
            this.jm_otxt_SJMoney = new JMControls.JMTextNumCalc();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.jm_otxt_SJMoney);
            this.panel1.Controls.Add(this.jm_rb_PYPK);
            this.panel1.Controls.Add(this.jm_txt_beizhu);
            this.panel1.Controls.Add(this.jm_otxt_Money);
            this.panel1.Controls.Add(this.jm_txt_Name);
            this.panel1.Controls.Add(this.jm_btn_Cancel);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.jm_btn_OK);
            this.panel1.Controls.Add(this.jm_rb_CEJYETZ);
            this.panel1.Controls.Add(this.jm_dtp_Date);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Size = new System.Drawing.Size(554, 410);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Gray;
            this.label1.Location = new System.Drawing.Point(33, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "账户余额调整？";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Gray;
            this.label2.Location = new System.Drawing.Point(33, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(473, 36);
            this.label2.TabIndex = 1;
            this.label2.Text = "是指出现账户实际余额与账面(软件)金额不符进行的调整操作。余额调整可分为对账差额\r\n\r\n“记盘盈盘亏”和“记余额调整”，对账差额=实际余额-账面余额(指计算的)。";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Gainsboro;
            this.label3.Location = new System.Drawing.Point(33, 108);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(483, 1);
            this.label3.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(33, 169);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "日期";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(33, 202);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 4;
            this.label5.Text = "账户名称";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(33, 235);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 5;
            this.label6.Text = "账面余额";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(33, 268);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 6;
            this.label7.Text = "真实金额";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(33, 301);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 12);
            this.label8.TabIndex = 7;
            this.label8.Text = "说明";
            // 
            // jm_dtp_Date
            // 
            this.jm_dtp_Date.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_dtp_Date.Location = new System.Drawing.Point(102, 165);
            this.jm_dtp_Date.MaxLen = 30;
            this.jm_dtp_Date.Name = "jm_dtp_Date";
            this.jm_dtp_Date.Size = new System.Drawing.Size(125, 21);
            this.jm_dtp_Date.TabIndex = 9;
            this.jm_dtp_Date.Text = "2011-11-07";
            this.jm_dtp_Date.ZDtype = JMControls.JMDataType.Date;
            this.jm_dtp_Date.ZFormat = "yyyy-MM-dd";
            // 
            // jm_rb_CEJYETZ
            // 
            this.jm_rb_CEJYETZ.AutoSize = true;
            this.jm_rb_CEJYETZ.Checked = true;
            this.jm_rb_CEJYETZ.Location = new System.Drawing.Point(33, 128);
            this.jm_rb_CEJYETZ.Name = "jm_rb_CEJYETZ";
            this.jm_rb_CEJYETZ.Size = new System.Drawing.Size(107, 16);
            this.jm_rb_CEJYETZ.TabIndex = 10;
            this.jm_rb_CEJYETZ.TabStop = true;
            this.jm_rb_CEJYETZ.Text = "差额记余额调整";
            this.jm_rb_CEJYETZ.UseVisualStyleBackColor = true;
            // 
            // jm_btn_OK
            // 
            this.jm_btn_OK.Location = new System.Drawing.Point(177, 356);
            this.jm_btn_OK.Name = "jm_btn_OK";
            this.jm_btn_OK.Size = new System.Drawing.Size(80, 30);
            this.jm_btn_OK.TabIndex = 11;
            this.jm_btn_OK.Text = "保存&s";
            this.jm_btn_OK.UseVisualStyleBackColor = true;
            this.jm_btn_OK.Click += new System.EventHandler(this.jm_btn_OK_Click);
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Gainsboro;
            this.label9.Location = new System.Drawing.Point(33, 337);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(483, 1);
            this.label9.TabIndex = 12;
            // 
            // jm_btn_Cancel
            // 
            this.jm_btn_Cancel.Location = new System.Drawing.Point(294, 356);
            this.jm_btn_Cancel.Name = "jm_btn_Cancel";
            this.jm_btn_Cancel.Size = new System.Drawing.Size(80, 30);
            this.jm_btn_Cancel.TabIndex = 13;
            this.jm_btn_Cancel.Text = "退出&e";
            this.jm_btn_Cancel.UseVisualStyleBackColor = true;
            this.jm_btn_Cancel.Click += new System.EventHandler(this.jm_btn_Cancel_Click);
            // 
            // jm_txt_Name
            // 
            this.jm_txt_Name.BackColor = System.Drawing.Color.White;
            this.jm_txt_Name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_txt_Name.Location = new System.Drawing.Point(102, 198);
            this.jm_txt_Name.MaxLen = 30;
            this.jm_txt_Name.Name = "jm_txt_Name";
            this.jm_txt_Name.ReadOnly = true;
            this.jm_txt_Name.Size = new System.Drawing.Size(125, 21);
            this.jm_txt_Name.TabIndex = 10;
            this.jm_txt_Name.ZEmptyTextTip = "";
            this.jm_txt_Name.ZFormat = "yyyy-MM-dd";
            // 
            // jm_otxt_Money
            // 
            this.jm_otxt_Money.BackColor = System.Drawing.Color.White;
            this.jm_otxt_Money.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_otxt_Money.Location = new System.Drawing.Point(102, 231);
            this.jm_otxt_Money.MaxLen = 30;
            this.jm_otxt_Money.Name = "jm_otxt_Money";
            this.jm_otxt_Money.ReadOnly = true;
            this.jm_otxt_Money.Size = new System.Drawing.Size(125, 21);
            this.jm_otxt_Money.TabIndex = 10;
            this.jm_otxt_Money.Text = "0.00";
            this.jm_otxt_Money.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.jm_otxt_Money.ZDtype = JMControls.JMDataType.Money;
            this.jm_otxt_Money.ZFormat = "yyyy-MM-dd";
            this.jm_otxt_Money.ZMedian = 2;
            // 
            // jm_txt_beizhu
            // 
            this.jm_txt_beizhu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_txt_beizhu.Location = new System.Drawing.Point(102, 297);
            this.jm_txt_beizhu.MaxLen = 30;
            this.jm_txt_beizhu.Name = "jm_txt_beizhu";
            this.jm_txt_beizhu.Size = new System.Drawing.Size(254, 21);
            this.jm_txt_beizhu.TabIndex = 10;
            this.jm_txt_beizhu.ZEmptyTextTip = "--请输入说明--";
            this.jm_txt_beizhu.ZFormat = "yyyy-MM-dd";
            // 
            // jm_rb_PYPK
            // 
            this.jm_rb_PYPK.AutoSize = true;
            this.jm_rb_PYPK.Location = new System.Drawing.Point(189, 128);
            this.jm_rb_PYPK.Name = "jm_rb_PYPK";
            this.jm_rb_PYPK.Size = new System.Drawing.Size(239, 16);
            this.jm_rb_PYPK.TabIndex = 14;
            this.jm_rb_PYPK.Text = "差额盘盈盘亏(盘盈记收入，盘亏记支出)";
            this.jm_rb_PYPK.UseVisualStyleBackColor = true;
            // 
            // jm_otxt_SJMoney
            // 
            this.jm_otxt_SJMoney.Location = new System.Drawing.Point(102, 264);
            this.jm_otxt_SJMoney.Name = "jm_otxt_SJMoney";
            this.jm_otxt_SJMoney.ReadOnly = false;
            this.jm_otxt_SJMoney.Size = new System.Drawing.Size(146, 21);
            this.jm_otxt_SJMoney.TabIndex = 15;
            this.jm_otxt_SJMoney.ZMedian = 2;
            this.jm_otxt_SJMoney.BeforCalcClick += new JMControls.JMTextNumCalc.ClikeEventHandle(this.jmjisuanqi_BeforCalcClick);
            // 
            // FrmAccountYETZ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(558, 468);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAccountYETZ";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "账户余额调整";
            this.ZIsdrawIcon = true;
            this.ZIsdrawText = true;
            this.Load += new System.EventHandler(this.FrmAccountYETZ_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
