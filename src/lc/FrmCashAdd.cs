/*
 * Windows Forms dialog that adds a cash account, adds one prefilled from an existing account, or
 * edits one, saving it through SQL text built in this class. Load fills the ID, owner and currency
 * boxes, then uses the constructor arguments to either copy fields from a stored account or load
 * one for editing together with its attachments. The OK button and OnSaveDate both dispatch on the
 * mode string to XianJiADD or XianJinUpdate. Those methods validate the inputs, copy attachment
 * files into the Image folder under the startup path, run the insert or update, and close the form
 * on success. Attachment names are the items of jm_cbox_FuJian, while source paths picked in this
 * session are kept '#'-joined in its Tag; adding, removing, saving and opening attachments all
 * depend on the two staying aligned.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using gy;
using dal;
using System.IO;
namespace lc
{
    public class FrmCashAdd : FormFather
    {
        /// <summary>
        /// With this constructor bianjimoshi stays empty, so jm_btn_OK_Click matches neither mode
        /// and saving does nothing.
        /// </summary>
        public FrmCashAdd()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Mode string compared with "AccountADD" and "AccountUpdate"; any other value leaves the
        /// OK button inert.
        /// </summary>
        string bianjimoshi = "";
        /// <summary>
        /// ID of the account to edit or copy from, used in the WHERE clauses in Load and
        /// XianJinUpdate.
        /// </summary>
        string accontBH = "";
        /// <summary>
        /// Account name as loaded in update mode, so the duplicate-name check runs only when the
        /// name was changed.
        /// </summary>
        string cunfang = "";
        /// <summary>
        /// When equal to "复制增加", Load prefills the fields from the account accontBH while keeping
        /// the newly generated ID.
        /// </summary>
        string FuZhiADD = "";
        /// <summary>
        /// Bank details are stored here by frm_MenueClike, only when its last argument is true, and
        /// are inserted by XianJiADD.
        /// </summary>
        string Bank_ID = "";
        string Bank_Name = "";
        string Bank_Pwd = "";
        string Bank_FKJG = "";
        string Bank_JGDZ = "";
        string Bank_Phone = "";
        string Bank_ZT = "";
        string Bank_KHR = "";
        string Bank_CYR = "";
        string Bank_FKDate = "";
        string Bank_ZZDate = "";
        string Bank_KHJB = "";
        string Bank_KHMS = "";
        /// <summary>
        /// Plain ints written unquoted into the bankaccount insert.
        /// </summary>
        int Bank_TQTX = 0;
        int Bank_DRTX = 0;
        /// <summary>
        /// Set by frm_MenueClike; it gates the bankaccount insert in XianJiADD and decides whether
        /// jm_btn_GaoJi_Click opens BankDetailForm empty or prefilled.
        /// </summary>
        bool Bank_Zhi = false;
        /// <summary>
        /// 现金账户构造函数
        /// </summary>
        /// <param name="moshi">AccountADD/AccountUpdate</param>
        /// <param name="_id">编辑修改时的账户ID</param>
        /// <param name="_Copy">是否复制增加</param>
        public FrmCashAdd(string moshi, string _id, string _Copy)
        {
            InitializeComponent();
            //账户编辑模式
            bianjimoshi = moshi;
            //账户ID
            accontBH = _id;
            FuZhiADD = _Copy;
        }
        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, e.g. O'Neil
        /// becomes O''Neil; null is returned as null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// 账户ID自动编号
        /// </summary>
        private void AccountID()
        {

            // Fills the ID box from AccountAutoID; in update mode Load later overwrites it with
            // the stored ID.
            acc = new account();

            jm_txt_AccountID.Text = acc.AccountAutoID();


        }
        /// <summary>
        /// 
        /// 所有者
        /// </summary>
        private void UserFill()
        {

            // Binds owners with bianhao as the value, which is saved as chiyourenID, and zsname as
            // the shown text.
            us = new User();

            jm_cbox_owner.DataSource = us.UserFill("*", "");
            jm_cbox_owner.ValueMember = "bianhao";
            jm_cbox_owner.DisplayMember = "zsname";
        }
        private void bizhong()
        {
            zdmx = new DataZDMX();
            // Currency list comes from the dictionary group "币种"; its mxID is saved as
            // bizhongoneID.
            jm_cbox_bizhong.DataSource = zdmx.FillZD("币种", "", true);
            jm_cbox_bizhong.DisplayMember = "name";
            jm_cbox_bizhong.ValueMember = "mxID";

        }
        /// <summary>
        /// 现金账户增加
        /// </summary>

        private void XianJiADD()
        {

            acc = new account();

            // Every account row is fetched so the new name can be compared, case-sensitively and
            // exactly, with each existing "account.accountname".
            System.Data.DataTable account = acc.AccountFill("*", "");
            if (jm_txt_AccountName.Text == "")
            {
                System.Windows.Forms.MessageBox.Show("账户名称不允许为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return;
            }

            for (int i = 0; i < account.Rows.Count; i++)
            {
                if (jm_txt_AccountName.Text == account.Rows[i]["account.accountname"].ToString())
                {

                    MessageBox.Show("账户名称已存在！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            if (jm_cbox_owner.Text == "")
            {
                System.Windows.Forms.MessageBox.Show("所有者不允许为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // If the "更多…" entry is still shown, the first list entry is selected so SelectedValue
            // holds a listed value when it is written below.
            if (jm_cbox_owner.Text == "更多…")
            {
                jm_cbox_owner.SelectedIndex = 0;
            }
            if (jm_otxt_money.Text == "")
            {
                System.Windows.Forms.MessageBox.Show("请输入金额！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                jm_otxt_money.Text = "0.00";
                return;
            }

            // The amount must be positive: zero or a negative value shows the warning and resets
            // the box to "0.00".
            if (Convert.ToDecimal(jm_otxt_money.Text) <= 0)
            {
                System.Windows.Forms.MessageBox.Show("请输入金额！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                jm_otxt_money.Text = "0.00";
                return;
            }
            // The amount is converted only after the checks above. decimal.Round with two places
            // uses banker's rounding: 12.345 becomes 12.34 and 12.355 becomes 12.36.
            decimal _decimal = Convert.ToDecimal(jm_otxt_money.Text); _decimal = decimal.Round(_decimal, 2);
            zdmx = new DataZDMX();
            // The account type saved is the mxID of the dictionary entry named "现金".
            string _accounttype = zdmx.GetName("DataZDMX.mxID", "where DataZDMX.name='" + "现金" + "'");



            // The bank row is inserted before the account row, with its password passed through
            // Encryptor.jiami first.
            if (Bank_Zhi == true)
            {
                bankaccount bank = new bankaccount();
                bank.insertmm("insert into bankaccount(bankaccountID,accountID,bankaccountName,bankaccountPwd,fkjg,jgdz,fwdh,khr,cyr,fkrq,zzrq,khjb,khzdms,zt,sftqtx,sfdrtx) values('" +
                    SqlText(Bank_ID) + "','" + SqlText(jm_txt_AccountID.Text) + "','" + SqlText(Bank_Name) + "','" + SqlText(new Encryptor().jiami(Bank_Pwd)) + "','" + SqlText(Bank_FKJG) + "','" + SqlText(Bank_JGDZ) + "','" + SqlText(Bank_Phone) + "','" +
                    SqlText(Bank_KHR) + "','" + SqlText(Bank_CYR) + "','" + SqlText(Bank_FKDate) + "','" + SqlText(Bank_ZZDate) + "','" + SqlText(Bank_KHJB) + "','" + SqlText(Bank_KHMS) + "','" + SqlText(Bank_ZT) + "','" + Bank_TQTX + "','" + Bank_DRTX + "')");
            }


            //保存附件
            string fujian = "";
            // In add mode every item was picked in this session, so Tag holds one path per item in
            // the same order and path i belongs to item i. Names are joined with '#', e.g. two
            // items give "x#y", stored in beizhuone.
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

                // File.Copy without the overwrite flag throws if the target exists; the numbering
                // in jm_btn_CKFuJian_Click picks names not yet present in the Image folder.
                System.IO.File.Copy(jm_cbox_FuJian.Tag.ToString().Split('#')[i], System.Windows.Forms.Application.StartupPath + "\\Image\\" + jm_cbox_FuJian.Items[i].ToString());
            }
            // Opening balance and Vurrentbalance1 both get the rounded amount, and Vurrentbalance2
            // starts at '0.00'. The form is marked saved, logged and closed only when AccountADD
            // returns a count above zero; otherwise it stays open.
            if (acc.AccountADD("insert into account(accountID,accounttype,accountname,kaihudate,chiyourenID,bizhongoneID,cunrunmoney,Vurrentbalance1,Vurrentbalance2,beizhu,beizhuone) values('" +
                SqlText(jm_txt_AccountID.Text) + "','" + _accounttype + "','" + SqlText(jm_txt_AccountName.Text) + "','" + SqlText(jm_dtp_Date.Text) + "','" + jm_cbox_owner.SelectedValue.ToString() + "','" +
                jm_cbox_bizhong.SelectedValue.ToString() + "','" + _decimal + "','" + _decimal + "',"+
                "'0.00','" + SqlText(jm_txt_shuoming.Text) + "','" + SqlText(fujian) + "')") > 0)
            {
                _isSaveData = true;

                RiZhiGuanLi.RiZhi("增加现金账户");

                this.Close();

            }
        }

        private void XianJinUpdate()
        {

            acc = new account();
            ince = new income();

            // Rows for other IDs only, so the account's own current name never counts as a
            // duplicate.
            System.Data.DataTable account = acc.AccountFill("*", "where accountID<>'" + SqlText(jm_txt_AccountID.Text) + "'");

            // Income rows booked to this account decide below whether the amount columns may still
            // be rewritten.
            System.Data.DataTable income = ince.IncomeFill("*", "where account='" + SqlText(accontBH) + "'");

            if (jm_txt_AccountName.Text == "")
            {

                System.Windows.Forms.MessageBox.Show("账户名称不允许为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return;
            }

            if (cunfang != jm_txt_AccountName.Text)
            {
                for (int i = 0; i < account.Rows.Count; i++)
                {
                    if (jm_txt_AccountName.Text == account.Rows[i]["account.accountname"].ToString())
                    {

                        MessageBox.Show("账户名称已存在！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                }
            }

            if (jm_cbox_owner.Text == "")
            {
                System.Windows.Forms.MessageBox.Show("所有者不允许为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (jm_cbox_owner.Text == "更多…")
            {
                jm_cbox_owner.SelectedIndex = 0;
            }
            // Only an empty box or the exact text "0.00" is rejected here; any other value that
            // parses goes on to rounding.
            if (jm_otxt_money.Text == "" || jm_otxt_money.Text == "0.00")
            {

                System.Windows.Forms.MessageBox.Show("请输入余额！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;

            }
            // Rounded to two places the same way as in XianJiADD.
            decimal _decimal = Convert.ToDecimal(jm_otxt_money.Text); _decimal = decimal.Round(_decimal, 2);
            //保存附件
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
                string[] iss = jm_cbox_FuJian.Tag.ToString().Split('#');
                string[] stn = fujian.Split('#');
                // Items list the attachments loaded from the account first and the ones added in
                // this session after them, while Tag holds source paths only for the new ones, so
                // n skips the loaded names. Example: two loaded and one new give stn of length 3,
                // iss of length 1 and n = 2, so the new file is copied as stn[2]. Empty entries
                // are skipped without moving n.
                int n = stn.Length - iss.Length;
                for (int i = 0; i < iss.Length; i++)
                {
                    if (iss[i] != "")
                    {
                        System.IO.File.Copy(iss[i], System.Windows.Forms.Application.StartupPath + "\\Image\\" + stn[n]);
                        n = n + 1;
                    }
                }
            }
            // Name, owner, currency and the '#'-joined attachment list are set in every branch
            // below.
            string comd = "update account set accountname='" + SqlText(jm_txt_AccountName.Text) + "',chiyourenID='" +

                jm_cbox_owner.SelectedValue.ToString() + "',bizhongoneID='" + jm_cbox_bizhong.SelectedValue.ToString() + "',"+
                "beizhuone='" + SqlText(fujian) + "'";
            // With income rows present the amount columns are left as they are, matching Load,
            // which disables the amount box for such accounts; with none, cunrunmoney and
            // Vurrentbalance1 both take the new amount.
            if (income != null)
            {
                if (income.Rows.Count > 0)
                {
                    comd = comd + ",beizhu='" + SqlText(jm_txt_shuoming.Text) + "',kaihudate='" + SqlText(jm_dtp_Date.Text) + "' where accountID='" + SqlText(jm_txt_AccountID.Text) + "'";
                }
                else
                {

                    comd = comd + ",cunrunmoney='" + _decimal+ "',Vurrentbalance1='" + _decimal + "',beizhu='" + SqlText(jm_txt_shuoming.Text) + "',"+
                        "kaihudate='" + SqlText(jm_dtp_Date.Text) + "' where accountID='" + SqlText(jm_txt_AccountID.Text) + "'";

                }
            }
            else
            {
                // When IncomeFill returns null the whole command is rebuilt, also writing the
                // amount columns.
                comd = "update account set accountname='" + SqlText(jm_txt_AccountName.Text) + "',chiyourenID='" + jm_cbox_owner.SelectedValue.ToString() + "',bizhongoneID='" +
                    jm_cbox_bizhong.SelectedValue.ToString() + "',cunrunmoney='" + _decimal + "',Vurrentbalance1='" + _decimal + "',beizhu='" + SqlText(jm_txt_shuoming.Text) + "',kaihudate='" + SqlText(jm_dtp_Date.Text) + "',"+
                    "beizhuone='" + SqlText(fujian) + "' where accountID='" + SqlText(jm_txt_AccountID.Text) + "'";
            }

            // Like the add path, the form is marked saved, logged and closed only when the update
            // reports an affected row.
            if (acc.AccountUpdate(comd) > 0)
            {
                _isSaveData = true;

                RiZhiGuanLi.RiZhi("修改现金账户");

                this.Close();

            }
        }


        private void FrmCashAdd_Load(object sender, EventArgs e)
        {
            // Order matters: the ID, owner and currency lists must exist before the copy or update
            // branches set their Text from the stored row.
            AccountID();
            UserFill();
            bizhong();
            jm_dtp_Date.Text = System.DateTime.Now.ToString("yyyy-MM-dd");

            if (FuZhiADD == "复制增加")
            {
                acc = new account();
                System.Data.DataTable account = acc.AccountFill("*", "where accountID='" + SqlText(accontBH) + "'");
                // Copy mode takes the stored name, date, owner, currency, opening amount and note,
                // but keeps the ID just generated, so saving inserts a new account.
                jm_txt_AccountName.Text = account.Rows[0]["account.accountname"].ToString();
                jm_dtp_Date.Text = Convert.ToDateTime(account.Rows[0]["kaihudate"].ToString()).ToString("yyyy-MM-dd");
                jm_cbox_owner.Text = account.Rows[0]["Users_1.zsname"].ToString();
                jm_cbox_bizhong.Text = account.Rows[0]["DataZDMX_1.name"].ToString();
                // "N2" keeps two decimals with group separators, e.g. 1234.5 shows as "1,234.50"
                // in a culture that groups with commas.
                jm_otxt_money.Text = Convert.ToDecimal(account.Rows[0]["cunrunmoney"].ToString()).ToString("N2");
                jm_txt_shuoming.Text = account.Rows[0]["beizhu"].ToString();
            }

            #region 账户编辑
            if (bianjimoshi == "AccountUpdate")
            {

                acc = new account();
                ince = new income();
                System.Data.DataTable account = acc.AccountFill("*", "where accountID='" + SqlText(accontBH) + "'");
                System.Data.DataTable icome = ince.IncomeFill("*", "where account='" + SqlText(accontBH) + "'");
                // Remembered so XianJinUpdate can skip the duplicate check when the name is
                // unchanged.
                cunfang = account.Rows[0]["account.accountname"].ToString();
                jm_txt_AccountID.Text = account.Rows[0]["accountID"].ToString();
                jm_txt_AccountName.Text = account.Rows[0]["account.accountname"].ToString();
                jm_dtp_Date.Text = Convert.ToDateTime(account.Rows[0]["kaihudate"].ToString()).ToString("yyyy-MM-dd");
                jm_cbox_owner.Text = account.Rows[0]["Users_1.zsname"].ToString();
                jm_cbox_bizhong.Text = account.Rows[0]["DataZDMX_1.name"].ToString();
                // Edit mode shows the current balance Vurrentbalance1, not the opening amount that
                // copy mode shows.
                jm_otxt_money.Text = Convert.ToDecimal(account.Rows[0]["Vurrentbalance1"].ToString()).ToString("N2");
                jm_txt_shuoming.Text = account.Rows[0]["beizhu"].ToString();
                jm_btn_OK.Text = "修改";

                if (icome != null)
                {

                    if (icome.Rows.Count > 0)
                    {
                        // Once income rows exist, amount and currency can no longer be edited
                        // here.
                        jm_otxt_money.Enabled = false;
                        jm_cbox_bizhong.Enabled = false;
                    }
                }


                // Stored names whose files exist in the Image folder become items, and Tag stays
                // null for them. Names without a file are collected and passed, with the account
                // ID, to FrmFuJian, shown modally.
                if (account.Rows[0]["beizhuone"].ToString() != "")
                {
                    bool shanchu = false;
                    List<string> stc = new List<string>();
                    for (int i = 0; i < account.Rows[0]["beizhuone"].ToString().Split('#').Length; i++)
                    {
                        if (!System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\Image\\" + account.Rows[0]["beizhuone"].ToString().Split('#')[i]))
                        {
                            shanchu = true;
                            stc.Add(account.Rows[0]["beizhuone"].ToString().Split('#')[i]);
                        }
                        else
                        {
                            jm_cbox_FuJian.Items.Add(account.Rows[0]["beizhuone"].ToString().Split('#')[i]);
                        }

                    }
                    if (shanchu)
                    {
                        FrmFuJian fr = new FrmFuJian(stc, account.Rows[0]["accountID"].ToString());
                        fr.ShowDialog();
                    }

                }

            }
            #endregion
        }

        private void jm_btn_OK_Click(object sender, EventArgs e)
        {
            // Copy mode has no branch of its own; it saves through whichever mode bianjimoshi
            // holds.
            if (bianjimoshi == "AccountADD")
            {

                XianJiADD();
                return;
            }
            if (bianjimoshi == "AccountUpdate")
            {
                XianJinUpdate();
                return;
            }


        }



        private void jm_btn_Cecal_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The base handling runs first, then the same path as pressing OK.
        /// </summary>
        public override void OnSaveDate()
        {
            base.OnSaveDate();
            jm_btn_OK_Click(jm_btn_OK, EventArgs.Empty);
        }



        /// <summary>
        /// Choosing "更多…" clears the selection, opens Frm_jiatingchengyuan from xtfw.dll through
        /// RefFS, then rebinds the owner list once showForm returns.
        /// </summary>
        private void jm_cbox_owner_DropDownClosed(object sender, EventArgs e)
        {
            if (jm_cbox_owner.Text == "更多…")
            {
                jm_cbox_owner.SelectedIndex = -1;
                RefFS qx = new RefFS();
                qx.showForm("xtfw.dll", "xtfw.Frm_jiatingchengyuan");
                //加载所有者
                UserFill();
            }
        }
        /// <summary>
        /// Every KeyDown is marked handled, whatever the key.
        /// </summary>
        private void jm_cbox_owner_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// When CheckQX.GetGuoQi returns true for "金额与数字的计算器", Frm_viptishi is shown and the
        /// calculator action is cancelled through e.Cancel.
        /// </summary>
        private void jmjisuanqi_BeforCalcClick(object sender, JMControls.WizardClickEventArgs e)
        {
            if (CheckQX.GetGuoQi("金额与数字的计算器"))
            {
                Frm_viptishi frs = new Frm_viptishi();
                frs.ShowDialog();
                e.Cancel = true;
            }
        }


        JMControls.JMTextBox jm_txt_shuoming;
        JMControls.JMTextBox jm_txt_AccountID;
        JMControls.JMComboBox jm_cbox_bizhong;
        JMControls.JMButton jm_btn_Cecal;
        JMControls.JMButton jm_btn_OK;
        JMControls.JMTextBox jm_txt_AccountName;
        JMControls.JMComboBox jm_cbox_owner;
        System.Windows.Forms.Panel panel2;
        System.Windows.Forms.Label label2;
        System.Windows.Forms.Label label8;
        System.Windows.Forms.Label label7;
        System.Windows.Forms.Label label6;
        System.Windows.Forms.Label label4;
        System.Windows.Forms.Label label1;
        JMControls.JMTextBox jm_dtp_Date;
        System.Windows.Forms.Label label9;
        JMControls.JMTextNumCalc jm_otxt_money;
        JMControls.JMButton jm_btn_GaoJi;
        JMControls.JMComboBox jm_cbox_FuJian;
        System.Windows.Forms.Label label3;
        System.Windows.Forms.OpenFileDialog ofd;
        System.Windows.Forms.PictureBox jm_pb_QingChu;
        System.Windows.Forms.PictureBox jm_pb_LiuLan;
        /// <summary>
        /// Data-access objects; each method that uses them assigns a new instance first.
        /// </summary>
        User us;
        account acc;
        income ince;
        DataZDMX zdmx;

        /// <summary>
        /// In update mode the separate Frm_BankAcc form is opened. Otherwise BankDetailForm opens
        /// empty, apart from the owner's value as KHR and CYR, or prefilled from the stored Bank_
        /// fields, and its MenueClike event feeds frm_MenueClike.
        /// </summary>
        private void jm_btn_GaoJi_Click(object sender, EventArgs e)
        {

            if (bianjimoshi == "AccountUpdate")
            {
                RefFS qx = new RefFS();
                qx.showForm("xtfw.dll", "xtfw.Frm_BankAcc");
            }
            else
            {
                if (Bank_Zhi == false)
                {
                    BankDetailForm mmx = new BankDetailForm("", "", "", "", "", "", "", jm_cbox_owner.SelectedValue.ToString(), jm_cbox_owner.SelectedValue.ToString(),
                        "", "", 0, 0, "", "", false);
                    mmx.MenueClike += new BankDetailForm.ClikeEventHandel(frm_MenueClike);
                    mmx.ShowDialog();
                }
                else
                {
                    BankDetailForm mmx = new BankDetailForm(Bank_ID, Bank_Name, Bank_Pwd, Bank_FKJG, Bank_JGDZ, Bank_Phone, Bank_ZT, Bank_KHR, Bank_CYR, Bank_FKDate, Bank_ZZDate, Bank_TQTX, Bank_DRTX, Bank_KHJB, Bank_KHMS, Bank_Zhi);
                    mmx.MenueClike += new BankDetailForm.ClikeEventHandel(frm_MenueClike);
                    mmx.ShowDialog();

                }
            }

        }

        /// <summary>
        /// Shared click handler for both picture boxes, dispatched on the sender's Name after the
        /// same GetGuoQi check as the calculator.
        /// </summary>
        private void jm_btn_CKFuJian_Click(object sender, EventArgs e)
        {
             if (CheckQX.GetGuoQi("账户和收支的附件"))
            {
                Frm_viptishi frs = new Frm_viptishi();
                frs.ShowDialog();
                return;
            }

            switch (((PictureBox)sender).Name)
            {
                case "jm_pb_LiuLan":
                    {
                        // At most three attachments; the fourth add is refused.
                        if (jm_cbox_FuJian.Items.Count == 3)
                        {
                            System.Windows.Forms.MessageBox.Show("最多支持3条附件！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;

                        }
                        ofd.Title = "选择文件";

                        ofd.Filter = "bmp(*.bmp)|*.bmp|JPEG(*.JPG;*.JPEG;*.JPE;*.JFIF)|*.JPG;*.JPEG;*.JPE;*.JFIF|GIF(*.GIF)|*.GIF|PNG(*.PNG)|*.PNG|ICO(*.ICO)|*.ICO|" +
                            "DOCX(*.DOC;*.DOCX)|*.DOC;*.DOCX|TXT(*.TXT)|*.TXT|EXCEL(*.XLS;*.XLSX)|*.XLS;*.XLSX";

                        
                        if (ofd.ShowDialog() == DialogResult.OK)
                        {
                            string fujian = "";
                            string bianhao = "01";

                            // Stored name = account ID + two-digit counter + original file name.
                            // With ID "1001" and file a.png the first try is "100101a.png".
                            fujian = jm_txt_AccountID.Text + bianhao + System.IO.Path.GetFileName(ofd.FileName);
                            DirectoryInfo er = new DirectoryInfo(System.Windows.Forms.Application.StartupPath + "\\Image\\");
                            FileInfo[] fer = er.GetFiles(jm_txt_AccountID.Text + "*", SearchOption.TopDirectoryOnly);
                            // On a clash with a file in the Image folder the counter is raised
                            // ("100101a.png" becomes "100102a.png") and i = -1 restarts the scan
                            // at 0, so the final name matches no existing file that starts with
                            // the ID.
                            for (int i = 0; i < fer.Length; i++)
                            {
                                if (fujian == fer[i].Name)
                                {
                                    bianhao = (Convert.ToInt32(bianhao) + 1).ToString("00");
                                    fujian = jm_txt_AccountID.Text + bianhao + System.IO.Path.GetFileName(ofd.FileName);
                                    i = -1;
                                }
                            }

                            for (int i = 0; i < jm_cbox_FuJian.Items.Count; i++)
                            {
                                // Drops the first six characters of each item, e.g. "100101a.png"
                                // gives "a.png", and refuses a file whose name matches.
                                if (jm_cbox_FuJian.Items[i].ToString().Substring(6) == System.IO.Path.GetFileName(ofd.FileName))
                                {
                                    MessageBox.Show("不可重复添加附件！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return;
                                }
                            }

                            jm_cbox_FuJian.Items.Add(fujian);
                            jm_cbox_FuJian.Text = fujian;
                            // The first item sets Tag to its path; later ones append "#path", or
                            // start Tag when loaded items left it null.
                            if (jm_cbox_FuJian.Items.Count == 1)
                            {
                                jm_cbox_FuJian.Tag = ofd.FileName;
                            }
                            else
                            {
                                jm_cbox_FuJian.Tag = jm_cbox_FuJian.Tag == null ? ofd.FileName : jm_cbox_FuJian.Tag + "#" + ofd.FileName;
                            }
                        }
                    }
                    break;
                case "jm_pb_QingChu":
                    {



                        if (jm_cbox_FuJian.Items.Count > 0)
                        {
                            if (jm_cbox_FuJian.SelectedIndex > -1)
                            {


                                // In update mode the stored file is deleted at once, before any
                                // save.
                                if (bianjimoshi == "AccountUpdate")
                                {

                                    System.IO.File.Delete(System.Windows.Forms.Application.StartupPath + "\\Image\\" + jm_cbox_FuJian.Text);
                                }

                                if (jm_cbox_FuJian.Tag != null)
                                {
                                    // Tag is rebuilt without the removed item's path, keeping the
                                    // '#'-joined order. Tag holds paths only for the files added
                                    // last, so that path sits py places before the item's index; a
                                    // loaded item has none.
                                    string[] iss = jm_cbox_FuJian.Tag.ToString().Split('#');
                                    int py = jm_cbox_FuJian.Items.Count - iss.Length;
                                    jm_cbox_FuJian.Tag = null;
                                    string stc = "";
                                    for (int i = 0; i < iss.Length; i++)
                                    {
                                        // Example: three items with one new path give py = 2;
                                        // removing item 2 skips iss[0] and Tag becomes null, while
                                        // removing item 0 compares with i = -2, so all paths are
                                        // kept.
                                        if (i != jm_cbox_FuJian.SelectedIndex - py)
                                            stc = stc + iss[i] + "#";
                                    }
                                    jm_cbox_FuJian.Tag = stc == "" ? null : stc.TrimEnd('#');
                                }
                                jm_cbox_FuJian.Items.RemoveAt(jm_cbox_FuJian.SelectedIndex);
                            }
                        }

                    }
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// All sixteen values are copied only when _Zhi is true; a false callback leaves earlier
        /// values and Bank_Zhi unchanged.
        /// </summary>
        private void frm_MenueClike(string _ID, string _Name, string _Pwd, string _FKJG, string _JGDZ, string _Phone, string _ZT, string _KHR, string _CYR, string _FKDate, string _ZZDate, int _TQTX, int _DRTX, string _KHJB, string _KHMS, bool _Zhi)
        {
            if (_Zhi == true)
            {
                Bank_ID = _ID;
                Bank_Name = _Name;
                Bank_Pwd = _Pwd;
                Bank_FKJG = _FKJG;
                Bank_JGDZ = _JGDZ;
                Bank_Phone = _Phone;
                Bank_ZT = _ZT;
                Bank_KHR = _KHR;
                Bank_CYR = _CYR;
                Bank_FKDate = _FKDate;
                Bank_ZZDate = _ZZDate;
                Bank_TQTX = _TQTX;
                Bank_DRTX = _DRTX;
                Bank_KHJB = _KHJB;
                Bank_KHMS = _KHMS;
                Bank_Zhi = _Zhi;
            }
        }

        /// <summary>
        /// The extension picks the viewer: .doc, .docx, .txt, .xls and .xlsx are passed to
        /// Process.Start, with exceptions swallowed, and every other type opens in FrmCKFuJian.
        /// </summary>
        private void jm_cbox_FuJian_DropDownClosed(object sender, EventArgs e)
        {
            if (jm_cbox_FuJian.SelectedIndex > -1)
            {

                string _Shicikuozhanming = Path.GetExtension(jm_cbox_FuJian.Text);
                if (_Shicikuozhanming.ToLower() == ".doc" || _Shicikuozhanming.ToLower() == ".docx" || _Shicikuozhanming.ToLower() == ".txt" || _Shicikuozhanming.ToLower() == ".xls" || _Shicikuozhanming.ToLower() == ".xlsx")
                {

                    // In add mode the source path is found in Tag. The item name without extension
                    // loses its first six characters, gets the extension back, and is compared
                    // with the last segment after '\' or '/'. Example: "100101a.png" gives
                    // "a.png", which matches a path ending in a.png.
                    if (bianjimoshi == "AccountADD")
                    {
                        string[] st = jm_cbox_FuJian.Tag.ToString().Split('#');
                        for (int i = 0; i < st.Length; i++)
                        {
                            if (st[i] != "")
                            {
                                string[] sts = st[i].Split('\\', '/');
                                string _fujian = Path.GetFileNameWithoutExtension(jm_cbox_FuJian.Text);
                                if (_fujian.Substring(6) + _Shicikuozhanming == sts[sts.Length - 1])
                                {
                                    try
                                    {
                                        System.Diagnostics.Process.Start(st[i]);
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
                        // In update mode the copy in the Image folder is opened when present;
                        // otherwise the item is one picked in this session and not yet copied, so
                        // Tag is searched as in add mode.
                        if (!System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\Image\\" + jm_cbox_FuJian.Text))
                        {

                            string[] st = jm_cbox_FuJian.Tag.ToString().Split('#');
                            for (int i = 0; i < st.Length; i++)
                            {

                                if (st[i] != "")
                                {
                                    string[] sts = st[i].Split('\\', '/');
                                    string _fujian = Path.GetFileNameWithoutExtension(jm_cbox_FuJian.Text);
                                    if (_fujian.Substring(6) + _Shicikuozhanming == sts[sts.Length - 1])
                                    {
                                        try
                                        {
                                            System.Diagnostics.Process.Start(st[i]);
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
                                System.Diagnostics.Process.Start(System.Windows.Forms.Application.StartupPath + "\\Image\\" + jm_cbox_FuJian.Text);
                            }
                            catch
                            {

                            }

                        }
                    }
                }
                else
                {
                    // Same lookup as above, but the matched file is shown in FrmCKFuJian instead
                    // of being started.
                    if (bianjimoshi == "AccountADD")
                    {
                        string[] st = jm_cbox_FuJian.Tag.ToString().Split('#');
                        for (int i = 0; i < st.Length; i++)
                        {
                            if (st[i] != "")
                            {
                                string[] sts = st[i].Split('\\', '/');
                                string _fujian = Path.GetFileNameWithoutExtension(jm_cbox_FuJian.Text);
                                if (_fujian.Substring(6) + _Shicikuozhanming == sts[sts.Length - 1])
                                {
                                    FrmCKFuJian cks = new FrmCKFuJian(st[i]);
                                    cks.ShowDialog();
                                    break;
                                }
                            }
                        }

                    }
                    else
                    {
                        if (!System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\Image\\" + jm_cbox_FuJian.Text))
                        {

                            string[] st = jm_cbox_FuJian.Tag.ToString().Split('#');
                            for (int i = 0; i < st.Length; i++)
                            {

                                if (st[i] != "")
                                {
                                    string[] sts = st[i].Split('\\', '/');
                                    string _fujian = Path.GetFileNameWithoutExtension(jm_cbox_FuJian.Text);
                                    if (_fujian.Substring(6) + _Shicikuozhanming == sts[sts.Length - 1])
                                    {
                                        FrmCKFuJian cks = new FrmCKFuJian(st[i]);
                                        cks.ShowDialog();
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            FrmCKFuJian cks = new FrmCKFuJian(System.Windows.Forms.Application.StartupPath + "\\Image\\" + jm_cbox_FuJian.Text);
                            cks.ShowDialog();
                        }

                    }

                }




            }
        }

        /// <summary>
        /// The four mouse handlers swap each picture box between its hover image and its normal
        /// image.
        /// </summary>
        private void jm_pb_LiuLan_MouseEnter(object sender, EventArgs e)
        {
            jm_pb_LiuLan.Image = lc.Properties.Resources.增加经过;
        }

        private void jm_pb_LiuLan_MouseLeave(object sender, EventArgs e)
        {
            jm_pb_LiuLan.Image = lc.Properties.Resources.增加1;
        }

        private void jm_pb_QingChu_MouseEnter(object sender, EventArgs e)
        {
            jm_pb_QingChu.Image = lc.Properties.Resources.减少经过;
        }

        private void jm_pb_QingChu_MouseLeave(object sender, EventArgs e)
        {
            jm_pb_QingChu.Image = lc.Properties.Resources.减少;
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container when disposing, then defers to the base form.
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
        /// Both picture boxes use jm_btn_CKFuJian_Click and are told apart by Name. jm_btn_GaoJi
        /// starts hidden, and the design-time text of jm_dtp_Date is replaced with today's date in
        /// Load.
        /// </summary>
        private void InitializeComponent()
        {
            jm_txt_shuoming = new JMControls.JMTextBox();
            jm_txt_AccountID = new JMControls.JMTextBox();
            jm_cbox_bizhong = new JMControls.JMComboBox();
            jm_btn_Cecal = new JMControls.JMButton();
            jm_btn_OK = new JMControls.JMButton();
            jm_txt_AccountName = new JMControls.JMTextBox();
            jm_cbox_owner = new JMControls.JMComboBox();
            panel2 = new System.Windows.Forms.Panel();
            label2 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            jm_dtp_Date = new JMControls.JMTextBox();
            jm_otxt_money = new JMControls.JMTextNumCalc();
            jm_btn_GaoJi = new JMControls.JMButton();
            jm_cbox_FuJian = new JMControls.JMComboBox();
            label3 = new System.Windows.Forms.Label();
            ofd = new System.Windows.Forms.OpenFileDialog();
            jm_pb_QingChu = new System.Windows.Forms.PictureBox();
            jm_pb_LiuLan = new System.Windows.Forms.PictureBox();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(jm_pb_QingChu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(jm_pb_LiuLan)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(jm_pb_QingChu);
            panel1.Controls.Add(jm_pb_LiuLan);
            panel1.Controls.Add(jm_cbox_FuJian);
            panel1.Controls.Add(label3);
            panel1.Controls.Add(jm_btn_GaoJi);
            panel1.Controls.Add(jm_otxt_money);
            panel1.Controls.Add(jm_dtp_Date);
            panel1.Controls.Add(label9);
            panel1.Controls.Add(jm_txt_shuoming);
            panel1.Controls.Add(jm_txt_AccountID);
            panel1.Controls.Add(jm_cbox_bizhong);
            panel1.Controls.Add(jm_btn_Cecal);
            panel1.Controls.Add(jm_btn_OK);
            panel1.Controls.Add(jm_txt_AccountName);
            panel1.Controls.Add(jm_cbox_owner);
            panel1.Controls.Add(panel2);
            panel1.Controls.Add(label8);
            panel1.Controls.Add(label7);
            panel1.Controls.Add(label6);
            panel1.Controls.Add(label4);
            panel1.Controls.Add(label1);
            panel1.Size = new System.Drawing.Size(570, 292);
            // 
            // jm_txt_shuoming
            // 
            jm_txt_shuoming.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            jm_txt_shuoming.Location = new System.Drawing.Point(87, 208);
            jm_txt_shuoming.MaxLen = 255;
            jm_txt_shuoming.Multiline = true;
            jm_txt_shuoming.Name = "jm_txt_shuoming";
            jm_txt_shuoming.Size = new System.Drawing.Size(344, 26);
            jm_txt_shuoming.TabIndex = 10;
            jm_txt_shuoming.ZEmptyTextTip = "";
            jm_txt_shuoming.ZFormat = "yyyy-MM-dd";
            // 
            // jm_txt_AccountID
            // 
            jm_txt_AccountID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            jm_txt_AccountID.Location = new System.Drawing.Point(215, 208);
            jm_txt_AccountID.MaxLen = 30;
            jm_txt_AccountID.Name = "jm_txt_AccountID";
            jm_txt_AccountID.Size = new System.Drawing.Size(86, 21);
            jm_txt_AccountID.TabIndex = 166;
            jm_txt_AccountID.ZEmptyTextTip = "";
            jm_txt_AccountID.ZFormat = "yyyy-MM-dd";
            // 
            // jm_cbox_bizhong
            // 
            jm_cbox_bizhong.BackColor = System.Drawing.Color.White;
            jm_cbox_bizhong.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            jm_cbox_bizhong.FormattingEnabled = true;
            jm_cbox_bizhong.Location = new System.Drawing.Point(309, 106);
            jm_cbox_bizhong.Name = "jm_cbox_bizhong";
            jm_cbox_bizhong.Size = new System.Drawing.Size(122, 20);
            jm_cbox_bizhong.TabIndex = 4;
            // 
            // jm_btn_Cecal
            // 
            jm_btn_Cecal.Location = new System.Drawing.Point(463, 111);
            jm_btn_Cecal.Name = "jm_btn_Cecal";
            jm_btn_Cecal.Size = new System.Drawing.Size(75, 26);
            jm_btn_Cecal.TabIndex = 12;
            jm_btn_Cecal.Text = "取消&e";
            jm_btn_Cecal.UseVisualStyleBackColor = true;
            jm_btn_Cecal.Click += new System.EventHandler(jm_btn_Cecal_Click);
            // 
            // jm_btn_OK
            // 
            jm_btn_OK.Location = new System.Drawing.Point(463, 70);
            jm_btn_OK.Name = "jm_btn_OK";
            jm_btn_OK.Size = new System.Drawing.Size(75, 26);
            jm_btn_OK.TabIndex = 11;
            jm_btn_OK.Text = "保存&s";
            jm_btn_OK.UseVisualStyleBackColor = true;
            jm_btn_OK.Click += new System.EventHandler(jm_btn_OK_Click);
            // 
            // jm_txt_AccountName
            // 
            jm_txt_AccountName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            jm_txt_AccountName.Location = new System.Drawing.Point(87, 71);
            jm_txt_AccountName.MaxLen = 100;
            jm_txt_AccountName.Name = "jm_txt_AccountName";
            jm_txt_AccountName.Size = new System.Drawing.Size(121, 21);
            jm_txt_AccountName.TabIndex = 0;
            jm_txt_AccountName.Text = "我的现金";
            jm_txt_AccountName.ZFormat = "yyyy-MM-dd";
            // 
            // jm_cbox_owner
            // 
            jm_cbox_owner.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            jm_cbox_owner.FormattingEnabled = true;
            jm_cbox_owner.Location = new System.Drawing.Point(87, 106);
            jm_cbox_owner.Name = "jm_cbox_owner";
            jm_cbox_owner.Size = new System.Drawing.Size(121, 20);
            jm_cbox_owner.TabIndex = 1;
            jm_cbox_owner.DropDownClosed += new System.EventHandler(jm_cbox_owner_DropDownClosed);
            jm_cbox_owner.KeyDown += new System.Windows.Forms.KeyEventHandler(jm_cbox_owner_KeyDown);
            // 
            // panel2
            // 
            panel2.BackColor = System.Drawing.Color.FromArgb(216, 229, 241);
            panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            panel2.Controls.Add(label2);
            panel2.Location = new System.Drawing.Point(0, 19);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(139, 25);
            panel2.TabIndex = 2;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label2.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            label2.Location = new System.Drawing.Point(23, 1);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(90, 24);
            label2.TabIndex = 0;
            label2.Text = "现金账户";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.BackColor = System.Drawing.Color.Transparent;
            label8.Location = new System.Drawing.Point(30, 207);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(29, 12);
            label8.TabIndex = 159;
            label8.Text = "说明";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.BackColor = System.Drawing.Color.Transparent;
            label7.ForeColor = System.Drawing.Color.Black;
            label7.Location = new System.Drawing.Point(252, 109);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(29, 12);
            label7.TabIndex = 158;
            label7.Text = "币种";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.BackColor = System.Drawing.Color.Transparent;
            label6.ForeColor = System.Drawing.Color.Red;
            label6.Location = new System.Drawing.Point(30, 141);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(29, 12);
            label6.TabIndex = 157;
            label6.Text = "金额";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.BackColor = System.Drawing.Color.Transparent;
            label4.ForeColor = System.Drawing.Color.Red;
            label4.Location = new System.Drawing.Point(30, 109);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(41, 12);
            label4.TabIndex = 156;
            label4.Text = "所有者";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = System.Drawing.Color.Transparent;
            label1.ForeColor = System.Drawing.Color.Red;
            label1.Location = new System.Drawing.Point(30, 74);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(53, 12);
            label1.TabIndex = 155;
            label1.Text = "账户名称";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(252, 74);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(53, 12);
            label9.TabIndex = 173;
            label9.Text = "开户日期";
            // 
            // jm_dtp_Date
            // 
            jm_dtp_Date.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            jm_dtp_Date.Location = new System.Drawing.Point(309, 71);
            jm_dtp_Date.MaxLen = 30;
            jm_dtp_Date.Name = "jm_dtp_Date";
            jm_dtp_Date.Size = new System.Drawing.Size(122, 21);
            jm_dtp_Date.TabIndex = 3;
            jm_dtp_Date.Text = "2011-12-08";
            jm_dtp_Date.ZDtype = JMControls.JMDataType.Date;
            jm_dtp_Date.ZEmptyTextTip = "";
            jm_dtp_Date.ZFormat = "yyyy-MM-dd";
            // 
            // jm_otxt_money
            // 
            jm_otxt_money.Location = new System.Drawing.Point(87, 138);
            jm_otxt_money.Name = "jm_otxt_money";
            jm_otxt_money.ReadOnly = false;
            jm_otxt_money.Size = new System.Drawing.Size(121, 21);
            jm_otxt_money.TabIndex = 2;
            jm_otxt_money.ZBorderColor = System.Drawing.Color.FromArgb(51, 161, 224);
            jm_otxt_money.ZMedian = 2;
            jm_otxt_money.BeforCalcClick += new JMControls.JMTextNumCalc.ClikeEventHandle(jmjisuanqi_BeforCalcClick);
            // 
            // jm_btn_GaoJi
            // 
            jm_btn_GaoJi.Location = new System.Drawing.Point(483, 244);
            jm_btn_GaoJi.Name = "jm_btn_GaoJi";
            jm_btn_GaoJi.Size = new System.Drawing.Size(55, 20);
            jm_btn_GaoJi.TabIndex = 5;
            jm_btn_GaoJi.Text = "高级设置";
            jm_btn_GaoJi.UseVisualStyleBackColor = true;
            jm_btn_GaoJi.Visible = false;
            jm_btn_GaoJi.Click += new System.EventHandler(jm_btn_GaoJi_Click);
            // 
            // jm_cbox_FuJian
            // 
            jm_cbox_FuJian.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            jm_cbox_FuJian.FormattingEnabled = true;
            jm_cbox_FuJian.Location = new System.Drawing.Point(87, 173);
            jm_cbox_FuJian.Name = "jm_cbox_FuJian";
            jm_cbox_FuJian.Size = new System.Drawing.Size(292, 20);
            jm_cbox_FuJian.TabIndex = 6;
            jm_cbox_FuJian.DropDownClosed += new System.EventHandler(jm_cbox_FuJian_DropDownClosed);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(30, 176);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(29, 12);
            label3.TabIndex = 292;
            label3.Text = "附件";
            // 
            // jm_pb_QingChu
            // 
            jm_pb_QingChu.Cursor = System.Windows.Forms.Cursors.Hand;
            jm_pb_QingChu.Image = lc.Properties.Resources.减少;
            jm_pb_QingChu.Location = new System.Drawing.Point(411, 173);
            jm_pb_QingChu.Name = "jm_pb_QingChu";
            jm_pb_QingChu.Size = new System.Drawing.Size(20, 20);
            jm_pb_QingChu.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            jm_pb_QingChu.TabIndex = 299;
            jm_pb_QingChu.TabStop = false;
            jm_pb_QingChu.MouseLeave += new System.EventHandler(jm_pb_QingChu_MouseLeave);
            jm_pb_QingChu.Click += new System.EventHandler(jm_btn_CKFuJian_Click);
            jm_pb_QingChu.MouseEnter += new System.EventHandler(jm_pb_QingChu_MouseEnter);
            // 
            // jm_pb_LiuLan
            // 
            jm_pb_LiuLan.Cursor = System.Windows.Forms.Cursors.Hand;
            jm_pb_LiuLan.Image = lc.Properties.Resources.增加1;
            jm_pb_LiuLan.Location = new System.Drawing.Point(385, 173);
            jm_pb_LiuLan.Name = "jm_pb_LiuLan";
            jm_pb_LiuLan.Size = new System.Drawing.Size(20, 20);
            jm_pb_LiuLan.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            jm_pb_LiuLan.TabIndex = 298;
            jm_pb_LiuLan.TabStop = false;
            jm_pb_LiuLan.MouseLeave += new System.EventHandler(jm_pb_LiuLan_MouseLeave);
            jm_pb_LiuLan.Click += new System.EventHandler(jm_btn_CKFuJian_Click);
            jm_pb_LiuLan.MouseEnter += new System.EventHandler(jm_pb_LiuLan_MouseEnter);
            // 
            // FrmCashAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(574, 353);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCashAdd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "现金账户维护";
            this.ZHelpPaht = "doc.htm#_Toc304367323";
            this.ZIsdrawIcon = true;
            this.ZIsdrawText = true;
            this.Load += new System.EventHandler(FrmCashAdd_Load);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(jm_pb_QingChu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(jm_pb_LiuLan)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
