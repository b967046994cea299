// Stand-in for the task form of the suite's rc.dll module (not available), which lc's gy.FrmTQ
// opens by reflection from its 新增 button (提取日程/任务): adds a task row.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Mono.Data.Sqlite;

namespace rc
{
    public class FrmTaskAdd : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Label label2;
        private TextBox txt_bianhao;
        private TextBox txt_taskName;
        private Button btn_OK;
        private Button btn_Cancel;

        /// <summary>
        /// lc passes (gy.ClikeType.Add, ""): a new task. The stand-in only adds.
        /// </summary>
        public FrmTaskAdd(gy.ClikeType _type, string _ID)
        {
            InitializeComponent();
            string max = dal.DbHelper.Scalar("select max(cast(taskID as integer)) from task");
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
            this.txt_bianhao = new TextBox();
            this.txt_taskName = new TextBox();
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
            this.label2.Text = "主题";
            // 
            // txt_taskName
            // 
            this.txt_taskName.Location = new Point(84, 40);
            this.txt_taskName.MaxLength = 50;
            this.txt_taskName.Name = "txt_taskName";
            this.txt_taskName.Size = new Size(200, 21);
            this.txt_taskName.TabIndex = 0;
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new Point(128, 76);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new Size(75, 25);
            this.btn_OK.TabIndex = 1;
            this.btn_OK.Text = "保存";
            this.btn_OK.Click += new EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = DialogResult.Cancel;
            this.btn_Cancel.Location = new Point(209, 76);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new Size(75, 25);
            this.btn_Cancel.TabIndex = 2;
            this.btn_Cancel.Text = "取消";
            // 
            // FrmTaskAdd
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new Size(296, 113);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_bianhao);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txt_taskName);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTaskAdd";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "新增日程/任务";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            if (txt_taskName.Text.Trim() == "")
            {
                MessageBox.Show("请输入日程/任务主题！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            dal.DbHelper.Execute("insert into task(taskID,taskName,shanchu) values(@taskID,@taskName,'0')",
                new SqliteParameter("@taskID", txt_bianhao.Text),
                new SqliteParameter("@taskName", txt_taskName.Text.Trim()));
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
