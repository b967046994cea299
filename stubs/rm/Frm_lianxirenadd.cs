// Stand-in for the contact form of the suite's rm.dll module (not available), which lc's
// gy.FrmTQ opens by reflection from its 新增 button (提取联系人): adds a linkman row.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Mono.Data.Sqlite;

namespace rm
{
    public class Frm_lianxirenadd : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label label2;
        private Label label3;
        private TextBox txt_bianhao;
        private TextBox txt_linkmanName;
        private TextBox txt_ming;
        private Button btn_OK;
        private Button btn_Cancel;

        /// <summary>
        /// lc passes ("", false): a new contact. The stand-in only adds.
        /// </summary>
        public Frm_lianxirenadd(string _ID, bool _ChaKan)
        {
            InitializeComponent();
            string max = dal.DbHelper.Scalar("select max(cast(linkmanID as integer)) from linkman");
            txt_bianhao.Text = (max == "" ? 1 : int.Parse(max, CultureInfo.InvariantCulture) + 1).ToString("0000", CultureInfo.InvariantCulture);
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
            this.txt_bianhao = new TextBox();
            this.txt_linkmanName = new TextBox();
            this.txt_ming = new TextBox();
            this.btn_OK = new Button();
            this.btn_Cancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Text = "编号";
            // 
            // txt_bianhao
            // 
            this.txt_bianhao.Location = new Point(84, 12);
            this.txt_bianhao.Name = "txt_bianhao";
            this.txt_bianhao.ReadOnly = true;
            this.txt_bianhao.Size = new Size(200, 21);
            this.txt_bianhao.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 44);
            this.label2.Name = "label2";
            this.label2.Text = "姓";
            // 
            // txt_linkmanName
            // 
            this.txt_linkmanName.Location = new Point(84, 40);
            this.txt_linkmanName.MaxLength = 10;
            this.txt_linkmanName.Name = "txt_linkmanName";
            this.txt_linkmanName.Size = new Size(200, 21);
            this.txt_linkmanName.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 72);
            this.label3.Name = "label3";
            this.label3.Text = "名";
            // 
            // txt_ming
            // 
            this.txt_ming.Location = new Point(84, 68);
            this.txt_ming.MaxLength = 10;
            this.txt_ming.Name = "txt_ming";
            this.txt_ming.Size = new Size(200, 21);
            this.txt_ming.TabIndex = 1;
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new Point(128, 104);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new Size(75, 25);
            this.btn_OK.TabIndex = 2;
            this.btn_OK.Text = "保存";
            this.btn_OK.Click += new EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = DialogResult.Cancel;
            this.btn_Cancel.Location = new Point(209, 104);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new Size(75, 25);
            this.btn_Cancel.TabIndex = 3;
            this.btn_Cancel.Text = "取消";
            // 
            // Frm_lianxirenadd
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new Size(296, 141);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_bianhao);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_linkmanName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txt_ming);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_lianxirenadd";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "新增联系人";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            if (txt_linkmanName.Text.Trim() == "")
            {
                MessageBox.Show("请输入联系人的姓！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            dal.DbHelper.Execute("insert into linkman(linkmanID,linkmanName,ming,shanchu) values(@linkmanID,@linkmanName,@ming,'0')",
                new SqliteParameter("@linkmanID", txt_bianhao.Text),
                new SqliteParameter("@linkmanName", txt_linkmanName.Text.Trim()),
                new SqliteParameter("@ming", txt_ming.Text.Trim()));
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
