/*
 * Lets the user choose how one account is controlled, stored in account.kongzhi as "0", "1" or
 * "2". Load reads the current value and checks the matching radio button. OK writes a different
 * choice only after FrmAccountGL returns Yes. On every exit, FormClosed raises MenueClike with
 * KongZhi, which changes only when a write has happened, so the subscriber learns the stored
 * state.
 */
using gy;
using JMControls;
using System;
using System.Windows.Forms;
using Mono.Data.Sqlite;

namespace lc
{
    /// <summary>
    /// 账户安全控制：设置账户的控制方式（account.kongzhi：0 不控制，1 普通控制，2 高级控制），
    /// 改变控制方式须验证账户管理密码；结果经 MenueClike("true"/"false", 账户编号, kongzhi) 回传给账户管理设置。
    /// </summary>
    public class FrmAccountHidecs : FormFather
    {
        #region ---定义变量---
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private JMRadioButton jm_rbtn_BuKongZhi;
        private JMRadioButton jm_rbtn_PuTong;
        private JMRadioButton jm_rbtn_GaoJi;
        private JMButton jm_btn_OK;
        private JMButton jm_btn_Cancel;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.jm_rbtn_BuKongZhi = new JMControls.JMRadioButton();
            this.jm_rbtn_PuTong = new JMControls.JMRadioButton();
            this.jm_rbtn_GaoJi = new JMControls.JMRadioButton();
            this.jm_btn_OK = new JMControls.JMButton();
            this.jm_btn_Cancel = new JMControls.JMButton();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.jm_btn_OK);
            this.panel1.Controls.Add(this.jm_btn_Cancel);
            this.panel1.Size = new System.Drawing.Size(396, 220);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "账户名称：";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.jm_rbtn_BuKongZhi);
            this.groupBox1.Controls.Add(this.jm_rbtn_PuTong);
            this.groupBox1.Controls.Add(this.jm_rbtn_GaoJi);
            this.groupBox1.Location = new System.Drawing.Point(24, 40);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(350, 126);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "控制方式";
            // 
            // jm_rbtn_BuKongZhi
            // 
            this.jm_rbtn_BuKongZhi.AutoSize = true;
            this.jm_rbtn_BuKongZhi.Location = new System.Drawing.Point(18, 26);
            this.jm_rbtn_BuKongZhi.Name = "jm_rbtn_BuKongZhi";
            this.jm_rbtn_BuKongZhi.Size = new System.Drawing.Size(155, 16);
            this.jm_rbtn_BuKongZhi.TabIndex = 0;
            this.jm_rbtn_BuKongZhi.Text = "不控制：显示账户及余额";
            this.jm_rbtn_BuKongZhi.UseVisualStyleBackColor = true;
            // 
            // jm_rbtn_PuTong
            // 
            this.jm_rbtn_PuTong.AutoSize = true;
            this.jm_rbtn_PuTong.Location = new System.Drawing.Point(18, 58);
            this.jm_rbtn_PuTong.Name = "jm_rbtn_PuTong";
            this.jm_rbtn_PuTong.Size = new System.Drawing.Size(287, 16);
            this.jm_rbtn_PuTong.TabIndex = 1;
            this.jm_rbtn_PuTong.Text = "普通控制：隐藏余额，使用账户须输入管理密码";
            this.jm_rbtn_PuTong.UseVisualStyleBackColor = true;
            // 
            // jm_rbtn_GaoJi
            // 
            this.jm_rbtn_GaoJi.AutoSize = true;
            this.jm_rbtn_GaoJi.Location = new System.Drawing.Point(18, 90);
            this.jm_rbtn_GaoJi.Name = "jm_rbtn_GaoJi";
            this.jm_rbtn_GaoJi.Size = new System.Drawing.Size(299, 16);
            this.jm_rbtn_GaoJi.TabIndex = 2;
            this.jm_rbtn_GaoJi.Text = "高级控制：同时隐藏账户的记录，使用须输入管理密码";
            this.jm_rbtn_GaoJi.UseVisualStyleBackColor = true;
            // 
            // jm_btn_OK
            // 
            this.jm_btn_OK.Location = new System.Drawing.Point(223, 180);
            this.jm_btn_OK.Name = "jm_btn_OK";
            this.jm_btn_OK.Size = new System.Drawing.Size(70, 26);
            this.jm_btn_OK.TabIndex = 2;
            this.jm_btn_OK.Text = "确定";
            this.jm_btn_OK.UseVisualStyleBackColor = true;
            this.jm_btn_OK.Click += new System.EventHandler(this.jm_btn_OK_Click);
            // 
            // jm_btn_Cancel
            // 
            this.jm_btn_Cancel.Location = new System.Drawing.Point(304, 180);
            this.jm_btn_Cancel.Name = "jm_btn_Cancel";
            this.jm_btn_Cancel.Size = new System.Drawing.Size(70, 26);
            this.jm_btn_Cancel.TabIndex = 3;
            this.jm_btn_Cancel.Text = "取消";
            this.jm_btn_Cancel.UseVisualStyleBackColor = true;
            this.jm_btn_Cancel.Click += new System.EventHandler(this.jm_btn_Cancel_Click);
            // 
            // FrmAccountHidecs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 280);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAccountHidecs";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "账户安全控制";
            this.ZIsdrawIcon = true;
            this.ZIsdrawText = true;
            this.Load += new System.EventHandler(this.FrmAccountHidecs_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmAccountHidecs_FormClosed);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// 菜单点击事件：_ShouKong 账户是否受控（"true"/"false"），_AccountID 账户编号，_KongZhi kongzhi 值
        /// </summary>
        public delegate void ClikeEventHandel(string _ShouKong, string _AccountID, string _KongZhi);
        /// <summary>
        /// 菜单点击事件
        /// </summary>
        public event ClikeEventHandel MenueClike;

        private string AccountID = "";   //账户编号
        /// <summary>
        /// Holds the value last read from or written to the database, never an unsaved radio
        /// choice; FormClosed reports it.
        /// </summary>
        private string KongZhi = "0";    //账户当前的控制方式

        #region ---窗口载入---
        /// <summary>
        /// 窗口初始化
        /// </summary>
        /// <param name="_ID">账户编号</param>
        /// <param name="_Name">账户名称</param>
        public FrmAccountHidecs(string _ID, string _Name)
        {
            InitializeComponent();
            _isSaveData = true;
            AccountID = _ID;
            label1.Text = "账户名称：" + _Name;
        }

        private void FrmAccountHidecs_Load(object sender, EventArgs e)
        {
            KongZhi = dal.DbHelper.Scalar("select kongzhi from account where accountID=@id", new SqliteParameter("@id", AccountID));
            // An empty query result, such as for an unknown accountID, is treated as "0", so 不控制
            // is checked.
            if (KongZhi == "") KongZhi = "0";
            // A stored value outside 0 to 2 leaves all three buttons unchecked; OK then derives
            // "0", which differs and triggers the password prompt.
            jm_rbtn_BuKongZhi.Checked = KongZhi == "0";
            jm_rbtn_PuTong.Checked = KongZhi == "1";
            jm_rbtn_GaoJi.Checked = KongZhi == "2";
        }
        #endregion

        #region ---确定、取消---
        private void jm_btn_OK_Click(object sender, EventArgs e)
        {
            // GaoJi takes precedence over PuTong, and anything else maps to "0".
            string kz = jm_rbtn_GaoJi.Checked ? "2" : (jm_rbtn_PuTong.Checked ? "1" : "0");
            // Pressing OK with no change closes at once, with no prompt and no database write.
            if (kz != KongZhi)
            {
                //改变控制方式须验证账户管理密码（首次使用时设置）
                if (new FrmAccountGL(true).ShowDialog() != DialogResult.Yes)
                {
                    // A refused or cancelled password leaves the dialog open and KongZhi
                    // unchanged.
                    return;
                }
                dal.DbHelper.Execute("update account set kongzhi=@kz where accountID=@id", new SqliteParameter("@kz", kz), new SqliteParameter("@id", AccountID));
                gy.RiZhiGuanLi.RiZhi("修改账户控制方式");
                // Updating KongZhi after the write is what makes FormClosed report the new state;
                // for example, 0 to 2 sends ("true", id, "2").
                KongZhi = kz;
            }
            this.Close();
        }

        private void jm_btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 关闭时回传账户现在的控制状态，账户管理设置据此刷新勾选
        /// </summary>
        private void FrmAccountHidecs_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (MenueClike != null)
            {
                // "false" is sent only for "0"; both 1 and 2 count as controlled.
                MenueClike(KongZhi == "0" ? "false" : "true", AccountID, KongZhi);
            }
        }
        #endregion
    }
}
