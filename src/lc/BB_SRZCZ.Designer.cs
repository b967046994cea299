namespace lc
{
    partial class BB_SRZCZ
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.jmtxt_zh = new JMControls.JMTextBox();
            this.jmbtn_sfasz = new JMControls.JMButton();
            this.jm_dtTmPk_start = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.jm_btn_dayin = new JMControls.JMButton();
            this.label4 = new System.Windows.Forms.Label();
            this.jm_btn_cx = new JMControls.JMButton();
            this.label5 = new System.Windows.Forms.Label();
            this.jmtxtbox_szlb = new JMControls.JMTextBox();
            this.jm_dtTmPk_stop = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.jm_dgv = new JMControls.JMDataGridView();
            this.szlb = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.je = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jm_dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(932, 55);
            this.panel1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("黑体", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(359, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(216, 29);
            this.label2.TabIndex = 0;
            this.label2.Text = "收入支出汇总表";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(872, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "单位：元";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.jmtxt_zh);
            this.panel3.Controls.Add(this.jmbtn_sfasz);
            this.panel3.Controls.Add(this.jm_dtTmPk_start);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.jm_btn_dayin);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.jm_btn_cx);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.jmtxtbox_szlb);
            this.panel3.Controls.Add(this.jm_dtTmPk_stop);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 521);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(932, 55);
            this.panel3.TabIndex = 2;
            // 
            // jmtxt_zh
            // 
            this.jmtxt_zh.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.jmtxt_zh.BackColor = System.Drawing.Color.White;
            this.jmtxt_zh.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jmtxt_zh.Location = new System.Drawing.Point(354, 17);
            this.jmtxt_zh.MaxLen = 30;
            this.jmtxt_zh.Name = "jmtxt_zh";
            this.jmtxt_zh.Size = new System.Drawing.Size(120, 21);
            this.jmtxt_zh.TabIndex = 2;
            this.jmtxt_zh.ZEmptyTextTip = "--双击选择--";
            this.jmtxt_zh.ZFormat = "yyyy-MM-dd";
            this.jmtxt_zh.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.jmtxt_zh_MouseDoubleClick);
            // 
            // jmbtn_sfasz
            // 
            this.jmbtn_sfasz.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.jmbtn_sfasz.Location = new System.Drawing.Point(686, 16);
            this.jmbtn_sfasz.Name = "jmbtn_sfasz";
            this.jmbtn_sfasz.Size = new System.Drawing.Size(87, 23);
            this.jmbtn_sfasz.TabIndex = 4;
            this.jmbtn_sfasz.Text = "查询方案设置";
            this.jmbtn_sfasz.UseVisualStyleBackColor = true;
            this.jmbtn_sfasz.Click += new System.EventHandler(this.jmbtn_sfasz_Click);
            // 
            // jm_dtTmPk_start
            // 
            this.jm_dtTmPk_start.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.jm_dtTmPk_start.CustomFormat = "";
            this.jm_dtTmPk_start.Location = new System.Drawing.Point(67, 17);
            this.jm_dtTmPk_start.Name = "jm_dtTmPk_start";
            this.jm_dtTmPk_start.Size = new System.Drawing.Size(110, 21);
            this.jm_dtTmPk_start.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(179, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 8;
            this.label3.Text = "--";
            // 
            // jm_btn_dayin
            // 
            this.jm_btn_dayin.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.jm_btn_dayin.Location = new System.Drawing.Point(854, 16);
            this.jm_btn_dayin.Name = "jm_btn_dayin";
            this.jm_btn_dayin.Size = new System.Drawing.Size(65, 23);
            this.jm_btn_dayin.TabIndex = 6;
            this.jm_btn_dayin.Text = "打印&p";
            this.jm_btn_dayin.UseVisualStyleBackColor = true;
            this.jm_btn_dayin.Click += new System.EventHandler(this.jm_btn_dayin_Click);
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "日期范围";
            // 
            // jm_btn_cx
            // 
            this.jm_btn_cx.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.jm_btn_cx.Location = new System.Drawing.Point(781, 16);
            this.jm_btn_cx.Name = "jm_btn_cx";
            this.jm_btn_cx.Size = new System.Drawing.Size(65, 23);
            this.jm_btn_cx.TabIndex = 5;
            this.jm_btn_cx.Text = "查询&q";
            this.jm_btn_cx.UseVisualStyleBackColor = true;
            this.jm_btn_cx.Click += new System.EventHandler(this.jm_btn_cx_Click);
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(320, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 9;
            this.label5.Text = "账户";
            // 
            // jmtxtbox_szlb
            // 
            this.jmtxtbox_szlb.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.jmtxtbox_szlb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.jmtxtbox_szlb.Location = new System.Drawing.Point(552, 17);
            this.jmtxtbox_szlb.MaxLen = 30;
            this.jmtxtbox_szlb.Name = "jmtxtbox_szlb";
            this.jmtxtbox_szlb.Size = new System.Drawing.Size(120, 21);
            this.jmtxtbox_szlb.TabIndex = 3;
            this.jmtxtbox_szlb.ZEmptyTextTip = "--双击选择--";
            this.jmtxtbox_szlb.ZFormat = "yyyy-MM-dd";
            this.jmtxtbox_szlb.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.jmtxtbox_szlb_MouseDoubleClick);
            // 
            // jm_dtTmPk_stop
            // 
            this.jm_dtTmPk_stop.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.jm_dtTmPk_stop.CustomFormat = "";
            this.jm_dtTmPk_stop.Location = new System.Drawing.Point(197, 17);
            this.jm_dtTmPk_stop.Name = "jm_dtTmPk_stop";
            this.jm_dtTmPk_stop.Size = new System.Drawing.Size(109, 21);
            this.jm_dtTmPk_stop.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(487, 21);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "收/支类别";
            // 
            // jm_dgv
            // 
            this.jm_dgv.AllowUserToAddRows = false;
            this.jm_dgv.AllowUserToDeleteRows = false;
            this.jm_dgv.AllowUserToOrderColumns = true;
            this.jm_dgv.AllowUserToResizeRows = false;
            this.jm_dgv.BackgroundColor = System.Drawing.Color.White;
            this.jm_dgv.ColumnHeaderColorBegin = System.Drawing.Color.White;
            this.jm_dgv.ColumnHeaderColorEnd = System.Drawing.Color.FromArgb(51, 161, 224);
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.jm_dgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.jm_dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.jm_dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.szlb,
            this.je});
            this.jm_dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jm_dgv.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.jm_dgv.Location = new System.Drawing.Point(0, 55);
            this.jm_dgv.Name = "jm_dgv";
            this.jm_dgv.PrimaryRowcolorBegin = System.Drawing.Color.White;
            this.jm_dgv.PrimaryRowcolorEnd = System.Drawing.Color.FromArgb(255, 249, 232);
            this.jm_dgv.ReadOnly = true;
            this.jm_dgv.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Transparent;
            this.jm_dgv.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.jm_dgv.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.Transparent;
            this.jm_dgv.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Transparent;
            this.jm_dgv.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.jm_dgv.RowTemplate.Height = 23;
            this.jm_dgv.SecondaryLength = 2;
            this.jm_dgv.SecondaryRowColorBegin = System.Drawing.Color.White;
            this.jm_dgv.SecondaryRowColorEnd = System.Drawing.Color.White;
            this.jm_dgv.SelectedRowColor1 = System.Drawing.Color.White;
            this.jm_dgv.SelectedRowColor2 = System.Drawing.Color.FromArgb(171, 217, 254);
            this.jm_dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.jm_dgv.Size = new System.Drawing.Size(932, 466);
            this.jm_dgv.SxColumnsIndex = null;
            this.jm_dgv.SxColumnsIndexLen = null;
            this.jm_dgv.TabIndex = 1;
            this.jm_dgv.Zxmlname = "BB_SRZCZdgv.xml";
            this.jm_dgv.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.jm_dgv_CellFormatting);
            // 
            // szlb
            // 
            this.szlb.HeaderText = "收/支类别";
            this.szlb.Name = "szlb";
            this.szlb.ReadOnly = true;
            this.szlb.Width = 300;
            // 
            // je
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.je.DefaultCellStyle = dataGridViewCellStyle3;
            this.je.HeaderText = "金额(本位币)";
            this.je.Name = "je";
            this.je.ReadOnly = true;
            this.je.Width = 180;
            // 
            // BB_SRZCZ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.jm_dgv);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Name = "BB_SRZCZ";
            this.Size = new System.Drawing.Size(932, 576);
            this.Load += new System.EventHandler(this.BB_SRZCZ_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jm_dgv)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel3;
        private JMControls.JMTextBox jmtxt_zh;
        private JMControls.JMButton jmbtn_sfasz;
        private System.Windows.Forms.DateTimePicker jm_dtTmPk_start;
        private System.Windows.Forms.Label label3;
        private JMControls.JMButton jm_btn_dayin;
        private System.Windows.Forms.Label label4;
        private JMControls.JMButton jm_btn_cx;
        private System.Windows.Forms.Label label5;
        private JMControls.JMTextBox jmtxtbox_szlb;
        private System.Windows.Forms.DateTimePicker jm_dtTmPk_stop;
        private System.Windows.Forms.Label label6;
        private JMControls.JMDataGridView jm_dgv;
        private System.Windows.Forms.DataGridViewTextBoxColumn szlb;
        private System.Windows.Forms.DataGridViewTextBoxColumn je;
    }
}
