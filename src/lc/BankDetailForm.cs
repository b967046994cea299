/*
 * Edits one card account in a dialog and hands the result back to its opener through the
 * MenueClike event rather than storing it here. The sixteen-value constructor preloads fields. On
 * Load the form fetches a fresh number, binds the opener, holder and level lists, then in edit
 * mode copies the stored values into the controls, replacing the fresh number. Saving checks that
 * name and password are filled, closes the form and raises the event with the control values and
 * true. Cancelling raises it with blanks, zeros and false.
 */
using System;
using System.Windows.Forms;

namespace lc
{
    public partial class BankDetailForm : gy.FormFather
    {
        #region hs
        string ID = "";
        /// <summary>
        /// 卡户名称
        /// </summary>
        string KHName = "";

        /// <summary>
        /// 卡户密码
        /// </summary>
        string Pwd = "";

        /// <summary>
        /// 发卡机构
        /// </summary>
        string FKJG = "";

        /// <summary>
        /// 机构地址
        /// </summary>
        string JGDZ = "";
        
        /// <summary>
        /// 服务电话
        /// </summary>
        string Phone = "";

        /// <summary>
        /// 状态
        /// </summary>
        string ZT = "";

        /// <summary>
        /// 开户人
        /// </summary>
        string KHR = "";

        /// <summary>
        /// 持有人
        /// </summary>
        string CYR = "";
        /// <summary>
        /// 发卡日期
        /// </summary>
        string FKDate = "";

        /// <summary>
        /// 终止日期
        /// </summary>
        string ZZDate = "";

        /// <summary>
        /// 卡户级别
        /// </summary>
        string KHJB = "";

        /// <summary>
        /// 描述
        /// </summary>
        string KHMS = "";

        /// <summary>
        /// 提前提醒
        /// </summary>
        int TQTX = 0;

        /// <summary>
        /// 当日提醒
        /// </summary>
        int DRTX = 0;

        /// <summary>
        /// 用于回填
        /// </summary>
        bool SFHT = false;

        /// <summary>
        /// User data object created by UserFill and kept in this field after the lists are bound.
        /// </summary>
        dal.User us;
        #endregion
        /// <summary>
        /// With this constructor SFHT and every preset keep their defaults, so Load treats the form
        /// as a new account.
        /// </summary>
        public BankDetailForm()
        {
            InitializeComponent();
            this._isSaveData = true;
        }

        /// <summary>
        /// Parameters follow the same order as ClikeEventHandel. _Zhi true means an existing record
        /// to show in full; false means a new one, where only _KHR and _CYR are applied. _TQTX and
        /// _DRTX check their boxes only when equal to 1.
        /// </summary>
        public BankDetailForm(string _ID,
                      string _Name,
                      string _Pwd,
                      string _FKJG,
                      string _JGDZ,
                      string _Phone,
                      string _ZT,
                      string _KHR,
                      string _CYR,
                      string _FKDate,
                      string _ZZDate,
                      int _TQTX,
                      int _DRTX,
                      string _KHJB,
                      string _KHMS,
                      bool _Zhi)
        {
            InitializeComponent();
            this._isSaveData = true;
            this.ID = _ID;
            this.KHName = _Name;
            this.Pwd = _Pwd;
            this.FKJG = _FKJG;
            this.JGDZ = _JGDZ;
            this.Phone = _Phone;
            this.ZT = _ZT;
            this.KHR = _KHR;
            this.CYR = _CYR;
            this.FKDate = _FKDate;
            this.ZZDate = _ZZDate;
            this.TQTX = _TQTX;
            this.DRTX = _DRTX;
            this.KHJB = _KHJB;
            this.KHMS = _KHMS;
            this.SFHT = _Zhi;
        }

        #region 回传事件
        /// <summary>
        /// Shape of the result callback: the same sixteen values as the constructor, with the last
        /// flag true after Save and false after Exit.
        /// </summary>
        public delegate void ClikeEventHandel(string _ID,
                                                string _Name,
                                                string _Pwd,
                                                string _FKJG,
                                                string _JGDZ,
                                                string _Phone,
                                                string _ZT,
                                                string _KHR,
                                                string _CYR,
                                                string _FKDate,
                                                string _ZZDate,
                                                int _TQTX,
                                                int _DRTX,
                                                string _KHJB,
                                                string _KHMS,
                                                bool _Zhi);
        private event ClikeEventHandel clikeHandler;
        /// <summary>
        /// Public subscription point; add and remove forward to clikeHandler, which ZhiTrue and
        /// ZhiFalse raise.
        /// </summary>
        public event ClikeEventHandel MenueClike
        {
            add
            {
                clikeHandler += value;
            }
            remove
            {
                clikeHandler -= value;
            }
        }
        #endregion

        #region 自动编号
        /// <summary>
        /// 自动编号
        /// </summary>
        private void AutoID()
        {
            // Fills the read-only number box with the next number from the account data layer; in
            // edit mode HuiTian later overwrites it with ID.
            dal.bankaccount ban = new dal.bankaccount();
            jm_txt_bianhao.Text = ban.autoid();
        }
        #endregion

        #region 初始化下拉
        private void UserFill()
        {
            us = new dal.User();
            // The opener list holds every user that UserFill returns, while the holder list below
            // leaves out number 9999. Both use bianhao as value and show zsname, so KHR and CYR
            // must be user numbers, not names.
            this.jm_combox_khr.DataSource = us.UserFill("*", "");
            this.jm_combox_khr.ValueMember = "bianhao";
            this.jm_combox_khr.DisplayMember = "zsname";

            this.jm_combox_cyr.DataSource = us.UserFill("*", "where bianhao<>'9999'");
            this.jm_combox_cyr.ValueMember = "bianhao";
            this.jm_combox_cyr.DisplayMember = "zsname";
        }

