/*
 * A popup derived from gy.FrmMenue: each button closes it and then reports the choice through
 * MenueClike, passing the start and stop dates for a query. Callers must subscribe to MenueClike
 * before showing it, because every button does nothing while the event has no subscriber.
 */
using System;
namespace lc
{
    /// <summary>
    /// 取款列表的右键菜单：增加、修改、删除、打印，以及按起止日期查询。失去焦点或选择后关闭，
    /// 选择经 MenueClike 回传（日期查询为 ClikeType.Date，_val1、_val2 为起止日期）。
    /// </summary>
    public class FrmQKContextMenuStrip : gy.FrmMenue
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton jm_tsbtn_Add;
        private System.Windows.Forms.ToolStripButton jm_tsbtn_Update;
        private System.Windows.Forms.ToolStripButton jm_tsbtn_Delete;
        /// <summary>
        /// toolStripButton11 and toolStripButton12 are 50×1 gray buttons with no click handlers,
        /// used as divider lines in the table layout.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolStripButton11;
        private System.Windows.Forms.ToolStripButton jm_tsbtn_Print;
        private System.Windows.Forms.ToolStripButton toolStripButton12;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker jm_dtp_start;
        private System.Windows.Forms.DateTimePicker jm_dtp_stop;
        private JMControls.JMButton jm_btn_Date;

        /// <summary>
        /// 菜单点击事件
        /// </summary>
        public delegate void ClikeEventHandel(gy.ClikeType _type, string _val1, string _val2, string _val3);
        /// <summary>
        /// 菜单点击事件
        /// </summary>
        public event ClikeEventHandel MenueClike;

        public FrmQKContextMenuStrip()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            // The default range runs from the first of the current month to today; on the 17th,
            // for example, it covers the 1st through the 17th.
            jm_dtp_start.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            jm_dtp_stop.Value = DateTime.Today;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and it is not null; the base form
            // is disposed in every case.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void jm_tsbtn_Add_Click(object sender, System.EventArgs e)
        {
            // With no subscriber the click is ignored and the popup stays open.
            if (MenueClike != null)
            {
                // The popup is closed first, so it is already gone when the handler runs and opens
                // its dialogs.
                this.Close();
                MenueClike(gy.ClikeType.Add, "", "", "");
            }
        }

        private void jm_tsbtn_Update_Click(object sender, System.EventArgs e)
        {
            if (MenueClike != null)
            {
                this.Close();
                MenueClike(gy.ClikeType.Update, "", "", "");
            }
        }

        private void jm_tsbtn_Delete_Click(object sender, System.EventArgs e)
        {
            if (MenueClike != null)
            {
                this.Close();
                MenueClike(gy.ClikeType.Delete, "", "", "");
            }
        }

        private void jm_tsbtn_Print_Click(object sender, System.EventArgs e)
        {
            if (MenueClike != null)
            {
                this.Close();
                MenueClike(gy.ClikeType.Print, "", "", "");
            }
        }

