/*
 * Wires the events of an income and expense entry form that records money moving into or out of an
 * account. Frmincome_Load reads bianjimoshi to set up one of three modes: adding a record, adding
 * an asset purchase, or editing an existing record. jm_btn_OK_Click uses the same value to send
 * the save to ADD or IncomeUpdate. In between, handlers keep shared form state in step:
 * AccounttypeID and the balance box follow the chosen account, the type combo's Text and Tag
 * follow the direction and the 代收/代支 checkboxes, KeHuID, LinkManID and TaskID follow the picker
 * dialogs, and the Ass* fields hold asset details returned by FrmIncomeAssets. Several choices
 * pass a GetGuoQi or GetQX check first, and a blocked check shows a dialog and undoes the
 * selection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace lc
{
    /// <summary>
    /// 帐户收支表
    /// </summary>
    public partial class Frmincome : gy.FormFather
    {
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubles every single quote so the value can sit inside a single-quoted SQL literal,
            // e.g. O'Neil becomes O''Neil; a null input comes back as null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 判断是否为未启用的账户   如果账户号卡未启用则默认为未启用账户那么余额为空。如果已启用则加载余额框
        /// </summary>
        void PDAccount()
        {
            // Empty account text means nothing is selected, so no lookup happens and the balance
            // box keeps whatever it showed before.
            if (jm_cbox_account.Text != "")    //判断Account的值是否为空并分配查询账户余额
            {
                // "新增账户" is a pseudo-entry rather than a real account: picking it clears the
                // selection, opens FrmAccount modally, then refills the list with AccoutFill("")
                // so a newly created account appears; no balance is loaded on this path.
                if (jm_cbox_account.Text == "新增账户")
                {
                    jm_cbox_account.SelectedIndex = -1;
                    FrmAccount frm = new FrmAccount();
                    frm.ShowDialog();
                    AccoutFill("");
                    return;
                }
                acc = new dal.account();
                // Looks up the chosen account by its SelectedValue; everything below reads Rows[0]
                // without a row count check, so the query has to return at least one row.
                DataTable dt = acc.AccountFill("*", "where accountID='" + SqlText(jm_cbox_account.SelectedValue.ToString()) + "'"); //查询余额
                // Any account whose kind name is not one of these six built-in kinds counts as a
                // custom account and has to pass GetGuoQi("自定义账户") before its balance is shown.
                if (dt.Rows[0]["DataZDMX.name"].ToString() != "现金" && dt.Rows[0]["DataZDMX.name"].ToString() != "银行卡活期" && dt.Rows[0]["DataZDMX.name"].ToString() != "银行卡定期" && dt.Rows[0]["DataZDMX.name"].ToString() != "活期存折" && dt.Rows[0]["DataZDMX.name"].ToString() != "定期存折" && dt.Rows[0]["DataZDMX.name"].ToString() != "信用卡")
                {
                    // When the check returns true, Frm_viptishi is shown, the selection is
                    // cleared, the balance reset to 0.00, and the method stops without touching
                    // AccounttypeID.
                    if (gy.CheckQX.GetGuoQi("自定义账户"))
                    {
                        gy.Frm_viptishi frmTishi = new gy.Frm_viptishi();
                        frmTishi.ShowDialog();
                        jm_cbox_account.SelectedIndex = -1;
                        jm_otxt_yue.Text = "0.00";
                        return;
                    }
                }
                // After FrmAccountGL once returns Yes, YZ is true, so later calls skip this whole
                // block and no longer ask again.
                if (!YZ)
                {
                    // A kongzhi value other than "0" puts the account behind an extra gate:
                    // GetGuoQi("账户管理") must return false and FrmAccountGL must return
                    // DialogResult.Yes, or the selection is cleared and the balance reset to 0.00.
                    if (dt.Rows[0]["kongzhi"].ToString() != "0")
                    {
                        if (gy.CheckQX.GetGuoQi("账户管理"))
                        {
                            gy.Frm_viptishi frmTishi = new gy.Frm_viptishi();
                            frmTishi.ShowDialog();
                            jm_cbox_account.SelectedIndex = -1;
                            jm_otxt_yue.Text = "0.00";
                            return;
                        }
                        else
                        {
                            FrmAccountGL frm = new FrmAccountGL(true);
                            DialogResult r = frm.ShowDialog();
                            if (r == DialogResult.Yes)
                            {
                                YZ = true;
                            }
                            else
                            {
                                jm_cbox_account.SelectedIndex = -1;
                                jm_otxt_yue.Text = "0.00";
                                return;
                            }
                        }
                    }
                }
                // Picks the balance column. A non-empty glID with Overdraftlinit1 equal to 0 shows
                // Vurrentbalance2; every other case shows Vurrentbalance1. Example: glID "5" and
                // Overdraftlinit1 "0.00" take the Vurrentbalance2 branch, and 1234.5 is shown as
                // 1,234.50 under "N2".
                if (dt.Rows[0]["glID"].ToString() != "")
                {
                    // Convert.ToDecimal throws a FormatException if Overdraftlinit1 is empty or
                    // not numeric, so this column must hold a number whenever glID is set.
                    if (Convert.ToDecimal(dt.Rows[0]["Overdraftlinit1"].ToString()) == 0)
                    {
                        jm_otxt_yue.Text = Convert.ToDecimal(dt.Rows[0]["Vurrentbalance2"].ToString()).ToString("N2");
                        // AccounttypeID is set in all three branches, so it always belongs to the
                        // account whose balance is on screen.
                        AccounttypeID = dt.Rows[0]["accounttype"].ToString();
                    }
                    else
                    {
                        jm_otxt_yue.Text = Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()).ToString("N2");
                        AccounttypeID = dt.Rows[0]["accounttype"].ToString();
                    }
                }
                else
                {
                    jm_otxt_yue.Text = Convert.ToDecimal(dt.Rows[0]["Vurrentbalance1"].ToString()).ToString("N2");
                    AccounttypeID = dt.Rows[0]["accounttype"].ToString();
                }
            }
        }

        /// <summary>
        /// 账户下拉框关闭时，调用PD类判断是否为“未启用账户”。如果账户号卡未启用则默认为“未启用账户”那么余额为空。如果已启用则加载余额
        /// </summary>
        private void jm_cbox_account_DropDownClosed(object sender, EventArgs e)
        {

            // Running the check on DropDownClosed means it fires once per pick from the open list,
            // not on every selection change.
            PDAccount();
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        private void Frmincome_Load(object sender, EventArgs e)
        {
            //限制下拉框只能选中不可以输入
            jm_cbox_jsfs.TextReadOnly = true;
            // The fill calls below must run before the mode branches, because those branches set
            // SelectedValue and Text on the account and type combos, and that only matches entries
            // that are already loaded; ince is also created here before the edit branch calls
            // ince.IncomeFill.
            LiCaiXiangMu();
            //进入页面有详细项隐藏
            jm_ck_XiangXi.Checked = false;
            //给时间文本框赋值当前时间
            jm_dtp_date.Text = DateTime.Now.ToString("yyyy-MM-dd");
            //创建实例
            ince = new dal.income();
            //自动编号
            AutoID();
            //账户赋值
            AccoutFill("");
            //主笔人赋值
            UserFill();
            //收支类型赋值传值2为收入
            shouzhitype("2%'");
            //结算方式赋值
            JSFSFill();
            //收支类型下拉框只能选中不可以输入
            jm_cbox_type.TextReadOnly = true;

            //帮助链接
            ZHelpPaht = "doc.htm#_Toc304367331";

            // bianjimoshi selects the mode: IncomeADD adds a record, optionally while closing an
            // account when ZhuXiao is set; IncomeAssets adds an expense that buys an asset;
            // IncomeUpdate edits the record named by incomeID. Any other value leaves the form at
            // the defaults set above.
            if (bianjimoshi == "IncomeADD")      //当bianjimoshi的值为IncomeADD  是收支表增加页面
            {
                // When closing an account, the amount is fixed to AccountMoney and SZ locks the
                // direction. In the income branch the value is formatted with N2 and a leading
                // minus is stripped, e.g. "-350" becomes "350.00"; the expense branch copies
                // AccountMoney as it is.
                if (ZhuXiao) //如果是注销
                {
                    if (SZ == "支出")
                    {
                        shouzhitype("1%'");
                        jm_otxt_money.Text = AccountMoney; //账户余额值赋值到金额框
                        jm_rbtn_zhichu.Checked = true;   //默认收支类型为支出
                        jm_rbtn_shouru.Enabled = false; //收支类型不可编辑
                        jm_rbtn_zhichu.Enabled = false;
                    }
                    else if (SZ == "收入")
                    {
                        shouzhitype("2%'");
                        jm_otxt_money.Text = Convert.ToDecimal(AccountMoney).ToString("N2").TrimStart('-'); //账户余额值赋值到金额框
                        jm_rbtn_shouru.Checked = true;
                        jm_rbtn_shouru.Enabled = false;
                        jm_rbtn_zhichu.Enabled = false;
                    }
                    // The account combo is locked to AccountName, and its accounttype is read with
                    // a bound parameter instead of a built string.
                    jm_cbox_account.SelectedValue = AccountName; //账户默认选择注销账户
                    AccounttypeID = dal.DbHelper.Scalar("select accounttype from account where accountID=@id", new Mono.Data.Sqlite.SqliteParameter("@id", AccountName));
                    jm_cbox_account.Enabled = false;
                    jm_otxt_money.ReadOnly = true; //金额只读
                    jm_ckbox_LianXu.Enabled = false; //连续记录不可编辑
                    // Here the balance box gets the raw Vurrentbalance1 text without N2
                    // formatting, unlike the other branches.
                    jm_otxt_yue.Text = acc.AccountYuE("Vurrentbalance1", "where accountID='" + SqlText(AccountName) + "'");
                }
            }
            else if (bianjimoshi == "IncomeAssets")
            {
                // Asset mode allows expenses only: both direction buttons and both 代收/代支 boxes are
                // disabled, and the type is preset to 资产 with Tag 114, the same pair that is
                // restored elsewhere when an asset link is kept.
                shouzhitype("1%'");//收支类型赋值传值1为支出
                jm_rbtn_zhichu.Checked = true; //默认收支类型为支出
                jm_rbtn_shouru.Enabled = false; //收支类型不可编辑
                jm_rbtn_zhichu.Enabled = false;
                jm_ckbox_daishou.Enabled = false;
                jm_ckbox_daizhi.Enabled = false;
                jm_cbox_type.Text = "资产";
                jm_cbox_type.Tag = 114;

                // FrmIncomeAssets opens modally while Load is still running; its MenueClike event
                // goes to frm_MenueClike, which fills the Ass* fields and the amount before this
                // form first appears.
                FrmIncomeAssets frmAssets = new FrmIncomeAssets();
                frmAssets.MenueClike += new FrmIncomeAssets.ClikeEventHandel(frm_MenueClike);
                frmAssets.ShowDialog();
            }
            else if (bianjimoshi == "IncomeUpdate")
            {
                acc = new dal.account();
                ass = new dal.assets();//账户资产dal层
                //不显示连续记录
                jm_ckbox_LianXu.Visible = false;
                // Edit mode reads the income row and any asset rows tied to it through incomeid;
                // Rows[0] is used without a count check, so incomeID must match an existing
                // record.
                DataTable reInCome = ince.IncomeFill("*", "where ID='" + SqlText(incomeID) + "'");//查询出来收入支出账户的相关信息
                DataTable reAssets = ass.AssetsFill("*", "where incomeid='" + SqlText(incomeID) + "'");//查询出资产相关信息
                // cunfangaccount keeps the record's original account; it chooses the account in
                // the combo and is used to look up the balance shown.
                cunfangaccount = reInCome.Rows[0]["account"].ToString();//存放账户
                jm_txt_ID.Text = reInCome.Rows[0]["ID"].ToString(); //记录的编号
                jm_dtp_date.Text = Convert.ToDateTime(reInCome.Rows[0]["incomedate"].ToString()).ToString("yyyy-MM-dd"); //日期
                jm_cbox_account.SelectedValue = cunfangaccount; //账户
                string yue = acc.AccountYuE("Vurrentbalance1", "where accountID='" + SqlText(cunfangaccount) + "'");
                jm_otxt_yue.Text = Convert.ToDecimal(yue).ToString("N2"); //账户余额
                jm_rbtn_shouru.Enabled = false;
                jm_rbtn_zhichu.Enabled = false;

                // The direction comes from the stored amounts: a non-zero incomemoney means
                // income, anything else means expense. Example: incomemoney 0 and expensemoney 80
                // give 支出 with 80.00 in the amount box.
                if (Convert.ToDecimal(reInCome.Rows[0]["incomemoney"].ToString()) != 0)//当收入不为0时，表示为收入，给收入选项赋值
                {
                    jm_rbtn_shouru.Checked = true;
                    jm_otxt_money.Text = Convert.ToDecimal(reInCome.Rows[0]["incomemoney"]).ToString("N2");//赋值金额
                    // A non-empty glID marks a linked record: income becomes 代收 with Tag 211 and
                    // expense becomes 代支 with Tag 116, replacing the stored typeID in the Tag.
                    if (reInCome.Rows[0]["glID"].ToString() != "")
                    {
                        jm_ckbox_daishou.Checked = true;
                        jm_ckbox_daizhi.Checked = false;
                        jm_ckbox_daizhi.Enabled = false;
                        jm_cbox_type.Tag = 211; //收支类型等于211时，表示的是代收
                    }
                    else
                    {
                        jm_cbox_type.Tag = reInCome.Rows[0]["typeID"].ToString();//参数值等于收支类型
                        jm_ckbox_daishou.Enabled = true;
                        jm_ckbox_daizhi.Checked = false;
                        jm_ckbox_daizhi.Enabled = false;
                    }
                }
                else//支出赋值
                {
                    jm_rbtn_zhichu.Checked = true;
                    jm_otxt_money.Text = Convert.ToDecimal(reInCome.Rows[0]["expensemoney"]).ToString("N2");//赋值金额
                    if (reInCome.Rows[0]["glID"].ToString() != "")
                    {
                        jm_ckbox_daishou.Checked = false;
                        jm_ckbox_daishou.Enabled = false;
                        jm_ckbox_daizhi.Checked = true;
                        jm_ckbox_daizhi.Enabled = true;
                        jm_cbox_type.Tag = 116;//收支类型等于116时，代支
                    }
                    else
                    {
                        jm_cbox_type.Tag = reInCome.Rows[0]["typeID"].ToString();//参数值等于收支类型
                        jm_ckbox_daishou.Enabled = false;
                        jm_ckbox_daizhi.Enabled = true;
                    }
                }
                // Any asset row linked to this record disables the 代收 checkbox, after the
                // direction branches may have enabled it.
                if (reAssets != null)
                {
                    if (reAssets.Rows.Count > 0)
                    {
                        jm_ckbox_daishou.Enabled = false;
                    }
                }
                jm_cbox_type.Text = reInCome.Rows[0]["typeName"].ToString(); //收支类型
                // cunfangtype keeps the original type name; the type and 代支 handlers compare
                // against it to notice when an edited 资产 record is moved to another type.
                cunfangtype = reInCome.Rows[0]["typeName"].ToString();//存放收支类型
                // cunfangmoney is parsed back from the N2 text just written; Convert.ToDecimal in
                // the same culture accepts the group separators that N2 added.
                cunfangmoney = Convert.ToDecimal(jm_otxt_money.Text); //存放金额

                jm_cbox_jsfs.Text = reInCome.Rows[0]["DataZDMX.name"].ToString();
                jm_txt_WLDW.Text = reInCome.Rows[0]["kehuName"].ToString(); //往来单位
                KeHuID = reInCome.Rows[0]["wldw"].ToString();//往来单位编号
                jm_txt_linkman.Text = reInCome.Rows[0]["linkmanName"].ToString(); //联系人
                LinkManID = reInCome.Rows[0]["linkman"].ToString();//联系人编号
                jm_txt_task.Text = reInCome.Rows[0]["taskName"].ToString(); //日程/任务
                TaskID = reInCome.Rows[0]["taskID"].ToString();//任务编号
                jm_cbox_LCXM.Text = reInCome.Rows[0]["licainame"].ToString();//理财项目
                jm_cbox_LCXM.Tag = reInCome.Rows[0]["lcjhxm"].ToString();//理财项目编号
                jm_cbox_handler.Text = reInCome.Rows[0]["zsname"].ToString();//主笔人
                // beizhutwo holds attachment file names joined by '#'. Each name found under the
                // Image folder beside the executable is added to jm_cbox_FuJian; missing ones are
                // collected and passed once, with the record ID, to FrmFuJian. Example:
                // "a.jpg#b.png" with only a.jpg present lists a.jpg and passes ["b.png"].
                if (reInCome.Rows[0]["beizhutwo"].ToString() != "")
                {
                    bool ReadBool = false;
                    List<string> str = new List<string>();
                    // The string is split again on each pass and each access; every split gives
                    // the same array, so the index stays consistent.
                    for (int i = 0; i < (reInCome.Rows[0]["beizhutwo"].ToString()).Split('#').Length; i++)
                    {
                        if (!File.Exists(Application.StartupPath + "\\Image\\" + (reInCome.Rows[0]["beizhutwo"].ToString()).Split('#')[i]))
                        {
                            ReadBool = true;
                            str.Add((reInCome.Rows[0]["beizhutwo"].ToString()).Split('#')[i]);
                        }
                        else
                        {
                            jm_cbox_FuJian.Items.Add((reInCome.Rows[0]["beizhutwo"].ToString()).Split('#')[i]);
                        }
                    }
                    if (ReadBool)
                    {
                        FrmFuJian frm = new FrmFuJian(str, reInCome.Rows[0]["ID"].ToString());
                        frm.ShowDialog();
                    }
                }

                jm_txt_beizhu.Text = reInCome.Rows[0]["beizhu"].ToString(); //备注
                jm_ckbox_LianXu.Checked = false;//取消连续记录
            }
        }

        /// <summary>
        /// 生成相应的记录
        /// </summary>
        /// <param name="_ID"></param>        
        /// <param name="_type"></param>
        /// <param name="_MC"></param>
        /// <param name="_LY"></param>
        /// <param name="_Date"></param>
        /// <param name="_SYZT"></param>
        /// <param name="_SL"></param>
        /// <param name="_Money"></param>
        /// <param name="_Photos"></param>
        /// <param name="_Zhi"></param>
        private void frm_MenueClike(string _ID, string _type, string _MC, string _LY, string _Date, string _SYZT, string _SL, string _Money, string _Photos, bool _Zhi)
        {
            // The asset details and the amount change only when _Zhi is true. AssZhi is set on
            // every call, so a false callback keeps the earlier Ass* values but records the flag.
            // These fields are passed back into FrmIncomeAssets when it is reopened from the type
            // selector.
            if (_Zhi)
            {
                AssID = _ID;
                AssType = _type;
                AssMC = _MC;
                AssLY = _LY;
                AssDate = _Date;
                AssSYZT = _SYZT;
                AssSL = _SL;
                AssMoney = _Money;
                AssPhotos = _Photos;
                jm_otxt_money.Text = AssMoney;

            }
            AssZhi = _Zhi;
        }
        /// <summary>
        /// 确定操作
        /// </summary>
        private void jm_btn_OK_Click(object sender, EventArgs e)
        {
            // IncomeAssets saves through the same ADD path as IncomeADD; for any other mode value
            // the OK button does nothing.
            if (bianjimoshi == "IncomeADD" || bianjimoshi == "IncomeAssets")//增加
            {
                ADD();
            }
            else if (bianjimoshi == "IncomeUpdate")//编辑
            {
                IncomeUpdate();
            }
        }

        /// <summary>
        /// 取消操作
        /// </summary>
        private void jm_btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 选中收入
        /// </summary>
        private void jm_rbtn_shouru_CheckedChanged(object sender, EventArgs e)
        {
            // The type text is cleared on every direction change, and shouzhitype reloads the type
            // list for the new direction. 代收 is only offered for income and 代支 only for expense,
            // and the box that is not offered is unchecked. The help anchor changes with the
            // direction.
            jm_cbox_type.Text = "";
            if (jm_rbtn_shouru.Checked)
            {
                ZHelpPaht = "doc.htm#_Toc304367331";
                shouzhitype("2%'"); //传值2为收入
                jm_ckbox_daishou.Enabled = true;    //代收可编辑
                jm_ckbox_daizhi.Enabled = false;
                jm_ckbox_daizhi.Checked = false;

            }
            else
            {
                ZHelpPaht = "doc.htm#_Toc304367332";
                shouzhitype("1%'");        //传值1为支出
                jm_ckbox_daishou.Enabled = false;    //代收不可编辑
                jm_ckbox_daishou.Checked = false;
                jm_ckbox_daizhi.Enabled = true;
            }
        }

        /// <summary>
        /// 屏蔽内容的填写
        /// </summary>
        private void jm_txt_WLDW_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Backspace (char 8) gets through. It clears the whole text and the stored ID of
            // whichever of the three boxes raised the event; every other key is swallowed, so
            // values can only come from the picker dialogs.
            if (e.KeyChar == 8)
            {
                switch (((TextBox)sender).Name)
                {
                    case "jm_txt_WLDW":
                        jm_txt_WLDW.Text = "";
                        KeHuID = "";
                        break;
                    case "jm_txt_linkman":
                        jm_txt_linkman.Text = "";
                        LinkManID = "";
                        break;
                    case "jm_txt_task":
                        jm_txt_task.Text = "";
                        TaskID = "";
                        break;

                }
                e.Handled = false; //可以backspace回退 
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// 弹出部件
        /// </summary>
        private void jm_btn_TQtask_Click(object sender, EventArgs e)
        {
            // One handler serves three picker buttons. The button name chooses the query, label,
            // key columns, caption, and the add-form class and assembly handed to gy.FrmTQ. Each
            // case first checks GetQX and stops with a message when it returns false.
            string sqlstring = "";
            string tablename = "";
            string xiamian = "";
            string shangmian = "";
            string caption = "";
            string ClassName = "";
            string dllPath = "";
            object[] inObjects = null;
            switch (((Button)sender).Name)
            {
                case "jm_btn_TQWLDW":
                    if (!gy.CheckQX.GetQX("人脉管理"))
                    {
                        MessageBox.Show("您没有权限!");
                        return;
                    }
                    sqlstring = "select kehuID as 往来单位编号,kehuName as 往来单位名称 from kehu where shanchu='0'";
                    tablename = "往来单位名称：";
                    xiamian = "kehuName";
                    shangmian = "kehuID";
                    caption = "提取往来单位";
                    ClassName = "rm.Frm_wanglaidanweiadd";
                    dllPath = "rm.dll";
                    inObjects = new object[] { "", false };
                    break;
                case "jm_btn_TQlinkman":
                    if (!gy.CheckQX.GetQX("人脉管理"))
                    {
                        MessageBox.Show("您没有权限!");
                        return;
                    }
                    sqlstring = "select linkmanID as 联系人编号,linkmanName+ming as 联系人姓名 from linkman where shanchu='0'";
                    tablename = "联系人姓名：";
                    xiamian = "linkmanName";
                    shangmian = "linkmanID";
                    caption = "提取联系人";
                    ClassName = "rm.Frm_lianxirenadd";
                    dllPath = "rm.dll";
                    inObjects = new object[] { "", false };
                    break;
                case "jm_btn_TQtask":
                    if (!gy.CheckQX.GetQX("日程任务"))
                    {
                        MessageBox.Show("您没有权限!");
                        return;
                    }
                    sqlstring = "select taskID as 日程任务编号,taskName as 日程任务主题 from task where shanchu='0'";
                    tablename = "日程/任务主题：";
                    xiamian = "taskName";
                    shangmian = "taskID";
                    caption = "提取日程/任务";
                    ClassName = "rc.FrmTaskAdd";
                    dllPath = "rc.dll";
                    inObjects = new object[] { gy.ClikeType.Add, "" };
                    break;
            }
            // The button name is passed into FrmTQ and comes back unchanged through ClickGD, which
            // is how tq_ClickGD knows which box to fill.
            gy.FrmTQ frmTQ = new gy.FrmTQ(sqlstring, tablename, xiamian, shangmian, caption, ((Button)sender).Name, ClassName, dllPath, inObjects);

            frmTQ.ClickGD += new gy.FrmTQ.HandelGD(tq_ClickGD);
            frmTQ.ShowDialog();
        }

        /// <summary>
        /// 赋值
        /// </summary>
        /// <param name="sender">传值的按钮</param>
        /// <param name="tname">传值的名称</param>
        /// <param name="id">传值的编号</param>
        private void tq_ClickGD(string sender, string tname, string id)
        {
            // Writes the picked name into the matching text box and its ID into KeHuID, LinkManID
            // or TaskID; an unknown sender name changes nothing.
            switch (sender)
            {
                case "jm_btn_TQWLDW":
                    jm_txt_WLDW.Text = tname;
                    KeHuID = id;
                    break;
                case "jm_btn_TQlinkman":
                    jm_txt_linkman.Text = tname;
                    LinkManID = id;
                    break;
                case "jm_btn_TQtask":
                    jm_txt_task.Text = tname;
                    TaskID = id;
                    break;
            }
        }

        /// <summary>
        /// 收支类型隐藏弹出部件，赋数值
        /// </summary>
        private void jm_cbox_type_AfterSelectedNode(TreeNode n)
        {
            // When an edited 资产 record with linked asset rows is moved to another type, the user
            // is asked once. No restores 资产 with Tag 114 and stops; Yes sets GuanLian, which
            // suppresses the question for later changes here and in the 代支 handler.
            ass = new dal.assets();
            if (jm_cbox_type.Text != cunfangtype &&
                cunfangtype == "资产" && bianjimoshi == "IncomeUpdate" && !GuanLian)
            {
                // jm_txt_ID holds the record's ID, which is the incomeid that asset rows point to.
                DataTable asD = ass.AssetsFill("*", "where incomeid='" + SqlText(jm_txt_ID.Text) + "'");
                if (asD != null)
                {
                    if (asD.Rows.Count > 0)
                    {
                        if (DialogResult.No == MessageBox.Show("此记录有相关联的资产记录，是否取消关联！", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            jm_ckbox_daizhi.Checked = false;
                            jm_cbox_type.Text = "资产";
                            jm_cbox_type.Tag = 114;
                            return;
                        }
                        GuanLian = true;
                    }
                }
            }
            // 代收 and 代支 nodes set the fixed tags 211 and 116 and tick the matching checkbox. They
            // do not copy n.Text into the combo, unlike the other nodes.
            if (n.Text == "代收")
            {
                jm_cbox_type.Tag = 211;
                jm_ckbox_daishou.Checked = true;
                jm_ckbox_daizhi.Checked = false;
            }
            else if (n.Text == "代支")
            {
                jm_cbox_type.Tag = 116;
                jm_ckbox_daishou.Checked = false;
                jm_ckbox_daizhi.Checked = true;
            }
            else
            {
                jm_cbox_type.Text = n.Text;
                // The Tag is taken from the combo's SelectedNode, not from n, so the two are
                // expected to be the same node when this event fires.
                jm_cbox_type.Tag = jm_cbox_type.SelectedNode.Tag;
                jm_ckbox_daishou.Checked = false;
                jm_ckbox_daizhi.Checked = false;

                if (bianjimoshi == "IncomeADD" || bianjimoshi == "IncomeAssets")//增加
                {
                    // In the add modes, choosing 资产 first passes GetGuoQi("实物资产买入"); when that
                    // returns true, only the Frm_viptishi prompt appears and the type stays 资产.
                    if (jm_cbox_type.Text == "资产")//点自动到资产验证权限
                    {
                        //是否具有添加实物资产权限
                        if (gy.CheckQX.GetGuoQi("实物资产买入"))
                        {
                            gy.Frm_viptishi frmTishi = new gy.Frm_viptishi();
                            frmTishi.ShowDialog();
                            return;
                        }

                        // FrmIncomeAssets opens only while no asset row exists yet for this ID. It
                        // is prefilled with the Ass* values from an earlier callback, so reopening
                        // it resumes the earlier entry.
                        DataTable asD = ass.AssetsFill("*", "where incomeid='" + SqlText(jm_txt_ID.Text) + "'");
                        if (asD != null)
                        {
                            if (asD.Rows.Count < 1)
                            {
                                FrmIncomeAssets frmAssets = new FrmIncomeAssets(AssID, AssType, AssMC, AssLY, AssDate, AssSYZT, AssSL, AssMoney, AssPhotos, AssZhi);
                                frmAssets.MenueClike += new FrmIncomeAssets.ClikeEventHandel(frm_MenueClike);
                                frmAssets.ShowDialog();
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 理财项目赋值
        /// </summary>
        private void jm_cbox_LCXM_AfterSelectedNode(TreeNode n)
        {

            jm_cbox_LCXM.Text = n.Text;
            // SelectedNode.Tag.ToString() throws a NullReferenceException if the chosen node has
            // no Tag.
            jm_cbox_LCXM.Tag = jm_cbox_LCXM.SelectedNode.Tag.ToString();
        }
        /// <summary>
        /// 使用Ctrl+s保存当前操作
        /// </summary>        
        public override void OnSaveDate()
        {
            // Ctrl+S runs the base handling first and then the same save path as clicking OK, with
            // the OK button as sender.
            base.OnSaveDate();
            jm_btn_OK_Click(jm_btn_OK, EventArgs.Empty);

        }

        /// <summary>
        /// 收支类型为代收类型自动赋值
        /// </summary>        
        private void jm_ckbox_daishou_Click(object sender, EventArgs e)
        {
            // Ticking 代收 forces the type to 代收 with Tag 211; unticking clears both the Text and
            // the Tag, so a type has to be picked again before saving.
            if (jm_ckbox_daishou.Checked)
            {
                jm_cbox_type.Text = "代收";
                jm_cbox_type.Tag = 211;//收支类型等于211时，表示的是代收
            }
            else
            {
                jm_cbox_type.Text = "";
                jm_cbox_type.Tag = null;
            }
        }

        /// <summary>
        /// 收支类型为代支类型自动赋值
        /// </summary>        
        private void jm_ckbox_daizhi_Click(object sender, EventArgs e)
        {
            if (jm_ckbox_daizhi.Checked)
            {
                // This is the same asset-link question as in the type selector, asked when 代支 is
                // ticked on an edited 资产 record. Answering No unticks the box and restores 资产 with
                // Tag 114.
                if (cunfangtype == "资产" && bianjimoshi == "IncomeUpdate" && !GuanLian)
                {
                    ass = new dal.assets();
                    DataTable asD = ass.AssetsFill("*", "where incomeid='" + SqlText(jm_txt_ID.Text) + "'");
                    if (asD != null)
                    {
                        if (asD.Rows.Count > 0)
                        {
                            if (DialogResult.No == MessageBox.Show("此记录有相关联的资产记录，是否取消关联！", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                            {
                                jm_ckbox_daizhi.Checked = false;
                                jm_cbox_type.Text = "资产";
                                jm_cbox_type.Tag = 114;
                                return;
                            }
                            GuanLian = true;
                        }
                    }
                }
                jm_cbox_type.Text = "代支";
                jm_cbox_type.Tag = 116;//收支类型等于116时，代支
            }
            else
            {
                jm_cbox_type.Text = "";
                jm_cbox_type.Tag = null;
            }
        }

        /// <summary>
        /// 更多选项主笔人（跳转到家庭成员）
        /// </summary>
        private void jm_cbox_handler_DropDownClosed(object sender, EventArgs e)
        {
            // "更多…" is a pseudo-entry: it clears the selection, opens the family member form from
            // xtfw.dll through gy.RefFS, then reloads the handler list with UserFill.
            if (jm_cbox_handler.Text == "更多…")
            {
                jm_cbox_handler.SelectedIndex = -1;
                gy.RefFS frmFS = new gy.RefFS();
                frmFS.showForm("xtfw.dll", "xtfw.Frm_jiatingchengyuan", new object[0]);
                UserFill();
            }
        }


        /// <summary>
        /// 屏蔽账户下拉框的键盘输入
        /// </summary>
        private void jm_cbox_account_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Marks every key in the account combo as handled, so the account is meant to be
            // chosen only from the list.
            e.Handled = true;
        }

        private void jm_cbox_handler_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace clears the handler selection and every other key is swallowed, so a
            // handler can only be picked or emptied.
            if (e.KeyChar == 8)
            {
                jm_cbox_handler.SelectedIndex = -1;
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Adds text typed into a combo's add box as a new data dictionary entry. Blank or
        /// whitespace-only text cancels it. The combo name maps to a dictionary group, and only
        /// jm_cbox_jsfs maps to 结算方式. zdID is looked up by that group name and a new ID comes from
        /// autoid. If ynchongfu returns true the add is cancelled; otherwise the row is inserted,
        /// the list refilled and a log entry written.
        /// </summary>
        private void COMBOXADD_ClikeBootomButton(string _text, JMControls.WizardClickEventArgs e, object sender)
        {
            if (string.IsNullOrEmpty(_text.Trim()))
            {
                e.Cancel = true;
                return;
            }
            string Where = "";
            switch ((sender as JMControls.JMComboBoxAdd).Name)
            {
                case "jm_cbox_jsfs":
                    Where = "结算方式";
                    break;
            }
            dal.DataZDMX zDMX = new dal.DataZDMX();
            string ID = zDMX.autoid();

            string zdID = new dal.DataZD().selectzd("zdID", "where zdname='" + Where + "'");

            if (zDMX.ynchongfu(ID, zdID, _text))
            {
                e.Cancel = true;
            }
            else
            {
                zDMX.insertsjzd(ID, zdID, _text);

                switch ((sender as JMControls.JMComboBoxAdd).Name)
                {
                    case "jm_cbox_jsfs":
                        JSFSFill();
                        break;
                }
                gy.RiZhiGuanLi.RiZhi("数据字典新增");
            }
        }

        /// <summary>
        /// Toggles the detail group. Shown: the group is 549×324 and the form 510 high; hidden:
        /// 549×227 and 410 high. The width and X stay as they are. Load sets Checked to false,
        /// which runs this only if the box was ticked before.
        /// </summary>
        private void jm_ck_XiangXi_CheckedChanged(object sender, EventArgs e)
        {
            //获取物理屏幕高度
            Rectangle localRectangle = SystemInformation.VirtualScreen;
            // Y is recomputed from the virtual screen height, e.g. height 1080 with a 510-high
            // form gives (1080 − 510) / 2 − 15 = 270.
            if (jm_ck_XiangXi.Checked)
            {
                groupBox2.Visible = true;
                groupBox1.Size = new System.Drawing.Size(549, 324);
                this.Size = new System.Drawing.Size(this.Width, 510);

            }
            else
            {
                groupBox2.Visible = false;
                groupBox1.Size = new System.Drawing.Size(549, 227);
                this.Size = new System.Drawing.Size(this.Width, 410);
            }
            //使窗体垂直居中并稍靠上方
            this.Location = new Point(Location.X, (localRectangle.Height - this.Height) / 2 - 15);
        }
        /// <summary>
        /// 数量与金额计算器权限验证
        /// </summary>
        private void jmjisuanqi_BeforCalcClick(object sender, JMControls.WizardClickEventArgs e)
        {
            // When GetGuoQi returns true for the calculator, Frm_viptishi is shown and e.Cancel is
            // set so the control can skip the calculation.
            if (gy.CheckQX.GetGuoQi("金额与数字的计算器"))
            {
                gy.Frm_viptishi frm = new gy.Frm_viptishi();
                frm.ShowDialog();
                e.Cancel = true;
            }
        }
    }
}
