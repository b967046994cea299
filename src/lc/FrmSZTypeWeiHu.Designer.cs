namespace lc
{
    partial class FrmSZTypeWeiHu
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private JMControls.JMTextBox jm_txt_bianhao;
        private JMControls.JMTextBox jm_txt_name;
        private System.Windows.Forms.Label label116;
        private System.Windows.Forms.Label label117;
        private System.Windows.Forms.TreeView jm_tv_szlb;
        private System.Windows.Forms.ToolStrip jm_tlsp_zsg;
        private System.Windows.Forms.ToolStripDropDownButton jm_tsbtn_Add;
        private System.Windows.Forms.ToolStripMenuItem jm_tlspmi_tj;
        private System.Windows.Forms.ToolStripMenuItem jm_tlspmi_zj;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton jm_tsbtn_Update;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton jm_tsbtn_Delete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton jm_tsbtn_save;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton jm_tsbtn_esc;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSZTypeWeiHu));
            this.jm_tlsp_zsg = new System.Windows.Forms.ToolStrip();
            this.jm_tsbtn_Add = new System.Windows.Forms.ToolStripDropDownButton();
            this.jm_tlspmi_tj = new System.Windows.Forms.ToolStripMenuItem();
            this.jm_tlspmi_zj = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.jm_tsbtn_Update = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.jm_tsbtn_Delete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.jm_tsbtn_save = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.jm_tsbtn_esc = new System.Windows.Forms.ToolStripButton();
            this.jm_tv_szlb = new System.Windows.Forms.TreeView();
            this.jm_txt_bianhao = new JMControls.JMTextBox();
            this.jm_txt_name = new JMControls.JMTextBox();
            this.label116 = new System.Windows.Forms.Label();
            this.label117 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.jm_tlsp_zsg.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.jm_txt_bianhao);
            this.panel1.Controls.Add(this.jm_txt_name);
            this.panel1.Controls.Add(this.label116);
            this.panel1.Controls.Add(this.label117);
            this.panel1.Controls.Add(this.jm_tv_szlb);
            this.panel1.Controls.Add(this.jm_tlsp_zsg);
            this.panel1.Size = new System.Drawing.Size(548, 393);
            // 
            // jm_tlsp_zsg
            // 
            this.jm_tlsp_zsg.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.jm_tlsp_zsg.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.jm_tsbtn_Add,
            this.toolStripSeparator1,
            this.jm_tsbtn_Update,
            this.toolStripSeparator2,
            this.jm_tsbtn_Delete,
            this.toolStripSeparator3,
            this.jm_tsbtn_save,
            this.toolStripSeparator4,
            this.jm_tsbtn_esc});
            this.jm_tlsp_zsg.Location = new System.Drawing.Point(0, 0);
            this.jm_tlsp_zsg.Name = "jm_tlsp_zsg";
            this.jm_tlsp_zsg.Size = new System.Drawing.Size(548, 25);
            this.jm_tlsp_zsg.TabIndex = 13;
            this.jm_tlsp_zsg.Text = "toolStrip6";
            // 
            // jm_tsbtn_Add
            // 
            this.jm_tsbtn_Add.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.jm_tsbtn_Add.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.jm_tlspmi_tj,
            this.jm_tlspmi_zj});
            this.jm_tsbtn_Add.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.jm_tsbtn_Add.Image = ((System.Drawing.Image)(resources.GetObject("jm_tsbtn_Add.Image")));
            this.jm_tsbtn_Add.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.jm_tsbtn_Add.Name = "jm_tsbtn_Add";
            this.jm_tsbtn_Add.Size = new System.Drawing.Size(48, 22);
            this.jm_tsbtn_Add.Text = "增加&a";
            // 
            // jm_tlspmi_tj
            // 
            this.jm_tlspmi_tj.Name = "jm_tlspmi_tj";
            this.jm_tlspmi_tj.Size = new System.Drawing.Size(118, 22);
            this.jm_tlspmi_tj.Text = "增加同级";
            this.jm_tlspmi_tj.Click += new System.EventHandler(this.jm_tlspmi_tj_Click);
            // 
            // jm_tlspmi_zj
            // 
            this.jm_tlspmi_zj.Name = "jm_tlspmi_zj";
            this.jm_tlspmi_zj.Size = new System.Drawing.Size(118, 22);
            this.jm_tlspmi_zj.Text = "增加子级";
            this.jm_tlspmi_zj.Click += new System.EventHandler(this.jm_tlspmi_zj_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // jm_tsbtn_Update
            // 
            this.jm_tsbtn_Update.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.jm_tsbtn_Update.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.jm_tsbtn_Update.Image = ((System.Drawing.Image)(resources.GetObject("jm_tsbtn_Update.Image")));
            this.jm_tsbtn_Update.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.jm_tsbtn_Update.Name = "jm_tsbtn_Update";
            this.jm_tsbtn_Update.Size = new System.Drawing.Size(39, 22);
            this.jm_tsbtn_Update.Text = "修改&m";
            this.jm_tsbtn_Update.Click += new System.EventHandler(this.jm_tsbtn_Update_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // jm_tsbtn_Delete
            // 
            this.jm_tsbtn_Delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.jm_tsbtn_Delete.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.jm_tsbtn_Delete.Image = ((System.Drawing.Image)(resources.GetObject("jm_tsbtn_Delete.Image")));
            this.jm_tsbtn_Delete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.jm_tsbtn_Delete.Name = "jm_tsbtn_Delete";
            this.jm_tsbtn_Delete.Size = new System.Drawing.Size(39, 22);
            this.jm_tsbtn_Delete.Text = "删除&d";
            this.jm_tsbtn_Delete.Click += new System.EventHandler(this.jm_tsbtn_Delete_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // jm_tsbtn_save
            // 
            this.jm_tsbtn_save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.jm_tsbtn_save.Enabled = false;
            this.jm_tsbtn_save.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.jm_tsbtn_save.Image = ((System.Drawing.Image)(resources.GetObject("jm_tsbtn_save.Image")));
            this.jm_tsbtn_save.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.jm_tsbtn_save.Name = "jm_tsbtn_save";
            this.jm_tsbtn_save.Size = new System.Drawing.Size(39, 22);
            this.jm_tsbtn_save.Text = "保存&s";
            this.jm_tsbtn_save.Click += new System.EventHandler(this.jm_tsbtn_save_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // jm_tsbtn_esc
            // 
            this.jm_tsbtn_esc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.jm_tsbtn_esc.Enabled = false;
            this.jm_tsbtn_esc.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.jm_tsbtn_esc.Image = ((System.Drawing.Image)(resources.GetObject("jm_tsbtn_esc.Image")));
            this.jm_tsbtn_esc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.jm_tsbtn_esc.Name = "jm_tsbtn_esc";
            this.jm_tsbtn_esc.Size = new System.Drawing.Size(39, 22);
            this.jm_tsbtn_esc.Text = "取消&n";
            this.jm_tsbtn_esc.Click += new System.EventHandler(this.jm_tsbtn_esc_Click);
            // 
            // jm_tv_szlb
            // 
            this.jm_tv_szlb.Dock = System.Windows.Forms.DockStyle.Left;
            this.jm_tv_szlb.Location = new System.Drawing.Point(0, 25);
            this.jm_tv_szlb.Name = "jm_tv_szlb";
            this.jm_tv_szlb.Size = new System.Drawing.Size(202, 368);
            this.jm_tv_szlb.TabIndex = 14;
            this.jm_tv_szlb.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.jm_tv_szlb_BeforeExpand);
            this.jm_tv_szlb.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.jm_tv_szlb_AfterSelect);
            this.jm_tv_szlb.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.jm_tv_NodeMouseClick);
            // 
            // jm_txt_bianhao
            // 
            this.jm_txt_bianhao.BackColor = System.Drawing.Color.White;
            this.jm_txt_bianhao.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_txt_bianhao.Location = new System.Drawing.Point(314, 69);
            this.jm_txt_bianhao.MaxLen = 30;
            this.jm_txt_bianhao.Name = "jm_txt_bianhao";
            this.jm_txt_bianhao.ReadOnly = true;
            this.jm_txt_bianhao.Size = new System.Drawing.Size(206, 21);
            this.jm_txt_bianhao.TabIndex = 17;
            this.jm_txt_bianhao.ZFormat = "yyyy-MM-dd";
            // 
            // jm_txt_name
            // 
            this.jm_txt_name.BackColor = System.Drawing.Color.White;
            this.jm_txt_name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_txt_name.Location = new System.Drawing.Point(314, 125);
            this.jm_txt_name.MaxLen = 50;
            this.jm_txt_name.Name = "jm_txt_name";
            this.jm_txt_name.ReadOnly = true;
            this.jm_txt_name.Size = new System.Drawing.Size(206, 21);
            this.jm_txt_name.TabIndex = 18;
            this.jm_txt_name.ZFormat = "yyyy-MM-dd";
            // 
            // label116
            // 
            this.label116.AutoSize = true;
            this.label116.BackColor = System.Drawing.Color.Transparent;
            this.label116.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label116.Location = new System.Drawing.Point(222, 72);
            this.label116.Name = "label116";
            this.label116.Size = new System.Drawing.Size(77, 12);
            this.label116.TabIndex = 15;
            this.label116.Text = "收支类别编号";
            // 
            // label117
            // 
            this.label117.AutoSize = true;
            this.label117.BackColor = System.Drawing.Color.Transparent;
            this.label117.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label117.Location = new System.Drawing.Point(222, 128);
            this.label117.Name = "label117";
            this.label117.Size = new System.Drawing.Size(77, 12);
            this.label117.TabIndex = 16;
            this.label117.Text = "收支类别名称";
            // 
            // FrmSZTypeWeiHu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(552, 454);
            this.MaximizeBox = false;
            this.Name = "FrmSZTypeWeiHu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "收支类别维护";
            this.ZHelpPaht = "doc.htm#_Toc304367333";
            this.ZIsdrawIcon = true;
            this.ZIsdrawText = true;
            this.Load += new System.EventHandler(this.FrmSZTypeWeiHu_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.jm_tlsp_zsg.ResumeLayout(false);
            this.jm_tlsp_zsg.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
