// Stand-in for the family members form of the suite's xtfw.dll module (not available), which lc
// opens by reflection (gy.RefFS) from the 经办人/持有人/所有者 lists: lists the members and adds
// one (a Users row).
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Mono.Data.Sqlite;

namespace xtfw
{
    public class Frm_jiatingchengyuan : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label label2;
        private Label label3;
        private ListBox lbox_chengyuan;
        private TextBox txt_bianhao;
        private TextBox txt_zsname;
        private Button btn_OK;
        private Button btn_Cancel;

        public Frm_jiatingchengyuan()
        {
            InitializeComponent();
            ChengYuanFill();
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
            this.lbox_chengyuan = new ListBox();
            this.txt_bianhao = new TextBox();
            this.txt_zsname = new TextBox();
            this.btn_OK = new Button();
            this.btn_Cancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Text = "家庭成员";
            // 
            // lbox_chengyuan
            // 
            this.lbox_chengyuan.Location = new Point(12, 32);
            this.lbox_chengyuan.Name = "lbox_chengyuan";
            this.lbox_chengyuan.Size = new Size(270, 136);
            this.lbox_chengyuan.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 185);
            this.label2.Name = "label2";
            this.label2.Text = "编号";
            // 
            // txt_bianhao
            // 
            this.txt_bianhao.Location = new Point(72, 181);
            this.txt_bianhao.Name = "txt_bianhao";
            this.txt_bianhao.ReadOnly = true;
            this.txt_bianhao.Size = new Size(210, 21);
            this.txt_bianhao.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 215);
            this.label3.Name = "label3";
            this.label3.Text = "姓名";
            // 
            // txt_zsname
            // 
            this.txt_zsname.Location = new Point(72, 211);
            this.txt_zsname.MaxLength = 20;
            this.txt_zsname.Name = "txt_zsname";
            this.txt_zsname.Size = new Size(210, 21);
            this.txt_zsname.TabIndex = 0;
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new Point(126, 248);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new Size(75, 25);
            this.btn_OK.TabIndex = 1;
            this.btn_OK.Text = "保存";
            this.btn_OK.Click += new EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = DialogResult.Cancel;
            this.btn_Cancel.Location = new Point(207, 248);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new Size(75, 25);
            this.btn_Cancel.TabIndex = 2;
            this.btn_Cancel.Text = "取消";
            // 
            // Frm_jiatingchengyuan
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new Size(294, 285);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbox_chengyuan);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_bianhao);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_zsname);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_jiatingchengyuan";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "家庭成员";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        //列出成员（不含“更多…”的 9999），并给出新成员的编号
        private void ChengYuanFill()
        {
            DataTable dt = dal.DbHelper.Query("select bianhao,zsname from Users where bianhao<>'9999' order by bianhao");
            lbox_chengyuan.Items.Clear();
            foreach (DataRow dr in dt.Rows)
            {
                lbox_chengyuan.Items.Add(dr["zsname"].ToString());
            }
            string max = dal.DbHelper.Scalar("select max(cast(bianhao as integer)) from Users where bianhao<>'9999'");
            txt_bianhao.Text = (max == "" ? 1 : int.Parse(max, CultureInfo.InvariantCulture) + 1).ToString("0000", CultureInfo.InvariantCulture);
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            string name = txt_zsname.Text.Trim();
            if (name == "")
            {
                MessageBox.Show("请输入姓名！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (dal.DbHelper.Scalar("select count(*) from Users where zsname=@zsname", new SqliteParameter("@zsname", name)) != "0")
            {
                MessageBox.Show("该成员已存在！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            dal.DbHelper.Execute("insert into Users(bianhao,zsname) values(@bianhao,@zsname)",
                new SqliteParameter("@bianhao", txt_bianhao.Text), new SqliteParameter("@zsname", name));
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
