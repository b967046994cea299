using System.Data;
using System.Windows.Forms;
using gy;
using dal;
using JMControls;

namespace lc
{
    public partial class Frmincome : FormFather
    {
        public Frmincome()
        {
            InitializeComponent();
        }
        //保存是否存在账户下拉框数据
        DataTable dtbcunzai;
        /// <summary>
        /// Field initializers run before the constructor body, so these objects already exist when
        /// InitializeComponent is called, one set per form instance.
        /// </summary>
        income ince = new income();
        account acc= new account();
        User use = new User();
        shouzhitype zctype = new shouzhitype();
        //记账流水
        DataZDMX zdzb = new DataZDMX();
        //预算对象
        budget bud = new budget();
        //业务往来对象
        licaitaskDAL lctask = new licaitaskDAL();

        assets ass = new assets();
        public delegate void ClikeEventHandel();
        ClikeEventHandel j;

        private JMTextBox jm_dtp_date;
        private JMButton jm_btn_Cancel;
        private JMButton jm_btn_OK;
        private JMTextBox jm_txt_beizhu;
        private Label label9;
        private JMButton jm_btn_TQtask;
        private JMButton jm_btn_TQlinkman;
        private JMButton jm_btn_TQWLDW;
        private JMTextBox jm_txt_linkman;
        private JMTextBox jm_txt_task;
        private JMTextBox jm_txt_WLDW;
        private Label label15;
        private Label label13;
        private Label label14;
        private Label label12;
        private JMComboBox jm_cbox_handler;
        private Label label8;
        private Label label6;
        private Label label11;
        private Label label10;
        private Label label5;
        private Label label4;
        private Label label3;
        private JMComboBox jm_cbox_account;
        private Label label2;
        private JMTextBox jm_txt_ID;
        private JMRadioButton jm_rbtn_shouru;
        private JMRadioButton jm_rbtn_zhichu;
        private JMTreeComboBox jm_cbox_type;
        private JMTreeComboBox jm_cbox_LCXM;
        private JMCheckBox jm_ckbox_daizhi;
        private JMCheckBox jm_ckbox_daishou;
        private JMCheckBox jm_ckbox_LianXu;
        private GroupBox groupBox1;
        private JMTextNumCalc jm_otxt_money;
        private JMComboBoxAdd jm_cbox_jsfs;
        private JMTextNumCalc jm_otxt_yue;
        private GroupBox groupBox2;
        private JMCheckBox jm_ck_XiangXi;
        private Label label1;
        private OpenFileDialog ofd;
        private JMComboBox jm_cbox_FuJian;
        private PictureBox jm_pb_QingChu;
        private PictureBox jm_pb_LiuLan;

        /// <summary>
        /// components stays null when the designer added none, so the check prevents a null
        /// dereference; base.Dispose runs in every case so the form's own resources are still
        /// released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
