/*
 * Backs an income and expense entry form. The constructor stores an edit mode and several flags in
 * fields, and the fill methods then bind combo boxes and tree drop-downs to data returned by dal
 * objects. anyuetixing compares a month's spending plus the entered amount with a budget
 * percentage and shows a message. DYIncomeADD lets another caller fill every control and field
 * from an IncomeDAL object, run ADD and read back SFCG.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using gy;
using JMControls;

namespace lc
{
    public partial class Frmincome : FormFather
    {
        /// <summary>
        /// Adding and removing handlers are synchronized, so the backing delegate menueClike is
        /// changed by one thread at a time.
        /// </summary>
        public event ClikeEventHandel MenueClike
        {
            // For an instance event, MethodImplOptions.Synchronized locks on the form object
            // itself, so adding and removing handlers share one lock with any other synchronized
            // instance members.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                menueClike += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                menueClike -= value;
            }
        }

        #region 初始化代码.
        /// <summary>
        /// The parameterless constructor leaves the fields at their declared defaults: an empty
        /// edit mode and ID, ZhuXiao false, YZ true and SBZ false.
        /// </summary>
        public Frmincome()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }
        /// <summary>
        /// 初始化代码.
        /// </summary>
        /// <param name="_bianjimoshi">编辑模式</param>
        /// <param name="_incomeID">编辑ID</param>
        /// <param name="_ZX">是否作废</param>
        public Frmincome(string _bianjimoshi, string _incomeID, bool _ZX, string _AccountName, string _Money, string _SZ ,bool _YZ,bool _SBZ)
        {
            //
            // Windows 窗体设计器支持所必需的
            //

            InitializeComponent();
            // These values are stored before any fill method runs, and AccoutFill picks its data
            // source by ZhuXiao.
            bianjimoshi = _bianjimoshi;
            incomeID = _incomeID;
            ZhuXiao = _ZX;
            AccountName = _AccountName;
            AccountMoney = _Money;
            SZ = _SZ;
            YZ = _YZ;
            SBZ = _SBZ;
        }
        #endregion
        #region 方法.


        /// <summary>
        /// ID的自动增长.
        /// </summary>
        private void AutoID()
        {
            // Round-tripping through ToShortDateString and ToDateTime drops the time of day.
            // IncomeBianHao receives an eight-digit year-month-day string, and its result becomes
            // the displayed ID.
            ince = new dal.income();
            jm_txt_ID.Text = ince.IncomeBianHao(Convert.ToDateTime(DateTime.Now.ToShortDateString()).ToString("yyyyMMdd"));
        }

        /// <summary>
        /// 复选账号.
        /// </summary>
        private void AccoutFill(string _Where)
        {
            acc = new dal.account();
            // When ZhuXiao is true, every account is loaded with an empty filter and _Where is
            // ignored. The selection also stays wherever the binding puts it.
            if (ZhuXiao == true)
            {
                jm_cbox_account.DataSource = acc.AccountFill("accountID,account.accountname", "");
                jm_cbox_account.ValueMember = "accountID";
                jm_cbox_account.DisplayMember = "accountname";
            }
            else
            {
                // Otherwise the list is filtered by _Where, and setting SelectedIndex to -1 after
                // binding leaves no account preselected.
                jm_cbox_account.DataSource = acc.AccountFillWithMore(_Where);
                jm_cbox_account.ValueMember = "accountID";
                jm_cbox_account.DisplayMember = "accountname";
                jm_cbox_account.SelectedIndex = -1;
            }
        }
        

        /// <summary>
        /// 经手人下拉数据源.
        /// </summary>
        private void UserFill()
        {
            // The handler list is bound with bianhao as the value and zsname as the text, and it
            // starts with nothing selected.
            use = new dal.User();
            jm_cbox_handler.DataSource = use.UserFill("*", "");
            jm_cbox_handler.ValueMember = "bianhao";
            jm_cbox_handler.DisplayMember = "zsname";
            jm_cbox_handler.SelectedIndex = -1;
        }
        /// <summary>
        /// 收支类型.
        /// </summary>
        private void shouzhitype(string zhi)
        {
            // Clearing first keeps repeated calls from stacking trees. The single node that SZtype
            // builds for zhi becomes the only root.
            jm_cbox_type.Nodes.Clear();
            zctype = new dal.shouzhitype();
            jm_cbox_type.Nodes.Add(zctype.SZtype(zhi));
           
        }

        /// <summary>
        /// 理财项目.
        /// </summary>
        private void LiCaiXiangMu()
        {
            lctask = new dal.licaitaskDAL();
            jm_cbox_LCXM.Nodes.Clear();
            DataTable db = lctask.FillLCtask("");
            // Builds a two-level tree. Rows whose first column is "0" are skipped. IDs of up to
            // four characters become roots labelled licainame. Longer IDs become children labelled
            // lcxcmc.
            for (int i = 0; i < db.Rows.Count; i++)
            {
                #region 结点.
                TreeNode tnode = new TreeNode();
                if (db.Rows[i][0].ToString() == "0")
                {
                }
                else
                {
                    tnode.Tag = db.Rows[i]["licaiID"].ToString();
                    tnode.Text = db.Rows[i]["licainame"].ToString();
                    // For a child with ID "010203", the parent key is "0102", which drops the last
                    // two characters. It is compared with each root's Tag as the Int16 value 102.
                    if (tnode.Tag.ToString().Length > 4)
                    {
                        tnode.Tag = db.Rows[i]["licaiID"].ToString();
                        tnode.Text = db.Rows[i]["lcxcmc"].ToString();
                        for (int g = 0; g < jm_cbox_LCXM.Nodes.Count; g++)
                        {
                            // The comparison is numeric, so leading zeros on either side do not
                            // matter. A child only attaches to roots already added, so parent rows
                            // must come before their children or the child is dropped.
                            if (Convert.ToInt16(jm_cbox_LCXM.Nodes[g].Tag) == Convert.ToInt16(tnode.Tag.ToString().Substring(0, tnode.Tag.ToString().Length - 2)))
                            {
                                jm_cbox_LCXM.Nodes[g].Nodes.Add(tnode);
                            }
                        }

                    }
                    else
                    {
                        jm_cbox_LCXM.Nodes.Add(tnode);
                    }
                }

                #endregion
            }

        }

        /// <summary>
        /// Settlement methods are loaded from the dictionary category named in the first argument.
        /// The value is mxID, the text is name, and nothing is preselected.
        /// </summary>
        private void JSFSFill()
        {
            zdzb = new dal.DataZDMX();
            jm_cbox_jsfs.DataSource = zdzb.FillZD("结算方式", "", true);
            jm_cbox_jsfs.DisplayMember = "name";
            jm_cbox_jsfs.ValueMember = "mxID";
            jm_cbox_jsfs.SelectedIndex = -1;
        }

        /// <summary>
        /// 是否超过预算标准.
        /// </summary>
        private void anyuetixing(decimal _bfbz, string _He, string _neirong, string _yueyusuan)
        {
            // No warning is shown when the monthly budget is zero or negative.
            if (Convert.ToDecimal(_yueyusuan) > 0)
            {
                // The ratio (spent + amount) / budget × 100 is compared with the percent. An equal
                // result shows the "reached" message and a larger result shows the "exceeded"
                // message. A smaller result shows nothing.
                if (_bfbz == (Convert.ToDecimal(_He) + Convert.ToDecimal(jm_otxt_money.Text)) / Convert.ToDecimal(_yueyusuan) * 100)
                {
                    // Worked example: with a budget of 1000, spending of 700 and an entered amount
                    // of 100, the ratio is 800 / 1000 × 100 = 80. A percent of 80 gives this
                    // message, 75 gives the next one, and 90 gives none.
                    MessageBox.Show(_neirong + "的实际金额已达到预算金额的" + _bfbz + "%!", "系统提示",
                               MessageBoxButtons.OK);
                }
                else if (_bfbz < (Convert.ToDecimal(_He) + Convert.ToDecimal(jm_otxt_money.Text)) / Convert.ToDecimal(_yueyusuan) * 100)
                {
                    MessageBox.Show(_neirong + "的实际金额已超过预算金额的" + _bfbz + "%!", "系统提示",
                                MessageBoxButtons.OK);
                }
            }
        }
        /// <summary>
        /// 调用前台方法.
        /// </summary>
        /// <param name="incedal"></param>
        /// <returns></returns>
        public string DYIncomeADD(dal.IncomeDAL incedal)
        {
            // The account list is rebound before SelectedValue is assigned below, so the incoming
            // account ID is matched against the fresh data source.
            AccoutFill("");
            // The asset details are copied into the form's fields before ADD runs.
            AssID = incedal.AssID;
            AssType = incedal.AssType;
            AssMC = incedal.AssMC;
            AssLY = incedal.AssLY;
            AssDate = incedal.AssDate;
            AssSYZT = incedal.AssSYZT;
            AssSL = incedal.AssSL;
            AssMoney = incedal.AssMoney;
            AssPhotos = incedal.AssPhotos;
            AssZhi = incedal.AssZhi;
            jm_txt_ID.Text = incedal.IncomeID;
            jm_dtp_date.Text = incedal.IncomeDate;
            jm_otxt_money.Text = incedal.IncomeMoney;
            // SelectedValue is matched against the accountID column set as ValueMember in
            // AccoutFill.
            jm_cbox_account.SelectedValue = incedal.IncomeAccount;
            AccounttypeID = incedal.IncomeAccountTypeID;
            KeHuID = incedal.IncomeWLDWID;
            jm_txt_beizhu.Text = incedal.Incomebeizhu;
            jm_rbtn_shouru.Checked = incedal.IncomeSR;
            jm_ckbox_daishou.Checked = incedal.IncomeDS;
            jm_rbtn_zhichu.Checked = incedal.IncomeZC;
            jm_ckbox_daizhi.Checked = incedal.IncomeDZ;
            jm_cbox_type.Text = incedal.IncomeType;
            // The type box keeps the type ID in Tag and the display name in Text.
            jm_cbox_type.Tag = incedal.IncomeTypeID;
            // ADD runs only after every control and field has been set. The caller receives
            // whatever SFCG holds afterwards.
            ADD();
            return SFCG;
        }
        #endregion
        #region 字段
        #region 字符类型.
        //编辑模式.
        private string bianjimoshi = "";
        //客户ID.
        private string KeHuID = "";
        //联系人.
        private string LinkManID = "";
        //理财任务ID.
        private string TaskID = "";
        //账户类型ID.
        private string AccounttypeID = "";
        //理财收入ID.
        private string incomeID = "";
        //存放账户名称.
        private string cunfangaccount = "";
        //金额.
        private decimal cunfangmoney = 0.00M;
        //存放账户类型.
        private string cunfangtype = "";
        //资产ID.
        private string AssID = "";
        //资产类型.
        private string AssType = "";
        //资产名称.
        private string AssMC = "";
        //资产来源.
        private string AssLY = "";
        //资产取得日期.
        private string AssDate = "";
        //资产使用状况.
        private string AssSYZT = "";
        //资产数量.
        private string AssSL = "";
        //资产取得金额.
        private string AssMoney = "";
        //资产照片.
        private string AssPhotos = "";
        /// <summary>
        /// 子账户的账户名.
        /// </summary>
        private string AccountName = "";
        /// <summary>
        /// 子账户的金额.
        /// </summary>
        private string AccountMoney = "";
        /// <summary>
        /// Holds the _SZ constructor argument unchanged.
        /// </summary>
        private string SZ = "";
        /// <summary>
        /// DYIncomeADD returns this value. It starts as an empty string.
        /// </summary>
        private string SFCG = "";
        #endregion
        #region 布类型.
        //资产转增.
        private bool AssZhi = false;
        //是否开启关联模式.
        private bool GuanLian = false;
        //是否作废.
        private bool ZhuXiao = false;
        //主账户验证.
        private bool YZ = true;
        //判断是否是首笔账户.
        private bool SBZ = false;
        #endregion
        #region 列表类型.
        private List<string> lis = new List<string>();
        #endregion
        private string bianhao = "";
        #endregion
        /// <summary>
        /// This is the designer's component container, and it stays null unless designer code
        /// assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}
