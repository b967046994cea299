/*
 * Shows a small popup form, built on FrmMenue, holding a vertical strip of text buttons for
 * account actions, and reports the chosen action to its owner. Each button handler closes the form
 * and then raises MenueClike with a ClikeType and three strings. The form also closes itself
 * whenever it loses activation, so it acts like a context menu. MenueClike must have a subscriber
 * before the form is shown, or clicks do nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using gy;


namespace welrofen
{
    //实现窗口委托  定义事件参数
    public class FrmZHContextMenuStrip : FrmMenue
    {  
        #region  定义了工具栏上的事件处理程序


        //定义事件变量
        public event ClikeEventHandel MenueClike;

        //定义委托
        public delegate void ClikeEventHandel(ClikeType _type, string _val1, string _val2, string _val3);
        
        #endregion

        #region  窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton jm_tsbtn_Add;
        private System.Windows.Forms.ToolStripButton jm_tsbtn_Update;
        private System.Windows.Forms.ToolStripButton jm_tsbtn_Delete;
        private System.Windows.Forms.ToolStripButton jm_tsbtn_Copy;
        private System.Windows.Forms.ToolStripButton jm_tsbtn_Print;
        private System.Windows.Forms.ToolStripButton jm_tsbtn_History;
        /// <summary>
        /// These three items are 1 pixel high and have no text, so they draw as thin divider lines
        /// between the button groups.
        /// </summary>
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripButton toolStripButton11;
        private System.Windows.Forms.ToolStripButton jm_tsbtn_ZDYAccount;
        private System.Windows.Forms.ToolStripButton jm_tsbtn_AccountGL;
        private System.Windows.Forms.ToolStripButton toolStripLabel1;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// With Flow layout and a strip 108 pixels wide, each 57-pixel button plus its 4-pixel left
        /// margin takes 61 pixels, and two would need 122. So the buttons wrap one per row and form
        /// a vertical menu.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmZHContextMenuStrip));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.jm_tsbtn_Add = new System.Windows.Forms.ToolStripButton();
            this.jm_tsbtn_Update = new System.Windows.Forms.ToolStripButton();
            this.jm_tsbtn_Delete = new System.Windows.Forms.ToolStripButton();
            this.jm_tsbtn_Copy = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButton11 = new System.Windows.Forms.ToolStripButton();
            this.jm_tsbtn_ZDYAccount = new System.Windows.Forms.ToolStripButton();
            this.jm_tsbtn_AccountGL = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripButton();
            this.jm_tsbtn_Print = new System.Windows.Forms.ToolStripButton();
            this.jm_tsbtn_History = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.jm_tsbtn_Add,
            this.jm_tsbtn_Update,
            this.jm_tsbtn_Delete,
            this.jm_tsbtn_Copy,
            this.toolStripLabel2,
            this.toolStripButton11,
            this.jm_tsbtn_ZDYAccount,
            this.jm_tsbtn_AccountGL,
            this.toolStripLabel1,
            this.jm_tsbtn_Print,
            this.jm_tsbtn_History});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip1.Location = new System.Drawing.Point(20, 2);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(108, 192);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // jm_tsbtn_Add
            // 
            this.jm_tsbtn_Add.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.jm_tsbtn_Add.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.jm_tsbtn_Add.ForeColor = System.Drawing.Color.FromArgb(0, 78, 152);
            this.jm_tsbtn_Add.Image = ((System.Drawing.Image)(resources.GetObject("jm_tsbtn_Add.Image")));
            this.jm_tsbtn_Add.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.jm_tsbtn_Add.Margin = new System.Windows.Forms.Padding(4, 3, 0, 2);
            this.jm_tsbtn_Add.Name = "jm_tsbtn_Add";
            this.jm_tsbtn_Add.Size = new System.Drawing.Size(57, 16);
            this.jm_tsbtn_Add.Text = "新增账户";
            this.jm_tsbtn_Add.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.jm_tsbtn_Add.Click += new System.EventHandler(this.jm_tsbtn_Add_Click);
            // 
            // jm_tsbtn_Update
            // 
            this.jm_tsbtn_Update.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.jm_tsbtn_Update.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.jm_tsbtn_Update.ForeColor = System.Drawing.Color.FromArgb(0, 78, 152);
            this.jm_tsbtn_Update.Image = ((System.Drawing.Image)(resources.GetObject("jm_tsbtn_Update.Image")));
            this.jm_tsbtn_Update.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.jm_tsbtn_Update.Margin = new System.Windows.Forms.Padding(4, 3, 0, 2);
            this.jm_tsbtn_Update.Name = "jm_tsbtn_Update";
            this.jm_tsbtn_Update.Size = new System.Drawing.Size(57, 16);
            this.jm_tsbtn_Update.Text = "修改账户";
            this.jm_tsbtn_Update.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.jm_tsbtn_Update.Click += new System.EventHandler(this.jm_tsbtn_Update_Click);
            // 
            // jm_tsbtn_Delete
            // 
            this.jm_tsbtn_Delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.jm_tsbtn_Delete.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.jm_tsbtn_Delete.ForeColor = System.Drawing.Color.FromArgb(0, 78, 152);
            this.jm_tsbtn_Delete.Image = ((System.Drawing.Image)(resources.GetObject("jm_tsbtn_Delete.Image")));
            this.jm_tsbtn_Delete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.jm_tsbtn_Delete.Margin = new System.Windows.Forms.Padding(4, 3, 0, 2);
            this.jm_tsbtn_Delete.Name = "jm_tsbtn_Delete";
            this.jm_tsbtn_Delete.Size = new System.Drawing.Size(57, 16);
            this.jm_tsbtn_Delete.Text = "删除账户";
            this.jm_tsbtn_Delete.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.jm_tsbtn_Delete.Click += new System.EventHandler(this.jm_tsbtn_Delete_Click);
            // 
            // jm_tsbtn_Copy
            // 
            this.jm_tsbtn_Copy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.jm_tsbtn_Copy.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.jm_tsbtn_Copy.ForeColor = System.Drawing.Color.FromArgb(0, 78, 152);
            this.jm_tsbtn_Copy.Image = ((System.Drawing.Image)(resources.GetObject("jm_tsbtn_Copy.Image")));
            this.jm_tsbtn_Copy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.jm_tsbtn_Copy.Margin = new System.Windows.Forms.Padding(4, 3, 0, 2);
            this.jm_tsbtn_Copy.Name = "jm_tsbtn_Copy";
            this.jm_tsbtn_Copy.Size = new System.Drawing.Size(57, 16);
            this.jm_tsbtn_Copy.Text = "复制增加";
            this.jm_tsbtn_Copy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.jm_tsbtn_Copy.Click += new System.EventHandler(this.jm_tsbtn_Copy_Click);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.AutoSize = false;
            this.toolStripLabel2.BackColor = System.Drawing.Color.Silver;
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(152, 1);
            // 
            // toolStripButton11
            // 
            this.toolStripButton11.AutoSize = false;
            this.toolStripButton11.BackColor = System.Drawing.Color.Gainsboro;
            this.toolStripButton11.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton11.ForeColor = System.Drawing.Color.FromArgb(30, 100, 200);
            this.toolStripButton11.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton11.Image")));
            this.toolStripButton11.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton11.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.toolStripButton11.Name = "toolStripButton11";
            this.toolStripButton11.Size = new System.Drawing.Size(98, 1);
            this.toolStripButton11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // jm_tsbtn_ZDYAccount
            // 
            this.jm_tsbtn_ZDYAccount.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.jm_tsbtn_ZDYAccount.ForeColor = System.Drawing.Color.FromArgb(0, 78, 152);
            this.jm_tsbtn_ZDYAccount.Image = ((System.Drawing.Image)(resources.GetObject("jm_tsbtn_ZDYAccount.Image")));
            this.jm_tsbtn_ZDYAccount.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.jm_tsbtn_ZDYAccount.Margin = new System.Windows.Forms.Padding(2, 3, 0, 2);
            this.jm_tsbtn_ZDYAccount.Name = "jm_tsbtn_ZDYAccount";
            this.jm_tsbtn_ZDYAccount.Size = new System.Drawing.Size(69, 16);
            this.jm_tsbtn_ZDYAccount.Text = "自定义账户";
            this.jm_tsbtn_ZDYAccount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.jm_tsbtn_ZDYAccount.Click += new System.EventHandler(this.jm_tsbtn_ZDYAccount_Click);
            // 
            // jm_tsbtn_AccountGL
            // 
            this.jm_tsbtn_AccountGL.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.jm_tsbtn_AccountGL.ForeColor = System.Drawing.Color.FromArgb(0, 78, 152);
            this.jm_tsbtn_AccountGL.Image = ((System.Drawing.Image)(resources.GetObject("jm_tsbtn_AccountGL.Image")));
            this.jm_tsbtn_AccountGL.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.jm_tsbtn_AccountGL.Margin = new System.Windows.Forms.Padding(4, 3, 0, 2);
            this.jm_tsbtn_AccountGL.Name = "jm_tsbtn_AccountGL";
            this.jm_tsbtn_AccountGL.Size = new System.Drawing.Size(57, 16);
            this.jm_tsbtn_AccountGL.Text = "账户管理";
            this.jm_tsbtn_AccountGL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.jm_tsbtn_AccountGL.Click += new System.EventHandler(this.jm_tsbtn_AccountGL_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.AutoSize = false;
            this.toolStripLabel1.BackColor = System.Drawing.Color.Gainsboro;
            this.toolStripLabel1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripLabel1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripLabel1.Image")));
            this.toolStripLabel1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(98, 1);
            // 
            // jm_tsbtn_Print
            // 
            this.jm_tsbtn_Print.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.jm_tsbtn_Print.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.jm_tsbtn_Print.ForeColor = System.Drawing.Color.FromArgb(0, 78, 152);
            this.jm_tsbtn_Print.Image = ((System.Drawing.Image)(resources.GetObject("jm_tsbtn_Print.Image")));
            this.jm_tsbtn_Print.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.jm_tsbtn_Print.Margin = new System.Windows.Forms.Padding(4, 3, 10, 2);
            this.jm_tsbtn_Print.Name = "jm_tsbtn_Print";
            this.jm_tsbtn_Print.Size = new System.Drawing.Size(33, 16);
            this.jm_tsbtn_Print.Text = "打印";
            this.jm_tsbtn_Print.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.jm_tsbtn_Print.Click += new System.EventHandler(this.jm_tsbtn_Print_Click);
            // 
            // jm_tsbtn_History
            // 
            this.jm_tsbtn_History.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.jm_tsbtn_History.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.jm_tsbtn_History.ForeColor = System.Drawing.Color.FromArgb(0, 78, 152);
            this.jm_tsbtn_History.Image = ((System.Drawing.Image)(resources.GetObject("jm_tsbtn_History.Image")));
            this.jm_tsbtn_History.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.jm_tsbtn_History.Margin = new System.Windows.Forms.Padding(4, 3, 0, 2);
            this.jm_tsbtn_History.Name = "jm_tsbtn_History";
            this.jm_tsbtn_History.Size = new System.Drawing.Size(57, 16);
            this.jm_tsbtn_History.Text = "历史信息";
            this.jm_tsbtn_History.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.jm_tsbtn_History.Click += new System.EventHandler(this.jm_tsbtn_History_Click);
            // 
            // FrmZHContextMenuStrip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(126, 192);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FrmZHContextMenuStrip";
            this.ShowInTaskbar = false;
            this.ZBaseColor = System.Drawing.Color.FromArgb(148, 200, 255);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        public FrmZHContextMenuStrip()
        {
            // The form appears only when a caller shows it. The owner should attach MenueClike
            // before then.
            InitializeComponent();
        }
        /// <summary>
        /// 窗体失去焦点时--》关闭窗体
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDeactivate(EventArgs e)
        {
 	        // The base call runs first so any Deactivate subscribers are notified. Closing
 	        // afterwards makes a click anywhere else dismiss the menu.
 	        base.OnDeactivate(e);
            this.Close();
        }

        #region  实现委托回调触发函数
        /// <summary>
        /// 新增账户
        /// </summary>
        private void jm_tsbtn_Add_Click(object sender, EventArgs e)
        {
            // The form is closed only when there is a subscriber. Without one, the click leaves
            // the menu open and has no effect.
            if (MenueClike != null)
            {  this.Close();
                // The form is closed before the event is raised, so the handler runs after the
                // popup is gone. Plain actions pass three empty strings.
                MenueClike(ClikeType.toopAdd,"","","");
            }
        }
        /// <summary>
        /// 修改账户
        /// </summary>
        private void jm_tsbtn_Update_Click(object sender, EventArgs e)
        {
            if (MenueClike != null)
            { this.Close();
                MenueClike(ClikeType.toopUpdate, "", "", "");
            }
      
        }
        /// <summary>
        /// 删除账户
        /// </summary>
        private void jm_tsbtn_Delete_Click(object sender, EventArgs e)
        {
            if (MenueClike != null)
            { this.Close();
                MenueClike(ClikeType.toopDelete, "", "", "");
            }
        }
        /// <summary>
        /// 复制增加账户
        /// </summary>
        private void jm_tsbtn_Copy_Click(object sender, EventArgs e)
        {
            if (MenueClike != null)
            { this.Close();
                MenueClike(ClikeType.toopCopy, "", "", "");
            }
        }
        /// <summary>
        /// 打印
        /// </summary>
        private void jm_tsbtn_Print_Click(object sender, EventArgs e)
        {
            if (MenueClike != null)
            { this.Close();
                MenueClike(ClikeType.toopPrint, "", "", "");
            }
        }
        /// <summary>
        /// 历史信息
        /// </summary>
        private void jm_tsbtn_History_Click(object sender, EventArgs e)
        {
            if (MenueClike != null)
            { this.Close();
                MenueClike(ClikeType.toopHistory, "", "", "");
            }
        }
        /// <summary>
        /// 自定义账户
        /// </summary>
        private void jm_tsbtn_ZDYAccount_Click(object sender, EventArgs e)
        {
            if (MenueClike != null)
            { this.Close();
                // This button reuses toopAdd and sends its caption as the first string. A handler
                // tells it apart from plain add only by checking that _val1 is not empty.
                MenueClike(ClikeType.toopAdd, "自定义账户", "","");
            }
        }
        /// <summary>
        /// 账户管理
        /// </summary>
        private void jm_tsbtn_AccountGL_Click(object sender, EventArgs e)
        {
            if (MenueClike != null)
            { this.Close();
                // This also raises toopAdd, but with its own caption as the first string.
                MenueClike(ClikeType.toopAdd, "账户管理", "", "");
            }
        }
        #endregion


    }
}
