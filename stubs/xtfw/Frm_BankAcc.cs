// Stand-in for the bank card form of the suite's xtfw.dll module (not available), which lc's
// FrmCashAdd opens by reflection (gy.RefFS, no arguments) when an account is edited: shows the
// bankaccount row of the chosen account and saves it (a new row when the account has none).
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Mono.Data.Sqlite;

namespace xtfw
{
    public class Frm_BankAcc : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private ComboBox cbox_account;
        private TextBox txt_bianhao;
        private TextBox txt_name;
        private TextBox txt_pwd;
        private TextBox txt_fkjg;
        private TextBox txt_fwdh;
        private ComboBox cbox_cyr;
        private TextBox txt_fkrq;
        private TextBox txt_zzrq;
        private TextBox txt_zt;
        private Button btn_OK;
        private Button btn_Cancel;

        //已有的银行卡资料编号；"" 为新卡
        private string bankaccountID = "";

        public Frm_BankAcc()
        {
            InitializeComponent();
            //持有人不含“更多…”（9999）
            cbox_cyr.DataSource = dal.DbHelper.Query("select bianhao,zsname from Users where bianhao<>'9999' order by bianhao");
            cbox_cyr.ValueMember = "bianhao";
            cbox_cyr.DisplayMember = "zsname";
            cbox_account.DataSource = dal.DbHelper.Query("select accountID,accountname from account order by accountID");
            cbox_account.ValueMember = "accountID";
            cbox_account.DisplayMember = "accountname";
            BankFill();
        }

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
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.cbox_account = new ComboBox();
            this.txt_bianhao = new TextBox();
            this.txt_name = new TextBox();
            this.txt_pwd = new TextBox();
            this.txt_fkjg = new TextBox();
            this.txt_fwdh = new TextBox();
            this.cbox_cyr = new ComboBox();
            this.txt_fkrq = new TextBox();
            this.txt_zzrq = new TextBox();
            this.txt_zt = new TextBox();
            this.btn_OK = new Button();
            this.btn_Cancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Text = "账户";
            // 
            // cbox_account
            // 
            this.cbox_account.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbox_account.Location = new Point(84, 12);
            this.cbox_account.Name = "cbox_account";
            this.cbox_account.Size = new Size(200, 21);
            this.cbox_account.TabIndex = 0;
            this.cbox_account.SelectedIndexChanged += new EventHandler(this.cbox_account_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 44);
            this.label2.Name = "label2";
            this.label2.Text = "编号";
            // 
            // txt_bianhao
            // 
            this.txt_bianhao.Location = new Point(84, 40);
            this.txt_bianhao.Name = "txt_bianhao";
            this.txt_bianhao.Size = new Size(200, 21);
            this.txt_bianhao.ReadOnly = true;
            this.txt_bianhao.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 72);
            this.label3.Name = "label3";
            this.label3.Text = "卡户名称";
            // 
            // txt_name
            // 
            this.txt_name.Location = new Point(84, 68);
            this.txt_name.Name = "txt_name";
            this.txt_name.Size = new Size(200, 21);
            this.txt_name.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(12, 100);
            this.label4.Name = "label4";
            this.label4.Text = "卡户密码";
            // 
            // txt_pwd
            // 
            this.txt_pwd.PasswordChar = '*';
            this.txt_pwd.Location = new Point(84, 96);
            this.txt_pwd.Name = "txt_pwd";
            this.txt_pwd.Size = new Size(200, 21);
            this.txt_pwd.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(12, 128);
            this.label5.Name = "label5";
            this.label5.Text = "发卡机构";
            // 
            // txt_fkjg
            // 
            this.txt_fkjg.Location = new Point(84, 124);
            this.txt_fkjg.Name = "txt_fkjg";
            this.txt_fkjg.Size = new Size(200, 21);
            this.txt_fkjg.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(12, 156);
            this.label6.Name = "label6";
            this.label6.Text = "服务电话";
            // 
            // txt_fwdh
            // 
            this.txt_fwdh.Location = new Point(84, 152);
            this.txt_fwdh.Name = "txt_fwdh";
            this.txt_fwdh.Size = new Size(200, 21);
            this.txt_fwdh.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(12, 184);
            this.label7.Name = "label7";
            this.label7.Text = "持有人";
            // 
            // cbox_cyr
            // 
            this.cbox_cyr.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbox_cyr.Location = new Point(84, 180);
            this.cbox_cyr.Name = "cbox_cyr";
            this.cbox_cyr.Size = new Size(200, 21);
            this.cbox_cyr.TabIndex = 6;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(12, 212);
            this.label8.Name = "label8";
            this.label8.Text = "发卡日期";
            // 
            // txt_fkrq
            // 
            this.txt_fkrq.Location = new Point(84, 208);
            this.txt_fkrq.Name = "txt_fkrq";
            this.txt_fkrq.Size = new Size(200, 21);
            this.txt_fkrq.TabIndex = 7;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(12, 240);
            this.label9.Name = "label9";
            this.label9.Text = "终止日期";
            // 
            // txt_zzrq
            // 
            this.txt_zzrq.Location = new Point(84, 236);
            this.txt_zzrq.Name = "txt_zzrq";
            this.txt_zzrq.Size = new Size(200, 21);
            this.txt_zzrq.TabIndex = 8;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(12, 268);
            this.label10.Name = "label10";
            this.label10.Text = "状态";
            // 
            // txt_zt
            // 
            this.txt_zt.Location = new Point(84, 264);
            this.txt_zt.Name = "txt_zt";
            this.txt_zt.Size = new Size(200, 21);
            this.txt_zt.TabIndex = 9;
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new Point(128, 298);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new Size(75, 25);
            this.btn_OK.TabIndex = 10;
            this.btn_OK.Text = "保存";
            this.btn_OK.Click += new EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = DialogResult.Cancel;
            this.btn_Cancel.Location = new Point(209, 298);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new Size(75, 25);
            this.btn_Cancel.TabIndex = 11;
            this.btn_Cancel.Text = "取消";
            // 
            // Frm_BankAcc
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new Size(296, 335);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.cbox_account);
            this.Controls.Add(this.txt_bianhao);
            this.Controls.Add(this.txt_name);
            this.Controls.Add(this.txt_pwd);
            this.Controls.Add(this.txt_fkjg);
            this.Controls.Add(this.txt_fwdh);
            this.Controls.Add(this.cbox_cyr);
            this.Controls.Add(this.txt_fkrq);
            this.Controls.Add(this.txt_zzrq);
            this.Controls.Add(this.txt_zt);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_BankAcc";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "银行卡资料";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        //显示所选账户的银行卡资料；没有时清空，保存时新增
        private void BankFill()
        {
            bankaccountID = "";
            txt_bianhao.Text = "";
            txt_name.Text = "";
            txt_pwd.Text = "";
            txt_fkjg.Text = "";
            txt_fwdh.Text = "";
            txt_fkrq.Text = DateTime.Today.ToString("yyyy-MM-dd");
            txt_zzrq.Text = DateTime.Today.ToString("yyyy-MM-dd");
            txt_zt.Text = "";
            if (cbox_account.SelectedValue == null)
            {
                return;
            }
            DataTable dt = dal.DbHelper.Query("select * from bankaccount where accountID=@accountID",
                new SqliteParameter("@accountID", cbox_account.SelectedValue.ToString()));
            if (dt.Rows.Count == 0)
            {
                return;
            }
            DataRow dr = dt.Rows[0];
            bankaccountID = dr["bankaccountID"].ToString();
            txt_bianhao.Text = bankaccountID;
            txt_name.Text = dr["bankaccountName"].ToString();
            txt_pwd.Text = new gy.Encryptor().jiemi(dr["bankaccountPwd"].ToString());
            txt_fkjg.Text = dr["fkjg"].ToString();
            txt_fwdh.Text = dr["fwdh"].ToString();
            cbox_cyr.SelectedValue = dr["cyr"].ToString();
            txt_fkrq.Text = dr["fkrq"].ToString();
            txt_zzrq.Text = dr["zzrq"].ToString();
            txt_zt.Text = dr["zt"].ToString();
        }

        private void cbox_account_SelectedIndexChanged(object sender, EventArgs e)
        {
            BankFill();
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            if (cbox_account.SelectedValue == null)
            {
                MessageBox.Show("请选择账户！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (txt_name.Text.Trim() == "")
            {
                MessageBox.Show("请输入卡户名称！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string cyr = cbox_cyr.SelectedValue == null ? "" : cbox_cyr.SelectedValue.ToString();
            SqliteParameter[] ps = new SqliteParameter[] {
                new SqliteParameter("@bankaccountID", bankaccountID == "" ? new dal.bankaccount().autoid() : bankaccountID),
                new SqliteParameter("@accountID", cbox_account.SelectedValue.ToString()),
                new SqliteParameter("@bankaccountName", txt_name.Text.Trim()),
                new SqliteParameter("@bankaccountPwd", new gy.Encryptor().jiami(txt_pwd.Text)),
                new SqliteParameter("@fkjg", txt_fkjg.Text.Trim()),
                new SqliteParameter("@fwdh", txt_fwdh.Text.Trim()),
                new SqliteParameter("@cyr", cyr),
                new SqliteParameter("@fkrq", txt_fkrq.Text.Trim()),
                new SqliteParameter("@zzrq", txt_zzrq.Text.Trim()),
                new SqliteParameter("@zt", txt_zt.Text.Trim()) };
            if (bankaccountID == "")
            {
                //新卡：开户人同持有人，其余资料留空，不提醒
                dal.DbHelper.Execute("insert into bankaccount(bankaccountID,accountID,bankaccountName,bankaccountPwd,fkjg,jgdz,fwdh,khr,cyr,fkrq,zzrq,khjb,khzdms,zt,sftqtx,sfdrtx) " +
                    "values(@bankaccountID,@accountID,@bankaccountName,@bankaccountPwd,@fkjg,'',@fwdh,@cyr,@cyr,@fkrq,@zzrq,'','',@zt,'0','0')", ps);
            }
            else
            {
                dal.DbHelper.Execute("update bankaccount set bankaccountName=@bankaccountName,bankaccountPwd=@bankaccountPwd,fkjg=@fkjg,fwdh=@fwdh,cyr=@cyr," +
                    "fkrq=@fkrq,zzrq=@zzrq,zt=@zt where bankaccountID=@bankaccountID and accountID=@accountID", ps);
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
