namespace lc
{
    partial class QuerySchemeForm
    {
        private System.ComponentModel.IContainer components = null;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.szlbid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.jmdgv_falb = new JMControls.JMDataGridView();
            this.BSFid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BSFname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.szlbdgvck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.szlbdgv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.jmdgv_zh = new JMControls.JMDataGridView();
            this.zhdgvck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.zhname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.jmdgv_szlb = new JMControls.JMDataGridView();
            this.groupBox_szsx = new System.Windows.Forms.GroupBox();
            this.jmcombox_szlb = new JMControls.JMComboBox();
            this.jmcombox_bmsx = new JMControls.JMComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox_szlb = new System.Windows.Forms.GroupBox();
            this.jmckszlb_all = new JMControls.JMCheckBox();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.jmbtn_e = new JMControls.JMButton();
            this.jmbtn_q = new JMControls.JMButton();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.jmckzh_all = new JMControls.JMCheckBox();
            this.groupBox_zh = new System.Windows.Forms.GroupBox();
            this.groupBox_fa = new System.Windows.Forms.GroupBox();
            this.groupBox_fabj = new System.Windows.Forms.GroupBox();
            this.jmbtn_m = new JMControls.JMButton();
            this.jmbtn_d = new JMControls.JMButton();
            this.jmbtn_a = new JMControls.JMButton();
            this.jmdttm_BSFstopdate = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.jmdttm_BSFstartdate = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.jmtxt_BSFname = new JMControls.JMTextBox();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jmdgv_falb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jmdgv_zh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jmdgv_szlb)).BeginInit();
            this.groupBox_szsx.SuspendLayout();
            this.groupBox_szlb.SuspendLayout();
            this.groupBox_zh.SuspendLayout();
            this.groupBox_fa.SuspendLayout();
            this.groupBox_fabj.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox_szsx);
            this.panel1.Controls.Add(this.groupBox_szlb);
            this.panel1.Controls.Add(this.jmbtn_e);
            this.panel1.Controls.Add(this.jmbtn_q);
            this.panel1.Controls.Add(this.groupBox_zh);
            this.panel1.Controls.Add(this.groupBox_fa);
            this.panel1.Controls.Add(this.groupBox_fabj);
            this.panel1.Size = new System.Drawing.Size(811, 541);
            // 
            // szlbid
            // 
            this.szlbid.HeaderText = "收/支编码";
            this.szlbid.Name = "szlbid";
            this.szlbid.ReadOnly = true;
            // 
            // jmdgv_falb
            // 
            this.jmdgv_falb.AllowUserToAddRows = false;
            this.jmdgv_falb.AllowUserToDeleteRows = false;
            this.jmdgv_falb.AllowUserToOrderColumns = true;
            this.jmdgv_falb.AllowUserToResizeColumns = false;
            this.jmdgv_falb.AllowUserToResizeRows = false;
            this.jmdgv_falb.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.jmdgv_falb.BackgroundColor = System.Drawing.Color.White;
            this.jmdgv_falb.ColumnHeaderColorBegin = System.Drawing.Color.White;
            this.jmdgv_falb.ColumnHeaderColorEnd = System.Drawing.Color.FromArgb(51, 161, 224);
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.jmdgv_falb.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.jmdgv_falb.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.jmdgv_falb.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.BSFid,
            this.BSFname});
            this.jmdgv_falb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jmdgv_falb.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.jmdgv_falb.Location = new System.Drawing.Point(3, 17);
            this.jmdgv_falb.Name = "jmdgv_falb";
            this.jmdgv_falb.PrimaryRowcolorBegin = System.Drawing.Color.White;
            this.jmdgv_falb.PrimaryRowcolorEnd = System.Drawing.Color.FromArgb(255, 249, 232);
            this.jmdgv_falb.ReadOnly = true;
            this.jmdgv_falb.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Transparent;
            this.jmdgv_falb.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.jmdgv_falb.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.Transparent;
            this.jmdgv_falb.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Transparent;
            this.jmdgv_falb.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.jmdgv_falb.RowTemplate.Height = 23;
            this.jmdgv_falb.SecondaryLength = 2;
            this.jmdgv_falb.SecondaryRowColorBegin = System.Drawing.Color.White;
            this.jmdgv_falb.SecondaryRowColorEnd = System.Drawing.Color.White;
            this.jmdgv_falb.SelectedRowColor1 = System.Drawing.Color.White;
            this.jmdgv_falb.SelectedRowColor2 = System.Drawing.Color.FromArgb(171, 217, 254);
            this.jmdgv_falb.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.jmdgv_falb.Size = new System.Drawing.Size(217, 320);
            this.jmdgv_falb.SxColumnsIndex = null;
            this.jmdgv_falb.SxColumnsIndexLen = null;
            this.jmdgv_falb.TabIndex = 0;
            this.jmdgv_falb.Zxmlname = null;
            this.jmdgv_falb.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.jmdgv_falb_CellClick);
            // 
            // BSFid
            // 
            this.BSFid.HeaderText = "查询方案ID";
            this.BSFid.Name = "BSFid";
            this.BSFid.ReadOnly = true;
            this.BSFid.Visible = false;
            // 
            // BSFname
            // 
            this.BSFname.HeaderText = "查询方案名称";
            this.BSFname.Name = "BSFname";
            this.BSFname.ReadOnly = true;
            // 
            // szlbdgvck
            // 
            this.szlbdgvck.FillWeight = 40F;
            this.szlbdgvck.HeaderText = "";
            this.szlbdgvck.Name = "szlbdgvck";
            // 
            // szlbdgv
            // 
            this.szlbdgv.FillWeight = 170F;
            this.szlbdgv.HeaderText = "收/支类别";
            this.szlbdgv.Name = "szlbdgv";
            this.szlbdgv.ReadOnly = true;
            // 
            // jmdgv_zh
            // 
            this.jmdgv_zh.AllowUserToAddRows = false;
            this.jmdgv_zh.AllowUserToDeleteRows = false;
            this.jmdgv_zh.AllowUserToOrderColumns = true;
            this.jmdgv_zh.AllowUserToResizeColumns = false;
            this.jmdgv_zh.AllowUserToResizeRows = false;
            this.jmdgv_zh.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.jmdgv_zh.BackgroundColor = System.Drawing.Color.White;
            this.jmdgv_zh.ColumnHeaderColorBegin = System.Drawing.Color.White;
            this.jmdgv_zh.ColumnHeaderColorEnd = System.Drawing.Color.FromArgb(51, 161, 224);
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.jmdgv_zh.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.jmdgv_zh.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.jmdgv_zh.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.zhdgvck,
            this.zhname});
            this.jmdgv_zh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jmdgv_zh.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.jmdgv_zh.Location = new System.Drawing.Point(3, 17);
            this.jmdgv_zh.Name = "jmdgv_zh";
            this.jmdgv_zh.PrimaryRowcolorBegin = System.Drawing.Color.White;
            this.jmdgv_zh.PrimaryRowcolorEnd = System.Drawing.Color.FromArgb(255, 249, 232);
            this.jmdgv_zh.RowHeadersVisible = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Transparent;
            this.jmdgv_zh.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.jmdgv_zh.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.Transparent;
            this.jmdgv_zh.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Transparent;
            this.jmdgv_zh.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.jmdgv_zh.RowTemplate.Height = 23;
            this.jmdgv_zh.SecondaryLength = 2;
            this.jmdgv_zh.SecondaryRowColorBegin = System.Drawing.Color.White;
            this.jmdgv_zh.SecondaryRowColorEnd = System.Drawing.Color.White;
            this.jmdgv_zh.SelectedRowColor1 = System.Drawing.Color.White;
            this.jmdgv_zh.SelectedRowColor2 = System.Drawing.Color.FromArgb(171, 217, 254);
            this.jmdgv_zh.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.jmdgv_zh.Size = new System.Drawing.Size(212, 436);
            this.jmdgv_zh.SxColumnsIndex = null;
            this.jmdgv_zh.SxColumnsIndexLen = null;
            this.jmdgv_zh.TabIndex = 1;
            this.jmdgv_zh.Zxmlname = null;
            // 
            // zhdgvck
            // 
            this.zhdgvck.FillWeight = 40F;
            this.zhdgvck.HeaderText = "";
            this.zhdgvck.Name = "zhdgvck";
            // 
            // zhname
            // 
            this.zhname.FillWeight = 170F;
            this.zhname.HeaderText = "账户名称";
            this.zhname.Name = "zhname";
            this.zhname.ReadOnly = true;
            // 
            // jmdgv_szlb
            // 
            this.jmdgv_szlb.AllowUserToAddRows = false;
            this.jmdgv_szlb.AllowUserToDeleteRows = false;
            this.jmdgv_szlb.AllowUserToOrderColumns = true;
            this.jmdgv_szlb.AllowUserToResizeColumns = false;
            this.jmdgv_szlb.AllowUserToResizeRows = false;
            this.jmdgv_szlb.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.jmdgv_szlb.BackgroundColor = System.Drawing.Color.White;
            this.jmdgv_szlb.ColumnHeaderColorBegin = System.Drawing.Color.White;
            this.jmdgv_szlb.ColumnHeaderColorEnd = System.Drawing.Color.FromArgb(51, 161, 224);
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.jmdgv_szlb.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.jmdgv_szlb.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.jmdgv_szlb.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.szlbdgvck,
            this.szlbid,
            this.szlbdgv});
            this.jmdgv_szlb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jmdgv_szlb.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.jmdgv_szlb.Location = new System.Drawing.Point(3, 17);
            this.jmdgv_szlb.Name = "jmdgv_szlb";
            this.jmdgv_szlb.PrimaryRowcolorBegin = System.Drawing.Color.White;
            this.jmdgv_szlb.PrimaryRowcolorEnd = System.Drawing.Color.FromArgb(255, 249, 232);
            this.jmdgv_szlb.RowHeadersVisible = false;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.Transparent;
            this.jmdgv_szlb.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.jmdgv_szlb.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.Transparent;
            this.jmdgv_szlb.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Transparent;
            this.jmdgv_szlb.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.jmdgv_szlb.RowTemplate.Height = 23;
            this.jmdgv_szlb.SecondaryLength = 2;
            this.jmdgv_szlb.SecondaryRowColorBegin = System.Drawing.Color.White;
            this.jmdgv_szlb.SecondaryRowColorEnd = System.Drawing.Color.White;
            this.jmdgv_szlb.SelectedRowColor1 = System.Drawing.Color.White;
            this.jmdgv_szlb.SelectedRowColor2 = System.Drawing.Color.FromArgb(171, 217, 254);
            this.jmdgv_szlb.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.jmdgv_szlb.Size = new System.Drawing.Size(323, 436);
            this.jmdgv_szlb.SxColumnsIndex = null;
            this.jmdgv_szlb.SxColumnsIndexLen = null;
            this.jmdgv_szlb.TabIndex = 1;
            this.jmdgv_szlb.Zxmlname = null;
            // 
            // groupBox_szsx
            // 
            this.groupBox_szsx.Controls.Add(this.jmcombox_szlb);
            this.groupBox_szsx.Controls.Add(this.jmcombox_bmsx);
            this.groupBox_szsx.Controls.Add(this.label5);
            this.groupBox_szsx.Controls.Add(this.label4);
            this.groupBox_szsx.Location = new System.Drawing.Point(244, 469);
            this.groupBox_szsx.Name = "groupBox_szsx";
            this.groupBox_szsx.Size = new System.Drawing.Size(329, 61);
            this.groupBox_szsx.TabIndex = 1;
            this.groupBox_szsx.TabStop = false;
            this.groupBox_szsx.Text = "收/支筛选";
            // 
            // jmcombox_szlb
            // 
            this.jmcombox_szlb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.jmcombox_szlb.FormattingEnabled = true;
            this.jmcombox_szlb.Items.AddRange(new object[] {
            "全部",
            "收入类",
            "支出类"});
            this.jmcombox_szlb.Location = new System.Drawing.Point(77, 24);
            this.jmcombox_szlb.Name = "jmcombox_szlb";
            this.jmcombox_szlb.Size = new System.Drawing.Size(85, 20);
            this.jmcombox_szlb.TabIndex = 0;
            this.jmcombox_szlb.SelectionChangeCommitted += new System.EventHandler(this.jmcombox_SelectionChangeCommitted);
            // 
            // jmcombox_bmsx
            // 
            this.jmcombox_bmsx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.jmcombox_bmsx.FormattingEnabled = true;
            this.jmcombox_bmsx.Items.AddRange(new object[] {
            "全部",
            "一级",
            "二级"});
            this.jmcombox_bmsx.Location = new System.Drawing.Point(235, 24);
            this.jmcombox_bmsx.Name = "jmcombox_bmsx";
            this.jmcombox_bmsx.Size = new System.Drawing.Size(85, 20);
            this.jmcombox_bmsx.TabIndex = 1;
            this.jmcombox_bmsx.SelectionChangeCommitted += new System.EventHandler(this.jmcombox_SelectionChangeCommitted);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(172, 27);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 3;
            this.label5.Text = "编码筛选";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 27);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "收/支类别";
            // 
            // groupBox_szlb
            // 
            this.groupBox_szlb.Controls.Add(this.jmckszlb_all);
            this.groupBox_szlb.Controls.Add(this.jmdgv_szlb);
            this.groupBox_szlb.Location = new System.Drawing.Point(244, 10);
            this.groupBox_szlb.Name = "groupBox_szlb";
            this.groupBox_szlb.Size = new System.Drawing.Size(329, 456);
            this.groupBox_szlb.TabIndex = 5;
            this.groupBox_szlb.TabStop = false;
            this.groupBox_szlb.Text = "收/支类别";
            // 
            // jmckszlb_all
            // 
            this.jmckszlb_all.AutoSize = true;
            this.jmckszlb_all.Location = new System.Drawing.Point(274, 0);
            this.jmckszlb_all.Name = "jmckszlb_all";
            this.jmckszlb_all.Size = new System.Drawing.Size(48, 16);
            this.jmckszlb_all.TabIndex = 1;
            this.jmckszlb_all.Text = "全选";
            this.jmckszlb_all.UseVisualStyleBackColor = true;
            this.jmckszlb_all.Click += new System.EventHandler(this.jmck_all_Click);
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.HeaderText = "类型";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Visible = false;
            this.dataGridViewTextBoxColumn6.Width = 44;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.HeaderText = "收支";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.Visible = false;
            this.dataGridViewTextBoxColumn7.Width = 37;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.FillWeight = 150F;
            this.dataGridViewTextBoxColumn8.HeaderText = "账户名称";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.Width = 114;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.HeaderText = "账户";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Visible = false;
            this.dataGridViewTextBoxColumn5.Width = 43;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "截止日期";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Visible = false;
            this.dataGridViewTextBoxColumn4.Width = 44;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "开始日期";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Visible = false;
            this.dataGridViewTextBoxColumn3.Width = 44;
            // 
            // jmbtn_e
            // 
            this.jmbtn_e.Location = new System.Drawing.Point(721, 487);
            this.jmbtn_e.Name = "jmbtn_e";
            this.jmbtn_e.Size = new System.Drawing.Size(75, 30);
            this.jmbtn_e.TabIndex = 3;
            this.jmbtn_e.Text = "退出&e";
            this.jmbtn_e.UseVisualStyleBackColor = true;
            this.jmbtn_e.Click += new System.EventHandler(this.jmbtn_e_Click);
            // 
            // jmbtn_q
            // 
            this.jmbtn_q.Location = new System.Drawing.Point(631, 487);
            this.jmbtn_q.Name = "jmbtn_q";
            this.jmbtn_q.Size = new System.Drawing.Size(75, 30);
            this.jmbtn_q.TabIndex = 2;
            this.jmbtn_q.Text = "查询&q";
            this.jmbtn_q.UseVisualStyleBackColor = true;
            this.jmbtn_q.Click += new System.EventHandler(this.jmbtn_q_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "查询方案ID";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Visible = false;
            this.dataGridViewTextBoxColumn1.Width = 44;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "查询方案名称";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 43;
            // 
            // jmckzh_all
            // 
            this.jmckzh_all.AutoSize = true;
            this.jmckzh_all.Location = new System.Drawing.Point(162, 0);
            this.jmckzh_all.Name = "jmckzh_all";
            this.jmckzh_all.Size = new System.Drawing.Size(48, 16);
            this.jmckzh_all.TabIndex = 0;
            this.jmckzh_all.Text = "全选";
            this.jmckzh_all.UseVisualStyleBackColor = true;
            this.jmckzh_all.Click += new System.EventHandler(this.jmck_all_Click);
            // 
            // groupBox_zh
            // 
            this.groupBox_zh.Controls.Add(this.jmckzh_all);
            this.groupBox_zh.Controls.Add(this.jmdgv_zh);
            this.groupBox_zh.Location = new System.Drawing.Point(579, 10);
            this.groupBox_zh.Name = "groupBox_zh";
            this.groupBox_zh.Size = new System.Drawing.Size(218, 456);
            this.groupBox_zh.TabIndex = 6;
            this.groupBox_zh.TabStop = false;
            this.groupBox_zh.Text = "账户";
            // 
            // groupBox_fa
            // 
            this.groupBox_fa.Controls.Add(this.jmdgv_falb);
            this.groupBox_fa.Location = new System.Drawing.Point(15, 10);
            this.groupBox_fa.Name = "groupBox_fa";
            this.groupBox_fa.Size = new System.Drawing.Size(223, 340);
            this.groupBox_fa.TabIndex = 4;
            this.groupBox_fa.TabStop = false;
            this.groupBox_fa.Text = "当前方案列表";
            // 
            // groupBox_fabj
            // 
            this.groupBox_fabj.Controls.Add(this.jmbtn_m);
            this.groupBox_fabj.Controls.Add(this.jmbtn_d);
            this.groupBox_fabj.Controls.Add(this.jmbtn_a);
            this.groupBox_fabj.Controls.Add(this.jmdttm_BSFstopdate);
            this.groupBox_fabj.Controls.Add(this.label3);
            this.groupBox_fabj.Controls.Add(this.jmdttm_BSFstartdate);
            this.groupBox_fabj.Controls.Add(this.label2);
            this.groupBox_fabj.Controls.Add(this.label1);
            this.groupBox_fabj.Controls.Add(this.jmtxt_BSFname);
            this.groupBox_fabj.Location = new System.Drawing.Point(15, 356);
            this.groupBox_fabj.Name = "groupBox_fabj";
            this.groupBox_fabj.Size = new System.Drawing.Size(223, 174);
            this.groupBox_fabj.TabIndex = 0;
            this.groupBox_fabj.TabStop = false;
            this.groupBox_fabj.Text = "方案编辑";
            // 
            // jmbtn_m
            // 
            this.jmbtn_m.Location = new System.Drawing.Point(148, 142);
            this.jmbtn_m.Name = "jmbtn_m";
            this.jmbtn_m.Size = new System.Drawing.Size(63, 23);
            this.jmbtn_m.TabIndex = 5;
            this.jmbtn_m.Text = "更新&m";
            this.jmbtn_m.UseVisualStyleBackColor = true;
            this.jmbtn_m.Click += new System.EventHandler(this.jmbtn_m_Click);
            // 
            // jmbtn_d
            // 
            this.jmbtn_d.Location = new System.Drawing.Point(79, 142);
            this.jmbtn_d.Name = "jmbtn_d";
            this.jmbtn_d.Size = new System.Drawing.Size(63, 23);
            this.jmbtn_d.TabIndex = 4;
            this.jmbtn_d.Text = "删除&d";
            this.jmbtn_d.UseVisualStyleBackColor = true;
            this.jmbtn_d.Click += new System.EventHandler(this.jmbtn_d_Click);
            // 
            // jmbtn_a
            // 
            this.jmbtn_a.Location = new System.Drawing.Point(10, 142);
            this.jmbtn_a.Name = "jmbtn_a";
            this.jmbtn_a.Size = new System.Drawing.Size(63, 23);
            this.jmbtn_a.TabIndex = 3;
            this.jmbtn_a.Text = "添加&a";
            this.jmbtn_a.UseVisualStyleBackColor = true;
            this.jmbtn_a.Click += new System.EventHandler(this.jmbtn_a_Click);
            // 
            // jmdttm_BSFstopdate
            // 
            this.jmdttm_BSFstopdate.Location = new System.Drawing.Point(89, 101);
            this.jmdttm_BSFstopdate.Name = "jmdttm_BSFstopdate";
            this.jmdttm_BSFstopdate.Size = new System.Drawing.Size(117, 21);
            this.jmdttm_BSFstopdate.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 107);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 8;
            this.label3.Text = "截止日期";
            // 
            // jmdttm_BSFstartdate
            // 
            this.jmdttm_BSFstartdate.Location = new System.Drawing.Point(89, 62);
            this.jmdttm_BSFstartdate.Name = "jmdttm_BSFstartdate";
            this.jmdttm_BSFstartdate.Size = new System.Drawing.Size(117, 21);
            this.jmdttm_BSFstartdate.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 67);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "开始日期";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "方案名称";
            // 
            // jmtxt_BSFname
            // 
            this.jmtxt_BSFname.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jmtxt_BSFname.Location = new System.Drawing.Point(89, 23);
            this.jmtxt_BSFname.MaxLen = 100;
            this.jmtxt_BSFname.Name = "jmtxt_BSFname";
            this.jmtxt_BSFname.Size = new System.Drawing.Size(117, 21);
            this.jmtxt_BSFname.TabIndex = 0;
            this.jmtxt_BSFname.ZFormat = "yyyy-MM-dd";
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.FillWeight = 150F;
            this.dataGridViewTextBoxColumn9.HeaderText = "收/支类别";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            this.dataGridViewTextBoxColumn9.Width = 195;
            // 
            // QuerySchemeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(815, 602);
            this.MaximizeBox = false;
            this.Name = "QuerySchemeForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "查询方案设置";
            this.ZIsdrawIcon = true;
            this.ZIsdrawText = true;
            this.Load += new System.EventHandler(this.QuerySchemeForm_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.jmdgv_falb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jmdgv_zh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jmdgv_szlb)).EndInit();
            this.groupBox_szsx.ResumeLayout(false);
            this.groupBox_szsx.PerformLayout();
            this.groupBox_szlb.ResumeLayout(false);
            this.groupBox_szlb.PerformLayout();
            this.groupBox_zh.ResumeLayout(false);
            this.groupBox_zh.PerformLayout();
            this.groupBox_fa.ResumeLayout(false);
            this.groupBox_fabj.ResumeLayout(false);
            this.groupBox_fabj.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox_szsx;
        private JMControls.JMComboBox jmcombox_szlb;
        private JMControls.JMComboBox jmcombox_bmsx;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox_szlb;
        private JMControls.JMDataGridView jmdgv_szlb;
        private System.Windows.Forms.DataGridViewCheckBoxColumn szlbdgvck;
        private System.Windows.Forms.DataGridViewTextBoxColumn szlbid;
        private System.Windows.Forms.DataGridViewTextBoxColumn szlbdgv;
        private JMControls.JMButton jmbtn_e;
        private JMControls.JMButton jmbtn_q;
        private System.Windows.Forms.GroupBox groupBox_zh;
        private JMControls.JMCheckBox jmckzh_all;
        private JMControls.JMDataGridView jmdgv_zh;
        private System.Windows.Forms.DataGridViewCheckBoxColumn zhdgvck;
        private System.Windows.Forms.DataGridViewTextBoxColumn zhname;
        private System.Windows.Forms.GroupBox groupBox_fa;
        private JMControls.JMDataGridView jmdgv_falb;
        private System.Windows.Forms.GroupBox groupBox_fabj;
        private JMControls.JMButton jmbtn_m;
        private JMControls.JMButton jmbtn_d;
        private JMControls.JMButton jmbtn_a;
        private System.Windows.Forms.DateTimePicker jmdttm_BSFstopdate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker jmdttm_BSFstartdate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private JMControls.JMTextBox jmtxt_BSFname;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn BSFid;
        private System.Windows.Forms.DataGridViewTextBoxColumn BSFname;
        private JMControls.JMCheckBox jmckszlb_all;
    }
}