        private void jm_btn_Date_Click(object sender, System.EventArgs e)
        {
            if (MenueClike != null)
            {
                this.Close();
                // Only the date part is sent, as yyyy-MM-dd strings; the third value is always
                // empty.
                MenueClike(gy.ClikeType.Date, jm_dtp_start.Value.ToString("yyyy-MM-dd"), jm_dtp_stop.Value.ToString("yyyy-MM-dd"), "");
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.jm_tsbtn_Add = new System.Windows.Forms.ToolStripButton();
            this.jm_tsbtn_Update = new System.Windows.Forms.ToolStripButton();
            this.jm_tsbtn_Delete = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton11 = new System.Windows.Forms.ToolStripButton();
            this.jm_tsbtn_Print = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton12 = new System.Windows.Forms.ToolStripButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.jm_dtp_start = new System.Windows.Forms.DateTimePicker();
            this.jm_dtp_stop = new System.Windows.Forms.DateTimePicker();
            this.jm_btn_Date = new JMControls.JMButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.jm_tsbtn_Add,
            this.jm_tsbtn_Update,
            this.jm_tsbtn_Delete,
            this.toolStripButton11,
            this.jm_tsbtn_Print,
            this.toolStripButton12});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.toolStrip1.Location = new System.Drawing.Point(21, 6);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(140, 112);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // jm_tsbtn_Add
            // 
            this.jm_tsbtn_Add.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.jm_tsbtn_Add.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.jm_tsbtn_Add.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(78)))), ((int)(((byte)(152)))));
            this.jm_tsbtn_Add.Margin = new System.Windows.Forms.Padding(6, 1, 0, 2);
            this.jm_tsbtn_Add.Name = "jm_tsbtn_Add";
            this.jm_tsbtn_Add.Size = new System.Drawing.Size(33, 16);
            this.jm_tsbtn_Add.Text = "增加";
            this.jm_tsbtn_Add.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.jm_tsbtn_Add.Click += new System.EventHandler(this.jm_tsbtn_Add_Click);
            // 
            // jm_tsbtn_Update
            // 
            this.jm_tsbtn_Update.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.jm_tsbtn_Update.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.jm_tsbtn_Update.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(78)))), ((int)(((byte)(152)))));
            this.jm_tsbtn_Update.Margin = new System.Windows.Forms.Padding(6, 1, 0, 2);
            this.jm_tsbtn_Update.Name = "jm_tsbtn_Update";
            this.jm_tsbtn_Update.Size = new System.Drawing.Size(33, 16);
            this.jm_tsbtn_Update.Text = "修改";
            this.jm_tsbtn_Update.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.jm_tsbtn_Update.Click += new System.EventHandler(this.jm_tsbtn_Update_Click);
            // 
            // jm_tsbtn_Delete
            // 
            this.jm_tsbtn_Delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.jm_tsbtn_Delete.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.jm_tsbtn_Delete.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(78)))), ((int)(((byte)(152)))));
            this.jm_tsbtn_Delete.Margin = new System.Windows.Forms.Padding(6, 1, 0, 2);
            this.jm_tsbtn_Delete.Name = "jm_tsbtn_Delete";
            this.jm_tsbtn_Delete.Size = new System.Drawing.Size(33, 16);
            this.jm_tsbtn_Delete.Text = "删除";
            this.jm_tsbtn_Delete.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.jm_tsbtn_Delete.Click += new System.EventHandler(this.jm_tsbtn_Delete_Click);
            // 
            // toolStripButton11
            // 
            this.toolStripButton11.AutoSize = false;
            this.toolStripButton11.BackColor = System.Drawing.Color.Gainsboro;
            this.toolStripButton11.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton11.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.toolStripButton11.Name = "toolStripButton11";
            this.toolStripButton11.Size = new System.Drawing.Size(50, 1);
            // 
            // jm_tsbtn_Print
            // 
            this.jm_tsbtn_Print.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.jm_tsbtn_Print.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.jm_tsbtn_Print.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(78)))), ((int)(((byte)(152)))));
            this.jm_tsbtn_Print.Margin = new System.Windows.Forms.Padding(6, 1, 0, 2);
            this.jm_tsbtn_Print.Name = "jm_tsbtn_Print";
            this.jm_tsbtn_Print.Size = new System.Drawing.Size(33, 16);
            this.jm_tsbtn_Print.Text = "打印";
            this.jm_tsbtn_Print.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.jm_tsbtn_Print.Click += new System.EventHandler(this.jm_tsbtn_Print_Click);
            // 
            // toolStripButton12
            // 
            this.toolStripButton12.AutoSize = false;
            this.toolStripButton12.BackColor = System.Drawing.Color.Gainsboro;
            this.toolStripButton12.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton12.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.toolStripButton12.Name = "toolStripButton12";
            this.toolStripButton12.Size = new System.Drawing.Size(50, 1);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(27, 124);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "从";
            // 
            // jm_dtp_start
            // 
            this.jm_dtp_start.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.jm_dtp_start.Location = new System.Drawing.Point(48, 120);
            this.jm_dtp_start.Name = "jm_dtp_start";
            this.jm_dtp_start.Size = new System.Drawing.Size(100, 21);
            this.jm_dtp_start.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(27, 151);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "至";
            // 
            // jm_dtp_stop
            // 
            this.jm_dtp_stop.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.jm_dtp_stop.Location = new System.Drawing.Point(48, 147);
            this.jm_dtp_stop.Name = "jm_dtp_stop";
            this.jm_dtp_stop.Size = new System.Drawing.Size(100, 21);
            this.jm_dtp_stop.TabIndex = 4;
            // 
            // jm_btn_Date
            // 
            this.jm_btn_Date.Location = new System.Drawing.Point(78, 176);
            this.jm_btn_Date.Name = "jm_btn_Date";
            this.jm_btn_Date.Size = new System.Drawing.Size(70, 23);
            this.jm_btn_Date.TabIndex = 5;
            this.jm_btn_Date.Text = "查询";
            this.jm_btn_Date.UseVisualStyleBackColor = true;
            this.jm_btn_Date.Click += new System.EventHandler(this.jm_btn_Date_Click);
            // 
            // FrmQKContextMenuStrip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(162, 208);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.jm_dtp_start);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.jm_dtp_stop);
            this.Controls.Add(this.jm_btn_Date);
            this.Name = "FrmQKContextMenuStrip";
            this.ShowInTaskbar = false;
            this.ZBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(200)))), ((int)(((byte)(255)))));
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
