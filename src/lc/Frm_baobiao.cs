/*
 * A report dialog that hosts six report controls, one per tab page, and keeps the inherited
 * help-path setting in step with the selected tab. The constructor runs the designer code first,
 * then creates each report control, adds it to its page and docks it to fill the page. Load sets
 * the help anchor for the first tab, and the tab-change handler maps tab indexes 0 through 5 to
 * anchors in order. The order of Controls.Add calls in InitializeComponent fixes which index each
 * page has, so reordering pages also requires changing the index-to-anchor mapping.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using gy;

namespace lc
{
    /// <summary>
    /// 报表对话框
    /// </summary>
    public class Frm_baobiao : FormFather
    {
        /// <summary>
        /// The hosting tab control, whose SelectedIndex drives the help anchor chosen in
        /// jmTabControl1_SelectedIndexChanged.
        /// </summary>
        private JMControls.JMTabControl jmTabControl1;
        private System.Windows.Forms.TabPage jm_tbPg_zhhz;
        private System.Windows.Forms.TabPage jm_tbPg_zhmx;
        private System.Windows.Forms.TabPage jm_tbPg_srzc;
        private System.Windows.Forms.TabPage jm_tbPg_zcfz;
        private System.Windows.Forms.TabPage jm_tbPg_kyzj;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.TabPage jm_tbPg_zhxx;

        /// <summary>
        /// 报表对话框构造函数
        /// </summary>
        public Frm_baobiao()
        {
            // The inherited flag is set before InitializeComponent runs.
            _isSaveData = true;
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            //账户汇总表
            BB_ZHHZ m_frm_fx_zhhz = new BB_ZHHZ();
            // The report controls are created in code instead of by the designer, so each must be
            // added to a page that InitializeComponent has already built.
            jm_tbPg_zhhz.Controls.Add(m_frm_fx_zhhz);
            // Fill docking makes the report resize together with its tab page.
            m_frm_fx_zhhz.Dock = DockStyle.Fill;

            //账户明细表
            BB_ZHMX m_frm_fx_zhmx = new BB_ZHMX();
            jm_tbPg_zhmx.Controls.Add(m_frm_fx_zhmx);
            m_frm_fx_zhmx.Dock = DockStyle.Fill;

            //收入支出总表
            BB_SRZCZ m_frm_fx_srzcz = new BB_SRZCZ();
            this.jm_tbPg_srzc.Controls.Add(m_frm_fx_srzcz);
            m_frm_fx_srzcz.Dock = DockStyle.Fill;

            //资产负债表
            BB_ZCFZ m_frm_fx_zcfz = new BB_ZCFZ();
            this.jm_tbPg_zcfz.Controls.Add(m_frm_fx_zcfz);
            m_frm_fx_zcfz.Dock = DockStyle.Fill;

            //可用资金分析
            BB_KYZJFX m_frm_fx_kyzjfx = new BB_KYZJFX();
            jm_tbPg_kyzj.Controls.Add(m_frm_fx_kyzjfx);
            m_frm_fx_kyzjfx.Dock = DockStyle.Fill;

            //综合信息统计
            BB_ZHXXTJ m_frm_fx_zhxxtj = new BB_ZHXXTJ();
            jm_tbPg_zhxx.Controls.Add(m_frm_fx_zhxxtj);
            m_frm_fx_zhxxtj.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// 加载处理函数
        /// </summary>
        private void Frm_baobiao_Load(object sender, EventArgs e)
        {
            // 
            // 根据用户点击的按钮加载不同的帮助文档
            // 统一为一个.htm文件不同book位置   【账户汇总表】doc.htm#_Toc304367344
            //                                【账户明细表】doc.htm#_Toc304367345
            //                                【收入支出汇总表】doc.htm#_Toc304367346
            //                                【资产负债表】doc.htm#_Toc304367347
            //                                【可用资金分析表】doc.htm#_Toc304367348
            //                                【经费统计表】doc.htm#_Toc304367349

            base.ZHelpPaht = "doc.htm#_Toc304367344";
        }

        /// <summary>
        /// 切换页面后设置对应的帮助文档位置
        /// </summary>
        private void jmTabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Show the help file after turn the page.
            if (jmTabControl1.SelectedIndex == 0)
            {
                // This is the same anchor that Load sets, so switching back to the first tab
                // restores the initial help location.
                base.ZHelpPaht = "doc.htm#_Toc304367344";
            }
            else if (jmTabControl1.SelectedIndex == 1)
            {
                base.ZHelpPaht = "doc.htm#_Toc304367345";
            }
            else if (jmTabControl1.SelectedIndex == 2)
            {
                base.ZHelpPaht = "doc.htm#_Toc304367346";
            }
            else if (jmTabControl1.SelectedIndex == 3)
            {
                base.ZHelpPaht = "doc.htm#_Toc304367347";
            }
            else if (jmTabControl1.SelectedIndex == 4)
            {
                base.ZHelpPaht = "doc.htm#_Toc304367348";
            }
            else if (jmTabControl1.SelectedIndex == 5)
            {
                // Index 5 is the last page. Any other value, such as -1 when no tab is selected,
                // leaves ZHelpPaht as it was.
                base.ZHelpPaht = "doc.htm#_Toc304367349";
            }
        }


        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    // The designer container is disposed only on an explicit Dispose call, not
                    // from finalization.
                    components.Dispose();
                }
            }
            // The base form is still disposed even when components is null.
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.jmTabControl1 = new JMControls.JMTabControl();
            this.jm_tbPg_zhhz = new System.Windows.Forms.TabPage();
            this.jm_tbPg_zhmx = new System.Windows.Forms.TabPage();
            this.jm_tbPg_srzc = new System.Windows.Forms.TabPage();
            this.jm_tbPg_zcfz = new System.Windows.Forms.TabPage();
            this.jm_tbPg_kyzj = new System.Windows.Forms.TabPage();
            this.jm_tbPg_zhxx = new System.Windows.Forms.TabPage();
            this.panel1.SuspendLayout();
            this.jmTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.jmTabControl1);
            this.panel1.Size = new System.Drawing.Size(941, 537);
            // 
            // jmTabControl1
            // 
            this.jmTabControl1.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(79)))), ((int)(((byte)(125)))));
            this.jmTabControl1.Controls.Add(this.jm_tbPg_zhhz);
            this.jmTabControl1.Controls.Add(this.jm_tbPg_zhmx);
            this.jmTabControl1.Controls.Add(this.jm_tbPg_srzc);
            this.jmTabControl1.Controls.Add(this.jm_tbPg_zcfz);
            this.jmTabControl1.Controls.Add(this.jm_tbPg_kyzj);
            this.jmTabControl1.Controls.Add(this.jm_tbPg_zhxx);
            this.jmTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.jmTabControl1.Location = new System.Drawing.Point(0, 0);
            this.jmTabControl1.Name = "jmTabControl1";
            this.jmTabControl1.SelectedIndex = 0;
            this.jmTabControl1.Size = new System.Drawing.Size(941, 537);
            this.jmTabControl1.TabIndex = 0;
            this.jmTabControl1.SelectedIndexChanged += new System.EventHandler(this.jmTabControl1_SelectedIndexChanged);
            // 
            // jm_tbPg_zhhz
            // 
            this.jm_tbPg_zhhz.Location = new System.Drawing.Point(4, 25);
            this.jm_tbPg_zhhz.Name = "jm_tbPg_zhhz";
            this.jm_tbPg_zhhz.Padding = new System.Windows.Forms.Padding(3);
            this.jm_tbPg_zhhz.Size = new System.Drawing.Size(933, 508);
            this.jm_tbPg_zhhz.TabIndex = 0;
            this.jm_tbPg_zhhz.Text = "账户汇总表";
            this.jm_tbPg_zhhz.UseVisualStyleBackColor = true;
            // 
            // jm_tbPg_zhmx
            // 
            this.jm_tbPg_zhmx.Location = new System.Drawing.Point(4, 25);
            this.jm_tbPg_zhmx.Name = "jm_tbPg_zhmx";
            this.jm_tbPg_zhmx.Padding = new System.Windows.Forms.Padding(3);
            this.jm_tbPg_zhmx.Size = new System.Drawing.Size(933, 508);
            this.jm_tbPg_zhmx.TabIndex = 1;
            this.jm_tbPg_zhmx.Text = "账户明细表";
            this.jm_tbPg_zhmx.UseVisualStyleBackColor = true;
            // 
            // jm_tbPg_srzc
            // 
            this.jm_tbPg_srzc.Location = new System.Drawing.Point(4, 25);
            this.jm_tbPg_srzc.Name = "jm_tbPg_srzc";
            this.jm_tbPg_srzc.Size = new System.Drawing.Size(933, 508);
            this.jm_tbPg_srzc.TabIndex = 2;
            this.jm_tbPg_srzc.Text = "收入支出总表";
            this.jm_tbPg_srzc.UseVisualStyleBackColor = true;
            // 
            // jm_tbPg_zcfz
            // 
            this.jm_tbPg_zcfz.Location = new System.Drawing.Point(4, 25);
            this.jm_tbPg_zcfz.Name = "jm_tbPg_zcfz";
            this.jm_tbPg_zcfz.Size = new System.Drawing.Size(933, 508);
            this.jm_tbPg_zcfz.TabIndex = 3;
            this.jm_tbPg_zcfz.Text = "资产负债表";
            this.jm_tbPg_zcfz.UseVisualStyleBackColor = true;
            // 
            // jm_tbPg_kyzj
            // 
            this.jm_tbPg_kyzj.Location = new System.Drawing.Point(4, 25);
            this.jm_tbPg_kyzj.Name = "jm_tbPg_kyzj";
            this.jm_tbPg_kyzj.Size = new System.Drawing.Size(933, 508);
            this.jm_tbPg_kyzj.TabIndex = 4;
            this.jm_tbPg_kyzj.Text = "可用资金分析表";
            this.jm_tbPg_kyzj.UseVisualStyleBackColor = true;
            // 
            // jm_tbPg_zhxx
            // 
            this.jm_tbPg_zhxx.Location = new System.Drawing.Point(4, 25);
            this.jm_tbPg_zhxx.Name = "jm_tbPg_zhxx";
            this.jm_tbPg_zhxx.Size = new System.Drawing.Size(933, 508);
            this.jm_tbPg_zhxx.TabIndex = 5;
            this.jm_tbPg_zhxx.Text = "综合信息统计";
            this.jm_tbPg_zhxx.UseVisualStyleBackColor = true;
            // 
            // Frm_baobiao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(945, 598);
            this.Name = "Frm_baobiao";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "财务分析报表";
            this.ZIsdrawIcon = true;
            this.ZIsdrawText = true;
            this.Load += new System.EventHandler(this.Frm_baobiao_Load);
            this.panel1.ResumeLayout(false);
            this.jmTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
