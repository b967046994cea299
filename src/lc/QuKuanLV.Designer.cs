namespace lc
{
    partial class QuKuanLV
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuKuanLV));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.jm_tsbtn_Ri = new System.Windows.Forms.ToolStripButton();
            this.jm_tsbtn_Zhou = new System.Windows.Forms.ToolStripButton();
            this.jm_tsbtn_Yue = new System.Windows.Forms.ToolStripButton();
            this.jm_tsbtn_Nian = new System.Windows.Forms.ToolStripButton();
            this.jm_tsbtn_Quan = new System.Windows.Forms.ToolStripButton();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.jm_dgv_QuKuan = new JMControls.JMDataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.jm_lb_BiShu = new System.Windows.Forms.Label();
            this.jm_rb_BenWeiBi = new JMControls.JMRadioButton();
            this.jm_rb_YuanShi = new JMControls.JMRadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.jm_otxt_HeJi = new JMControls.JMTextBox();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.jm_tsbtn_Add = new System.Windows.Forms.ToolStripButton();
            this.jm_tsbtn_Update = new System.Windows.Forms.ToolStripButton();
            this.jm_tsbtn_Delete = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripTextBox1 = new System.Windows.Forms.ToolStripTextBox();
            this.jm_tsbtn_Select = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jm_dgv_QuKuan)).BeginInit();
            this.panel1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Left;
            this.toolStrip1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel2,
            this.jm_tsbtn_Ri,
            this.jm_tsbtn_Zhou,
            this.jm_tsbtn_Yue,
            this.jm_tsbtn_Nian,
            this.jm_tsbtn_Quan});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(25, 460);
            this.toolStrip1.TabIndex = 11;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.AutoSize = false;
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(20, 20);
            // 
            // jm_tsbtn_Ri
            // 
            this.jm_tsbtn_Ri.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.jm_tsbtn_Ri.Font = new System.Drawing.Font("宋体", 9F);
            this.jm_tsbtn_Ri.ForeColor = System.Drawing.Color.FromArgb(0, 78, 152);
            this.jm_tsbtn_Ri.Image = ((System.Drawing.Image)(resources.GetObject("jm_tsbtn_Ri.Image")));
            this.jm_tsbtn_Ri.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.jm_tsbtn_Ri.Name = "jm_tsbtn_Ri";
            this.jm_tsbtn_Ri.Size = new System.Drawing.Size(23, 16);
            this.jm_tsbtn_Ri.Text = "日";
            this.jm_tsbtn_Ri.Click += new System.EventHandler(this.jm_tsbtn_Ri_Click);
            // 
            // jm_tsbtn_Zhou
            // 
            this.jm_tsbtn_Zhou.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.jm_tsbtn_Zhou.Font = new System.Drawing.Font("宋体", 9F);
            this.jm_tsbtn_Zhou.ForeColor = System.Drawing.Color.FromArgb(0, 78, 152);
            this.jm_tsbtn_Zhou.Image = ((System.Drawing.Image)(resources.GetObject("jm_tsbtn_Zhou.Image")));
            this.jm_tsbtn_Zhou.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.jm_tsbtn_Zhou.Name = "jm_tsbtn_Zhou";
            this.jm_tsbtn_Zhou.Size = new System.Drawing.Size(23, 16);
            this.jm_tsbtn_Zhou.Text = "周";
            this.jm_tsbtn_Zhou.Click += new System.EventHandler(this.jm_tsbtn_Ri_Click);
            // 
            // jm_tsbtn_Yue
            // 
            this.jm_tsbtn_Yue.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.jm_tsbtn_Yue.Font = new System.Drawing.Font("宋体", 9F);
            this.jm_tsbtn_Yue.ForeColor = System.Drawing.Color.FromArgb(0, 78, 152);
            this.jm_tsbtn_Yue.Image = ((System.Drawing.Image)(resources.GetObject("jm_tsbtn_Yue.Image")));
            this.jm_tsbtn_Yue.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.jm_tsbtn_Yue.Name = "jm_tsbtn_Yue";
            this.jm_tsbtn_Yue.Size = new System.Drawing.Size(23, 16);
            this.jm_tsbtn_Yue.Text = "月";
            this.jm_tsbtn_Yue.Click += new System.EventHandler(this.jm_tsbtn_Ri_Click);
            // 
            // jm_tsbtn_Nian
            // 
            this.jm_tsbtn_Nian.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.jm_tsbtn_Nian.Font = new System.Drawing.Font("宋体", 9F);
            this.jm_tsbtn_Nian.ForeColor = System.Drawing.Color.FromArgb(0, 78, 152);
            this.jm_tsbtn_Nian.Image = ((System.Drawing.Image)(resources.GetObject("jm_tsbtn_Nian.Image")));
            this.jm_tsbtn_Nian.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.jm_tsbtn_Nian.Name = "jm_tsbtn_Nian";
            this.jm_tsbtn_Nian.Size = new System.Drawing.Size(23, 16);
            this.jm_tsbtn_Nian.Text = "年";
            this.jm_tsbtn_Nian.Click += new System.EventHandler(this.jm_tsbtn_Ri_Click);
            // 
            // jm_tsbtn_Quan
            // 
            this.jm_tsbtn_Quan.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.jm_tsbtn_Quan.Font = new System.Drawing.Font("宋体", 9F);
            this.jm_tsbtn_Quan.ForeColor = System.Drawing.Color.FromArgb(0, 78, 152);
            this.jm_tsbtn_Quan.Image = ((System.Drawing.Image)(resources.GetObject("jm_tsbtn_Quan.Image")));
            this.jm_tsbtn_Quan.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.jm_tsbtn_Quan.Name = "jm_tsbtn_Quan";
            this.jm_tsbtn_Quan.Size = new System.Drawing.Size(23, 16);
            this.jm_tsbtn_Quan.Text = "全";
            this.jm_tsbtn_Quan.Click += new System.EventHandler(this.jm_tsbtn_Ri_Click);
            // 
            // dataGridViewTextBoxColumn10
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn10.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewTextBoxColumn10.HeaderText = "备注";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.HeaderText = "Column7";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Column1";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Visible = false;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.HeaderText = "Column8";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.HeaderText = "Column6";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Column3";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "Column4";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.HeaderText = "Column9";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.HeaderText = "Column5";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "Column2";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // jm_dgv_QuKuan
            // 
            this.jm_dgv_QuKuan.AllowUserToAddRows = false;
            this.jm_dgv_QuKuan.AllowUserToDeleteRows = false;
            this.jm_dgv_QuKuan.AllowUserToOrderColumns = true;
            this.jm_dgv_QuKuan.AllowUserToResizeRows = false;
            this.jm_dgv_QuKuan.BackgroundColor = System.Drawing.Color.White;
            this.jm_dgv_QuKuan.ColumnHeaderColorBegin = System.Drawing.Color.White;
            this.jm_dgv_QuKuan.ColumnHeaderColorEnd = System.Drawing.Color.FromArgb(51, 161, 224);
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.jm_dgv_QuKuan.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.jm_dgv_QuKuan.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.jm_dgv_QuKuan.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8});
            this.jm_dgv_QuKuan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jm_dgv_QuKuan.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.jm_dgv_QuKuan.Location = new System.Drawing.Point(25, 60);
            this.jm_dgv_QuKuan.Name = "jm_dgv_QuKuan";
            this.jm_dgv_QuKuan.PrimaryRowcolorBegin = System.Drawing.Color.White;
            this.jm_dgv_QuKuan.PrimaryRowcolorEnd = System.Drawing.Color.FromArgb(255, 249, 232);
            this.jm_dgv_QuKuan.ReadOnly = true;
            this.jm_dgv_QuKuan.RowHeadersVisible = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Transparent;
            this.jm_dgv_QuKuan.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.jm_dgv_QuKuan.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.Transparent;
            this.jm_dgv_QuKuan.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Transparent;
            this.jm_dgv_QuKuan.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.jm_dgv_QuKuan.RowTemplate.Height = 23;
            this.jm_dgv_QuKuan.SecondaryLength = 2;
            this.jm_dgv_QuKuan.SecondaryRowColorBegin = System.Drawing.Color.White;
            this.jm_dgv_QuKuan.SecondaryRowColorEnd = System.Drawing.Color.White;
            this.jm_dgv_QuKuan.SelectedRowColor1 = System.Drawing.Color.White;
            this.jm_dgv_QuKuan.SelectedRowColor2 = System.Drawing.Color.FromArgb(171, 217, 254);
            this.jm_dgv_QuKuan.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.jm_dgv_QuKuan.Size = new System.Drawing.Size(829, 400);
            this.jm_dgv_QuKuan.SxColumnsIndex = null;
            this.jm_dgv_QuKuan.SxColumnsIndexLen = null;
            this.jm_dgv_QuKuan.TabIndex = 19;
            this.jm_dgv_QuKuan.Zxmlname = "jm_dgv_QuKuan.xml";
            this.jm_dgv_QuKuan.MouseClick += new System.Windows.Forms.MouseEventHandler(this.jm_dgv_QuKuan_MouseClick);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "取款编号";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Visible = false;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "取款日期";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "银行名称";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "取款账户";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "资金去向";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // Column6
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column6.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column6.HeaderText = "取款金额";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "经手人";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "说明";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.jm_rb_BenWeiBi);
            this.panel1.Controls.Add(this.jm_rb_YuanShi);
            this.panel1.Controls.Add(this.jm_lb_BiShu);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.jm_otxt_HeJi);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(25, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(829, 35);
            this.panel1.TabIndex = 18;
            // 
            // jm_lb_BiShu
            // 
            this.jm_lb_BiShu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.jm_lb_BiShu.Location = new System.Drawing.Point(227, 11);
            this.jm_lb_BiShu.Name = "jm_lb_BiShu";
            this.jm_lb_BiShu.Size = new System.Drawing.Size(433, 15);
            this.jm_lb_BiShu.TabIndex = 10;
            this.jm_lb_BiShu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // jm_rb_BenWeiBi
            // 
            this.jm_rb_BenWeiBi.AutoSize = true;
            this.jm_rb_BenWeiBi.Location = new System.Drawing.Point(105, 10);
            this.jm_rb_BenWeiBi.Name = "jm_rb_BenWeiBi";
            this.jm_rb_BenWeiBi.Size = new System.Drawing.Size(107, 16);
            this.jm_rb_BenWeiBi.TabIndex = 9;
            this.jm_rb_BenWeiBi.Text = "本位币换算显示";
            this.jm_rb_BenWeiBi.UseVisualStyleBackColor = true;
            this.jm_rb_BenWeiBi.Click += new System.EventHandler(this.jm_rb_YuanShi_Click);
            // 
            // jm_rb_YuanShi
            // 
            this.jm_rb_YuanShi.AutoSize = true;
            this.jm_rb_YuanShi.Checked = true;
            this.jm_rb_YuanShi.Location = new System.Drawing.Point(19, 10);
            this.jm_rb_YuanShi.Name = "jm_rb_YuanShi";
            this.jm_rb_YuanShi.Size = new System.Drawing.Size(71, 16);
            this.jm_rb_YuanShi.TabIndex = 8;
            this.jm_rb_YuanShi.TabStop = true;
            this.jm_rb_YuanShi.Text = "原始显示";
            this.jm_rb_YuanShi.UseVisualStyleBackColor = true;
            this.jm_rb_YuanShi.Click += new System.EventHandler(this.jm_rb_YuanShi_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(665, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "合计";
            // 
            // jm_otxt_HeJi
            // 
            this.jm_otxt_HeJi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.jm_otxt_HeJi.BackColor = System.Drawing.Color.White;
            this.jm_otxt_HeJi.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jm_otxt_HeJi.Location = new System.Drawing.Point(707, 7);
            this.jm_otxt_HeJi.MaxLen = 30;
            this.jm_otxt_HeJi.Name = "jm_otxt_HeJi";
            this.jm_otxt_HeJi.ReadOnly = true;
            this.jm_otxt_HeJi.Size = new System.Drawing.Size(113, 21);
            this.jm_otxt_HeJi.TabIndex = 2;
            this.jm_otxt_HeJi.Text = "0.00";
            this.jm_otxt_HeJi.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.jm_otxt_HeJi.ZDtype = JMControls.JMDataType.Decimal;
            this.jm_otxt_HeJi.ZFormat = "yyyy-MM-dd";
            this.jm_otxt_HeJi.ZMedian = 2;
            // 
            // toolStrip2
            // 
            this.toolStrip2.BackColor = System.Drawing.Color.White;
            this.toolStrip2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.jm_tsbtn_Add,
            this.jm_tsbtn_Update,
            this.jm_tsbtn_Delete,
            this.toolStripLabel1,
            this.toolStripTextBox1,
            this.jm_tsbtn_Select});
            this.toolStrip2.Location = new System.Drawing.Point(25, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip2.Size = new System.Drawing.Size(829, 25);
            this.toolStrip2.TabIndex = 17;
            this.toolStrip2.Text = "toolStrip1";
            // 
            // jm_tsbtn_Add
            // 
            this.jm_tsbtn_Add.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.jm_tsbtn_Add.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.jm_tsbtn_Add.Image = ((System.Drawing.Image)(resources.GetObject("jm_tsbtn_Add.Image")));
            this.jm_tsbtn_Add.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.jm_tsbtn_Add.Name = "jm_tsbtn_Add";
            this.jm_tsbtn_Add.Size = new System.Drawing.Size(33, 22);
            this.jm_tsbtn_Add.Text = "增加";
            this.jm_tsbtn_Add.Click += new System.EventHandler(this.jm_tsbtn_Add_Click);
            // 
            // jm_tsbtn_Update
            // 
            this.jm_tsbtn_Update.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.jm_tsbtn_Update.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.jm_tsbtn_Update.Image = ((System.Drawing.Image)(resources.GetObject("jm_tsbtn_Update.Image")));
            this.jm_tsbtn_Update.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.jm_tsbtn_Update.Name = "jm_tsbtn_Update";
            this.jm_tsbtn_Update.Size = new System.Drawing.Size(33, 22);
            this.jm_tsbtn_Update.Text = "修改";
            this.jm_tsbtn_Update.Click += new System.EventHandler(this.jm_tsbtn_Update_Click);
            // 
            // jm_tsbtn_Delete
            // 
            this.jm_tsbtn_Delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.jm_tsbtn_Delete.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.jm_tsbtn_Delete.Image = ((System.Drawing.Image)(resources.GetObject("jm_tsbtn_Delete.Image")));
            this.jm_tsbtn_Delete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.jm_tsbtn_Delete.Name = "jm_tsbtn_Delete";
            this.jm_tsbtn_Delete.Size = new System.Drawing.Size(33, 22);
            this.jm_tsbtn_Delete.Text = "删除";
            this.jm_tsbtn_Delete.Click += new System.EventHandler(this.jm_tsbtn_Delete_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(23, 22);
            this.toolStripLabel1.Text = "   ";
            this.toolStripLabel1.Visible = false;
            // 
            // toolStripTextBox1
            // 
            this.toolStripTextBox1.Name = "toolStripTextBox1";
            this.toolStripTextBox1.Size = new System.Drawing.Size(100, 25);
            this.toolStripTextBox1.Visible = false;
            // 
            // jm_tsbtn_Select
            // 
            this.jm_tsbtn_Select.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.jm_tsbtn_Select.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.jm_tsbtn_Select.Image = ((System.Drawing.Image)(resources.GetObject("jm_tsbtn_Select.Image")));
            this.jm_tsbtn_Select.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.jm_tsbtn_Select.Name = "jm_tsbtn_Select";
            this.jm_tsbtn_Select.Size = new System.Drawing.Size(33, 22);
            this.jm_tsbtn_Select.Text = "查询";
            this.jm_tsbtn_Select.Visible = false;
            // 
            // QuKuanLV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.jm_dgv_QuKuan);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.toolStrip1);
            this.Name = "QuKuanLV";
            this.Size = new System.Drawing.Size(854, 460);
            this.Load += new System.EventHandler(this.QuKuanLV_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jm_dgv_QuKuan)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripButton jm_tsbtn_Ri;
        private System.Windows.Forms.ToolStripButton jm_tsbtn_Zhou;
        private System.Windows.Forms.ToolStripButton jm_tsbtn_Yue;
        private System.Windows.Forms.ToolStripButton jm_tsbtn_Nian;
        private System.Windows.Forms.ToolStripButton jm_tsbtn_Quan;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private JMControls.JMDataGridView jm_dgv_QuKuan;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private JMControls.JMTextBox jm_otxt_HeJi;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton jm_tsbtn_Add;
        private System.Windows.Forms.ToolStripButton jm_tsbtn_Update;
        private System.Windows.Forms.ToolStripButton jm_tsbtn_Delete;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox1;
        private System.Windows.Forms.ToolStripButton jm_tsbtn_Select;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private JMControls.JMRadioButton jm_rb_BenWeiBi;
        private JMControls.JMRadioButton jm_rb_YuanShi;
        private System.Windows.Forms.Label jm_lb_BiShu;
    }
}
