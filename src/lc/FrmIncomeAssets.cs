/*
 * Lets the user enter a new asset or item record, or edit one passed in, and hands the values to
 * whoever subscribes to MenueClike instead of writing them anywhere itself. On Load it fills a
 * generated ID and three dictionary-backed combo boxes, then overwrites them with constructor
 * values when the record came in for editing. Save, and Yes on Cancel, both go through fanhui,
 * which validates the fields in order and on success closes the form and raises MenueClike with
 * true. No on Cancel raises it with empty values and false. Each combo box's add button inserts a
 * new dictionary entry and reloads that list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using gy;
using JMControls;

namespace lc
{
    public partial class FrmIncomeAssets : FormFather
    {
        #region 声明
        #region 自定义委托
        /// <summary>
        /// Parameter order matches the editing constructor. The final bool is true when a validated
        /// record is returned and false when the user cancels.
        /// </summary>
        public delegate void ClikeEventHandel(string _ID, string _type, string _MC, string _LY, string _Date, string _SYZT, string _SL, string _Money, string _Photos, bool _Zhi);
        /// <summary>
        /// 自定义事件
        /// </summary>
        public event ClikeEventHandel MenueClike;
        #endregion

        /// <summary>
        /// Used only to generate the next asset number in AssetsAutoID.
        /// </summary>
        private dal.assets ass;
        private dal.DataZDMX zdmx;
        /// <summary>
        /// These fields hold the editing constructor's values until Load applies them, which
        /// happens only when AssZhi is true. AssPhotos is also overwritten by an upload and
        /// returned by fanhui.
        /// </summary>
        private string AssID = "";
        private string AssType = "";
        private string AssMC = "";
        private string AssLY = "";
        private string AssDate = "";
        private string AssSYZT = "";
        private string AssSL = "";
        private string AssMoney = "";
        private string AssPhotos = "";
        private bool AssZhi = false;
        #endregion

        #region 自定义事件
        public FrmIncomeAssets()
        {
            InitializeComponent();
            _isSaveData = true;
        }
        /// <summary>
        /// Values are only stored here, because the combo boxes have no data source yet. Setting
        /// SelectedValue now would find nothing to match.
        /// </summary>
        public FrmIncomeAssets(string _ID, string _type, string _MC, string _LY, string _Date, string _SYZT, string _SL, string _Money, string _Photos, bool _Zhi)
        {
            InitializeComponent();
            AssID = _ID;
            AssType = _type;
            AssMC = _MC;
            AssLY = _LY;
            AssDate = _Date;
            AssSYZT = _SYZT;
            AssSL = _SL;
            AssMoney = _Money;
            AssPhotos = _Photos;
            AssZhi = _Zhi;
            _isSaveData = true;
        }
        #region  编号、下拉框加载
        private void AssetsAutoID()
        {
            ass = new dal.assets();
            // Converting to a short date string and back drops the time of day, so AssetsBianHao
            // receives today's date as eight digits in yyyyMMdd form.
            jm_txt_ID.Text = ass.AssetsBianHao(Convert.ToDateTime(System.DateTime.Now.ToShortDateString()).ToString("yyyyMMdd"));
        }
        private void AssetsType()
        {
            zdmx = new dal.DataZDMX();
            // Display uses the name column and the value is mxID, so SelectedValue is the entry's
            // ID. Index -1 leaves nothing selected. The other two loaders differ only in
            // dictionary and control, and all three are rerun after an add.
            jm_cbox_assetstype.DataSource = zdmx.FillZD("资产类别", "", true);
            jm_cbox_assetstype.DisplayMember = "name";
            jm_cbox_assetstype.ValueMember = "mxID";
            jm_cbox_assetstype.SelectedIndex = -1;
        }
        private void AssetsLaiYuan()
        {
            zdmx = new dal.DataZDMX();
            jm_cbox_laiyuan.DataSource = zdmx.FillZD("资产来源", "", true);
            jm_cbox_laiyuan.DisplayMember = "name";
            jm_cbox_laiyuan.ValueMember = "mxID";
            jm_cbox_laiyuan.SelectedIndex = -1;
        }
        private void AssetsZhuangTai()
        {
            zdmx = new dal.DataZDMX();
            jm_cbox_syzt.DataSource = zdmx.FillZD("使用状态", "", true);
            jm_cbox_syzt.DisplayMember = "name";
            jm_cbox_syzt.ValueMember = "mxID";
            jm_cbox_syzt.SelectedIndex = -1;
        }
        #endregion
        #region 加载类/增加数据类型
        /// <summary>
        /// 主界面加载，加载初始页面及初始化数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmIncomeAssets_Load(object sender, EventArgs e)
        {
            // With typing disabled, values can come only from the list or from the add button.
            jm_cbox_assetstype.TextReadOnly = true;
            jm_cbox_syzt.TextReadOnly = true;
            jm_cbox_laiyuan.TextReadOnly = true;
            // The ID and the lists must load first, since SelectedValue can only match rows
            // already bound. In edit mode the stored ID then replaces the generated one.
            AssetsAutoID();
            AssetsType();
            AssetsLaiYuan();
            AssetsZhuangTai();
            if (AssZhi)
            {
                jm_txt_ID.Text = AssID;
                jm_cbox_assetstype.SelectedValue = AssType;
                jm_txt_assetsname.Text = AssMC;
                jm_cbox_laiyuan.SelectedValue = AssLY;
                jm_dtp_gourudate.Text = AssDate;
                jm_cbox_syzt.SelectedValue = AssSYZT;
                jm_otxt_shuliang.Text = AssSL;
                jm_otxt_assetsmoney.Text = AssMoney;
                // An empty path keeps the default image set in the designer.
                if (AssPhotos != "")
                {
                    jm_pbox_Photos.Image = Image.FromFile(AssPhotos);
                }
            }
        }
        private void jm_otxt_shuliang_TextChanged(object sender, EventArgs e)
        {
            // Clearing the quantity box immediately puts "0" back, so fanhui's Convert.ToDecimal
            // always gets text. A zero quantity is then caught there with a prompt.
            if (jm_otxt_shuliang.Text == "")
            {
                jm_otxt_shuliang.Text = "0";
            }
        }

        #endregion
        #region 照片/返回函数
        /// <summary>
        /// 上传资产图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void jm_btn_UploadPhotos_Click(object sender, EventArgs e)
        {
            ofd.Filter = "JPG(*.jpg)|*.jpg|bmp(*.bmp)|*.bmp|GIF(*.gif)|*.gif|PNG(*.png)|*.png";
            ofd.Title = "选择文件";
            // Cancelling the dialog leaves both the shown image and AssPhotos unchanged.
            if (ofd.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            else
            {
                // The replaced image is disposed, so its file is not kept open.
                if (jm_pbox_Photos.Image != null) jm_pbox_Photos.Image.Dispose();
                jm_pbox_Photos.Image = Image.FromFile(ofd.FileName);
                // Only the file path is kept and later returned, not the image data.
                AssPhotos = ofd.FileName.ToString();
            }
        }
        private void fanhui()
        {
            // Checks run top to bottom and stop at the first failure with a warning. Most failures
            // focus the offending control, but the date check does not. For example, quantity "0"
            // passes every earlier check and then stops here.
            if (jm_cbox_assetstype.Text.Trim() == "")
            {
                MessageBox.Show("资产类别不能为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                jm_cbox_assetstype.Focus();
            }
            else if (jm_txt_assetsname.Text.Trim() == "")
            {
                MessageBox.Show("资产名称不能为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                jm_txt_assetsname.Focus();
            }
            else if (jm_cbox_laiyuan.Text.Trim() == "")
            {
                MessageBox.Show("来源不能为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                jm_cbox_laiyuan.Focus();
            }
            else if (jm_dtp_gourudate.Text == "")
            {
                MessageBox.Show("购入日期不能为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (jm_cbox_syzt.Text.Trim() == "")
            {
                MessageBox.Show("使用状态不能为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                jm_cbox_syzt.Focus();
            }
            else if (Convert.ToDecimal(jm_otxt_shuliang.Text) == 0)
            {
                MessageBox.Show("请录入数量！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                jm_otxt_shuliang.Focus();
            }
            else if (jm_otxt_assetsmoney.Text == "" || Convert.ToDecimal(jm_otxt_assetsmoney.Text) == 0)
            {
                MessageBox.Show("请录入金额！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                jm_otxt_assetsmoney.Focus();
            }
            else
            {
                // Without a subscriber a valid form stays open and nothing is returned. The combo
                // values sent are SelectedValue IDs (mxID), not display text.
                if (MenueClike != null)
                {
                    this.Close();
                    MenueClike(jm_txt_ID.Text, jm_cbox_assetstype.SelectedValue.ToString(), jm_txt_assetsname.Text, jm_cbox_laiyuan.SelectedValue.ToString(), jm_dtp_gourudate.Text, jm_cbox_syzt.SelectedValue.ToString(), jm_otxt_shuliang.Text, jm_otxt_assetsmoney.Text, AssPhotos, true);
                }
            }
        }
        /// <summary>
        /// 保存资产
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void jm_btn_Save_Click(object sender, EventArgs e)
        {
            fanhui();
        }
        private void jm_btn_Cancel_Click(object sender, EventArgs e)
        {
            // Yes runs the same checks as Save and returns the record only if every check passes;
            // a failed check leaves the form open for correction.
            if (DialogResult.Yes == MessageBox.Show("是否生成资产记录！", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                fanhui();
            }
            else
            {
                // The cancel notification carries empty strings and false. The second Close also
                // handles the case where no subscriber is attached.
                if (MenueClike != null)
                {
                    this.Close();
                    MenueClike("", "", "", "", "", "", "", "", "", false);
                }
                this.Close();
            }
        }
        #endregion
        #region 数据添加鹅恩健
        private void COMBOXADD_ClikeBootomButton(string _text, WizardClickEventArgs e, object sender)
        {
            // A blank entry cancels the add, so the control does not treat it as accepted.
            if (string.IsNullOrEmpty(_text.Trim()))
            {
                e.Cancel = true;
                return;
            }
            string _zdm = "";
            // Maps the control to the same dictionary name its loader uses. Any other control name
            // leaves _zdm empty.
            switch ((sender as JMComboBoxAdd).Name)
            {
                case "jm_cbox_assetstype":
                    _zdm = "资产类别";
                    break;
                case "jm_cbox_syzt":
                    _zdm = "使用状态";
                    break;
                case "jm_cbox_laiyuan":
                    _zdm = "资产来源";
                    break;
            }
            dal.DataZDMX zdmx = new dal.DataZDMX();
            // A new entry ID is generated before the duplicate check. If ynchongfu reports a
            // duplicate, the add is cancelled and nothing is inserted.
            string _moxingID = zdmx.autoid();
            // Looks up the dictionary's zdID by its name, and this ID is the key used for the
            // duplicate check and the insert.
            string zddm = new dal.DataZD().selectzd("zdID", "where zdname='" + _zdm + "'");
            if (zdmx.ynchongfu(_moxingID, zddm, _text))
            {
                e.Cancel = true;
                return;
            }
            else
            {
                // After inserting, only the list belonging to the clicked control is reloaded, so
                // the new entry appears in it. The addition is then logged.
                zdmx.insertsjzd(_moxingID, zddm, _text);
                switch ((sender as JMComboBoxAdd).Name)
                {
                    case "jm_cbox_assetstype":
                        AssetsType();
                        break;
                    case "jm_cbox_syzt":
                        AssetsZhuangTai();
                        break;
                    case "jm_cbox_laiyuan":
                        AssetsLaiYuan();
                        break;
                }
                RiZhiGuanLi.RiZhi("数据字典新增");
            }
        }
        #endregion
        private void jmjisuanqi_BeforCalcClick(object sender, WizardClickEventArgs e)
        {
            // When GetGuoQi returns true for the calculator feature, Frm_viptishi is shown modally
            // and the calculator click is cancelled. Otherwise the calculator opens as usual.
            if (CheckQX.GetGuoQi("金额与数字的计算器"))
            {
                Frm_viptishi pvi = new Frm_viptishi();
                pvi.ShowDialog();
                e.Cancel = true;
                return;
            }
        }
        #endregion
    }
}