        private void KaHuJiBie()
        {
            dal.DataZDMX dm = new dal.DataZDMX();
            // Level choices are the dictionary entries named 卡户级别, shown by name with mxID as
            // value.
            System.Data.DataTable dt = dm.FillZD("卡户级别", "", false);
            this.jm_combox_khjb.DataSource = dt;
            this.jm_combox_khjb.DisplayMember = "name";
            this.jm_combox_khjb.ValueMember = "mxID";
        }
        #endregion

        #region 回填数据
        private void HuiTian()
        {
            // This runs after UserFill and KaHuJiBie so that SelectedValue and Text can match
            // items in the already bound lists.
            if (SFHT)
            {//是回填
                this.jm_txt_bianhao.Text = ID;
                this.jm_txt_khname.Text = KHName;
                this.jm_txt_khpassword.Text = Pwd;
                this.jm_txt_fkjg.Text = FKJG;
                this.jm_txt_jgdz.Text = JGDZ;
                this.jm_txt_fudh.Text = Phone;
                // Status is chosen by its text, so ZT has to match one of 在用, 停用 or 作废 for an item
                // to be selected.
                this.jm_combox_zt.Text = ZT;
                this.jm_combox_khr.SelectedValue = KHR;
                this.jm_combox_cyr.SelectedValue = CYR;
                this.jm_txt_fkrq.Text = FKDate;
                this.jm_txt_zzrq.Text = ZZDate;
                // Only the value 1 checks a box; any other value leaves it unchecked.
                if (TQTX == 1)
                {
                    this.jm_ckbox_tqtx.Checked = true;
                }
                if (DRTX == 1)
                {
                    this.jm_ckbox_drtx.Checked = true;
                }
                // The level is selected by display name here, but ZhiTrue reports SelectedValue,
                // the mxID, so the value passed in and the value handed back differ in kind.
                this.jm_combox_khjb.Text = KHJB;
                this.jm_txt_khzdms.Text = KHMS;

            }
            else
            {//是新增
                // New mode still applies any opener and holder passed to the constructor; with none
                // passed, the first entries stay selected.
                if (KHR != "")
                {
                    this.jm_combox_khr.SelectedValue = KHR;
                }
                if (CYR != "")
                {
                    this.jm_combox_cyr.SelectedValue = CYR;
                }
            }
        }

        #endregion

        #region 回调方法
        private void ZhiTrue()
        {
            // With no subscriber nothing happens: the form stays open and no result is reported.
            if (clikeHandler != null)
            {
                this.Close();
                // The check boxes are turned back into the 0/1 ints the constructor takes, e.g. a
                // checked tqtx box gives TQTX = 1.
                if (this.jm_ckbox_tqtx.Checked)
                {
                    this.TQTX = 1;
                }
                else
                {
                    this.TQTX = 0;
                }
                if (this.jm_ckbox_drtx.Checked)
                {
                    this.DRTX = 1;
                }
                else
                {
                    this.DRTX = 0;
                }
                // Opener, holder and level are sent as SelectedValue, that is user numbers and
                // mxID, not the shown text; the final true marks a saved result.
                clikeHandler(this.jm_txt_bianhao.Text,
                  this.jm_txt_khname.Text,
                  this.jm_txt_khpassword.Text,
                  this.jm_txt_fkjg.Text,
                  this.jm_txt_jgdz.Text,
                  this.jm_txt_fudh.Text,
                  this.jm_combox_zt.Text,
                  this.jm_combox_khr.SelectedValue.ToString(),
                  this.jm_combox_cyr.SelectedValue.ToString(),
                  this.jm_txt_fkrq.Text,
                  this.jm_txt_zzrq.Text,
                  this.TQTX,
                  this.DRTX,
                  this.jm_combox_khjb.SelectedValue.ToString(),
                  this.jm_txt_khzdms.Text,
                  true);
            }
        }

        private void ZhiFalse()
        {
            if (clikeHandler != null)
            {
                this.Close();
                // Cancel result: empty strings, zero reminders and false, so the subscriber tells
                // it from a save by the last flag.
                clikeHandler("", "", "", "", "", "", "", "", "", "", "", 0, 0, "", "", false);
            }
        }

        #endregion
        /// <summary>
        /// Order matters: the number first, then the three lists, then HuiTian, which needs the
        /// bound lists and may replace the number.
        /// </summary>
        private void BankDetailForm_Load(object sender, EventArgs e)
        {
            AutoID();
            UserFill();
            KaHuJiBie();
            HuiTian();
        }

        #region 保存按钮点击事件
        /// <summary>
        /// 保存按钮点击事件
        /// </summary>
        private void jm_btn_OK_Click(object sender, EventArgs e)
        {
            // Only name and password are required, and whitespace-only input counts as empty; the
            // other fields, dates included, are passed on without further checks here.
            if (this.jm_txt_khname.Text.Trim() == "")
            {
                MessageBox.Show("卡户名称不能为空！", "系统提示",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
            else if (this.jm_txt_khpassword.Text.Trim() == "")
            {
                MessageBox.Show("卡户密码不能为空！", "系统提示",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
            else
            {
                ZhiTrue();
            }
        }
        #endregion

        #region 退出按钮点击事件
        /// <summary>
        /// 退出按钮点击事件
        /// </summary>
        private void jm_btn_Cancel_Click(object sender, EventArgs e)
        {
            // Exit does not close the form by itself; ZhiFalse closes it only when a subscriber
            // exists.
            ZhiFalse();
        }
        #endregion
    }
}
