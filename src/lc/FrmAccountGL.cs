/*
 * Asks for the account management password before a controlled account is used, or sets the
 * password when none exists yet. Load reads zhglmm, passes the value through jia.jiemi into MiMa,
 * and an empty MiMa switches the dialog to set-up mode with a confirmation box. OK returns
 * DialogResult.Yes only after a match or after saving a new password.
 */
using gy;
using JMControls;
using System;
using System.Windows.Forms;
using Mono.Data.Sqlite;

namespace lc
{
    /// <summary>
    /// 账户管理密码：受控账户（account.kongzhi 不为 0）使用前验证管理密码，验证通过返回 DialogResult.Yes。
    /// 密码加密后存于 zhglmm 表（一行）；首次使用时先设置密码。
    /// </summary>
    public class FrmAccountGL : FormFather
    {
        #region ---定义变量---
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private JMTextBox jm_txt_mima;
        private JMTextBox jm_txt_queren;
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
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.jm_txt_mima = new JMControls.JMTextBox();
            this.jm_txt_queren = new JMControls.JMTextBox();
            this.jm_btn_OK = new JMControls.JMButton();
            this.jm_btn_Cancel = new JMControls.JMButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.jm_txt_mima);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.jm_txt_queren);
            this.panel1.Controls.Add(this.jm_btn_OK);
            this.panel1.Controls.Add(this.jm_btn_Cancel);
            this.panel1.Size = new System.Drawing.Size(336, 167);
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.Gray;
            this.label1.Location = new System.Drawing.Point(24, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(290, 30);
            this.label1.TabIndex = 0;
            this.label1.Text = "该账户已受控，请输入账户管理密码。";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(24, 59);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "管理密码";
            // 
            // jm_txt_mima
            // 
            this.jm_txt_mima.Location = new System.Drawing.Point(96, 55);
            this.jm_txt_mima.MaxLength = 20;
            this.jm_txt_mima.Name = "jm_txt_mima";
            this.jm_txt_mima.PasswordChar = '*';
            this.jm_txt_mima.Size = new System.Drawing.Size(200, 21);
            this.jm_txt_mima.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(24, 92);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "确认密码";
            // 
            // jm_txt_queren
            // 
            this.jm_txt_queren.Location = new System.Drawing.Point(96, 88);
            this.jm_txt_queren.MaxLength = 20;
            this.jm_txt_queren.Name = "jm_txt_queren";
            this.jm_txt_queren.PasswordChar = '*';
            this.jm_txt_queren.Size = new System.Drawing.Size(200, 21);
            this.jm_txt_queren.TabIndex = 6;
            // 
            // jm_btn_OK
            // 
            this.jm_btn_OK.Location = new System.Drawing.Point(145, 127);
            this.jm_btn_OK.Name = "jm_btn_OK";
            this.jm_btn_OK.Size = new System.Drawing.Size(70, 26);
            this.jm_btn_OK.TabIndex = 7;
            this.jm_btn_OK.Text = "确定";
            this.jm_btn_OK.UseVisualStyleBackColor = true;
            this.jm_btn_OK.Click += new System.EventHandler(this.jm_btn_OK_Click);
            // 
            // jm_btn_Cancel
            // 
            this.jm_btn_Cancel.Location = new System.Drawing.Point(226, 127);
            this.jm_btn_Cancel.Name = "jm_btn_Cancel";
            this.jm_btn_Cancel.Size = new System.Drawing.Size(70, 26);
            this.jm_btn_Cancel.TabIndex = 8;
            this.jm_btn_Cancel.Text = "取消";
            this.jm_btn_Cancel.UseVisualStyleBackColor = true;
            this.jm_btn_Cancel.Click += new System.EventHandler(this.jm_btn_Cancel_Click);
            // 
            // FrmAccountGL
            // 
            this.AcceptButton = this.jm_btn_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 227);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAccountGL";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "账户管理密码";
            this.ZIsdrawIcon = true;
            this.ZIsdrawText = true;
            this.Load += new System.EventHandler(this.FrmAccountGL_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Filled only in FrmAccountGL_Load, so jm_btn_OK_Click relies on Load having run; the
        /// empty string marks set-up mode.
        /// </summary>
        private string MiMa = "";       //已设置的密码（解密后），空为尚未设置
        private Encryptor jia = new Encryptor();

        #region ---窗口载入---
        /// <summary>
        /// 窗口初始化
        /// </summary>
        /// <param name="_YZ">true 验证账户管理密码（未设置时先设置）</param>
        public FrmAccountGL(bool _YZ)
        {
            InitializeComponent();
            _isSaveData = true;
        }

        /// <summary>
        /// 读取密码：未设置时设置密码（输入两次），已设置时验证密码
        /// </summary>
        private void FrmAccountGL_Load(object sender, EventArgs e)
        {
            // The query has no where clause, so it reads whichever single row zhglmm holds; an
            // empty result skips jiemi and means no password yet.
            string mm = dal.DbHelper.Scalar("select mima from zhglmm");
            MiMa = (mm == "") ? "" : jia.jiemi(mm);
            if (MiMa == "")
            {
                //首次使用，设置密码
                label1.Text = "首次使用账户管理，请先设置账户管理密码。";
                label3.Text = "新 密 码";
            }
            else
            {
                // Verify mode uses only the first box, so the confirmation label and box are
                // hidden.
                label4.Visible = false;
                jm_txt_queren.Visible = false;
            }
        }
        #endregion

        #region ---确定、取消---
        private void jm_btn_OK_Click(object sender, EventArgs e)
        {
            if (MiMa != "")
            {
                // The match is exact, including case and spaces; on a mismatch the box is cleared
                // and the dialog stays open for another try.
                if (jm_txt_mima.Text != MiMa)
                {
                    MessageBox.Show("密码错误！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    jm_txt_mima.Text = "";
                    jm_txt_mima.Focus();
                    return;
                }
                this.DialogResult = DialogResult.Yes;
                this.Close();
                return;
            }
            // Set-up mode from here: the new password must be non-empty and equal the confirmation
            // box before anything is stored.
            if (jm_txt_mima.Text == "")
            {
                MessageBox.Show("密码不能为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                jm_txt_mima.Focus();
                return;
            }
            if (jm_txt_mima.Text != jm_txt_queren.Text)
            {
                MessageBox.Show("两次输入的密码不一致！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                jm_txt_queren.Focus();
                return;
            }
            //zhglmm 只有一行：有则修改，无则增加
            string mima = jia.jiami(jm_txt_mima.Text);
            // A zero return from the update means zhglmm has no row yet, so one is inserted; this
            // keeps the table at one row.
            if (dal.DbHelper.Execute("update zhglmm set mima=@mima", new SqliteParameter("@mima", mima)) == 0)
            {
                dal.DbHelper.Execute("insert into zhglmm(mima) values(@mima)", new SqliteParameter("@mima", mima));
            }
            gy.RiZhiGuanLi.RiZhi("设置账户管理密码");
            // Setting the password also counts as passing, so the caller proceeds without a second
            // prompt.
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        private void jm_btn_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion
    }
}
