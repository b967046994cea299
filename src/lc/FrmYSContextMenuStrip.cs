/*
 * A small popup form that works as a context menu with Add, Edit, Delete and Print text buttons in
 * a table-layout tool strip. Each button's handler closes the form and then raises MenueClike with
 * the matching gy.ClikeType and three empty strings, so the subscriber decides what the action
 * does. The form also closes itself whenever it loses activation, so clicking anywhere else
 * dismisses it.
 */
using System;
namespace lc
{
    public class FrmYSContextMenuStrip : gy.FrmMenue
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton jm_tsbtn_Add;
        private System.Windows.Forms.ToolStripButton jm_tsbtn_Update;
        private System.Windows.Forms.ToolStripButton jm_tsbtn_Delete;
        private System.Windows.Forms.ToolStripButton jm_tsbtn_Print;
        /// <summary>
        /// A 50x1 gray button with no text and no Click handler, placed between Delete and Print in
        /// the strip; clicking it raises nothing.
        /// </summary>
        private System.Windows.Forms.ToolStripButton toolStripButton11;

        /// <summary>
        /// 菜单点击事件
        /// </summary>
        /// <param name="_type"></param>
        public delegate void ClikeEventHandel(gy.ClikeType _type,string _val1,string _val2,string _val3);
        /// <summary>
        /// 菜单点击事件
        /// </summary>
        public event ClikeEventHandel MenueClike;


        public FrmYSContextMenuStrip()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            // Closing on deactivation makes the menu disappear as soon as focus moves to another
            // window.
            this.Close();
        }        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
            // With no subscriber the click does nothing at all, and the form stays open.
            if (MenueClike != null)
            {
                // The form is closed before the event is raised, so the menu is already gone when
                // the subscriber's code runs.
                this.Close();
                MenueClike(gy.ClikeType.clike_Add, "", "", "");
            }
        }

        private void jm_tsbtn_Update_Click(object sender, System.EventArgs e)
        {
            if (MenueClike != null)
            {
                this.Close();
                MenueClike(gy.ClikeType.clike_Edit, "", "", "");
            }
        }

        private void jm_tsbtn_Delete_Click(object sender, System.EventArgs e)
        {
            if (MenueClike != null)
            {
                this.Close();
                MenueClike(gy.ClikeType.clike_Delete, "", "", "");
            }
        }

        private void jm_tsbtn_Print_Click(object sender, System.EventArgs e)
        {
            if (MenueClike != null)
            {
                this.Close();
                MenueClike(gy.ClikeType.clike_Print, "", "", "");
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmYSContextMenuStrip));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.jm_tsbtn_Add = new System.Windows.Forms.ToolStripButton();
            this.jm_tsbtn_Update = new System.Windows.Forms.ToolStripButton();
            this.jm_tsbtn_Delete = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton11 = new System.Windows.Forms.ToolStripButton();
            this.jm_tsbtn_Print = new System.Windows.Forms.ToolStripButton();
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
            this.jm_tsbtn_Print});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
            this.toolStrip1.Location = new System.Drawing.Point(21, 6);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(197, 94);
            this.toolStrip1.TabIndex = 36;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // jm_tsbtn_Add
            // 
            this.jm_tsbtn_Add.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.jm_tsbtn_Add.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.jm_tsbtn_Add.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(78)))), ((int)(((byte)(152)))));
            this.jm_tsbtn_Add.Image = ((System.Drawing.Image)(resources.GetObject("jm_tsbtn_Add.Image")));
            this.jm_tsbtn_Add.ImageTransparentColor = System.Drawing.Color.Magenta;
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
            this.jm_tsbtn_Update.Image = ((System.Drawing.Image)(resources.GetObject("jm_tsbtn_Update.Image")));
            this.jm_tsbtn_Update.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.jm_tsbtn_Update.Margin = new System.Windows.Forms.Padding(6, 1, 0, 2);
            this.jm_tsbtn_Update.Name = "jm_tsbtn_Update";
            this.jm_tsbtn_Update.Size = new System.Drawing.Size(33, 16);
            this.jm_tsbtn_Update.Text = "修改";
            this.jm_tsbtn_Update.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.jm_tsbtn_Update.ToolTipText = "修改";
            this.jm_tsbtn_Update.Click += new System.EventHandler(this.jm_tsbtn_Update_Click);
            // 
            // jm_tsbtn_Delete
            // 
            this.jm_tsbtn_Delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.jm_tsbtn_Delete.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.jm_tsbtn_Delete.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(78)))), ((int)(((byte)(152)))));
            this.jm_tsbtn_Delete.Image = ((System.Drawing.Image)(resources.GetObject("jm_tsbtn_Delete.Image")));
            this.jm_tsbtn_Delete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.jm_tsbtn_Delete.Margin = new System.Windows.Forms.Padding(6, 1, 0, 2);
            this.jm_tsbtn_Delete.Name = "jm_tsbtn_Delete";
            this.jm_tsbtn_Delete.Size = new System.Drawing.Size(33, 16);
            this.jm_tsbtn_Delete.Text = "删除";
            this.jm_tsbtn_Delete.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.jm_tsbtn_Delete.ToolTipText = "删除";
            this.jm_tsbtn_Delete.Click += new System.EventHandler(this.jm_tsbtn_Delete_Click);
            // 
            // toolStripButton11
            // 
            this.toolStripButton11.AutoSize = false;
            this.toolStripButton11.BackColor = System.Drawing.Color.Gainsboro;
            this.toolStripButton11.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripButton11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(100)))), ((int)(((byte)(200)))));
            this.toolStripButton11.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton11.Image")));
            this.toolStripButton11.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton11.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.toolStripButton11.Name = "toolStripButton11";
            this.toolStripButton11.Size = new System.Drawing.Size(50, 1);
            this.toolStripButton11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // jm_tsbtn_Print
            // 
            this.jm_tsbtn_Print.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.jm_tsbtn_Print.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.jm_tsbtn_Print.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(78)))), ((int)(((byte)(152)))));
            this.jm_tsbtn_Print.Image = ((System.Drawing.Image)(resources.GetObject("jm_tsbtn_Print.Image")));
            this.jm_tsbtn_Print.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.jm_tsbtn_Print.Margin = new System.Windows.Forms.Padding(6, 1, 0, 2);
            this.jm_tsbtn_Print.Name = "jm_tsbtn_Print";
            this.jm_tsbtn_Print.Size = new System.Drawing.Size(33, 16);
            this.jm_tsbtn_Print.Text = "打印";
            this.jm_tsbtn_Print.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.jm_tsbtn_Print.ToolTipText = "打印";
            this.jm_tsbtn_Print.Click += new System.EventHandler(this.jm_tsbtn_Print_Click);
            // 
            // FrmYSContextMenuStrip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(87, 96);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FrmYSContextMenuStrip";
            this.ShowInTaskbar = false;
            this.ZBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(200)))), ((int)(((byte)(255)))));
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
