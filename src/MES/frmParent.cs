/*
 * Main window whose production menu opens each query or report form.
 */
using System;
using System.Windows.Forms;
using Pub_Class;

namespace MES
{
    /// <summary>
    /// 主窗体：菜单打开各功能窗体
    /// </summary>
    public class frmParent : System.Windows.Forms.Form
    {
        private System.Windows.Forms.MenuStrip menuMain;
        private System.Windows.Forms.ToolStripMenuItem mnuSc;
        private System.Windows.Forms.ToolStripMenuItem mnuSc_ProcessFlowQuery;
        private System.Windows.Forms.ToolStripMenuItem mnuSc_ProcessReportQuery;
        private System.Windows.Forms.ToolStripMenuItem mnuSc_ProcessReport_Simple;
        private System.Windows.Forms.ToolStripMenuItem mnuSc_DynamicDataQuery;

        public frmParent()
        {
            InitializeComponent();
            // The title is read once here, so ClsPub.CurUserName must already hold the logged-in
            // name.
            this.Text = "生产管理系统  操作员：" + ClsPub.CurUserName;
        }

        private void mnuSc_ProcessFlowQuery_Click(object sender, EventArgs e)
        {
            // Each click creates a new form owned by this window, so repeated clicks open separate
            // copies.
            new Sc_ProcessFlowQuery().Show(this);
        }

        private void mnuSc_ProcessReportQuery_Click(object sender, EventArgs e)
        {
            new Sc_ProcessReportQuery().Show(this);
        }

        private void mnuSc_ProcessReport_Simple_Click(object sender, EventArgs e)
        {
            new Sc_ProcessReport_Simple().Show(this);
        }

        private void mnuSc_DynamicDataQuery_Click(object sender, EventArgs e)
        {
            new Sc_DynamicDataQuery().Show(this);
        }

        private void InitializeComponent()
        {
            this.menuMain = new System.Windows.Forms.MenuStrip();
            this.mnuSc = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSc_ProcessFlowQuery = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSc_ProcessReportQuery = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSc_ProcessReport_Simple = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSc_DynamicDataQuery = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuMain
            // 
            this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSc});
            this.menuMain.Name = "menuMain";
            // 
            // mnuSc
            // 
            this.mnuSc.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSc_ProcessFlowQuery,
            this.mnuSc_ProcessReportQuery,
            this.mnuSc_ProcessReport_Simple,
            this.mnuSc_DynamicDataQuery});
            this.mnuSc.Name = "mnuSc";
            this.mnuSc.Text = "生产管理";
            // 
            // mnuSc_ProcessFlowQuery
            // 
            this.mnuSc_ProcessFlowQuery.Name = "mnuSc_ProcessFlowQuery";
            this.mnuSc_ProcessFlowQuery.Text = "工序流转进度查询";
            this.mnuSc_ProcessFlowQuery.Click += new System.EventHandler(this.mnuSc_ProcessFlowQuery_Click);
            // 
            // mnuSc_ProcessReportQuery
            // 
            this.mnuSc_ProcessReportQuery.Name = "mnuSc_ProcessReportQuery";
            this.mnuSc_ProcessReportQuery.Text = "工序汇报查询";
            this.mnuSc_ProcessReportQuery.Click += new System.EventHandler(this.mnuSc_ProcessReportQuery_Click);
            // 
            // mnuSc_ProcessReport_Simple
            // 
            this.mnuSc_ProcessReport_Simple.Name = "mnuSc_ProcessReport_Simple";
            this.mnuSc_ProcessReport_Simple.Text = "生产快速汇报";
            this.mnuSc_ProcessReport_Simple.Click += new System.EventHandler(this.mnuSc_ProcessReport_Simple_Click);
            // 
            // mnuSc_DynamicDataQuery
            // 
            this.mnuSc_DynamicDataQuery.Name = "mnuSc_DynamicDataQuery";
            this.mnuSc_DynamicDataQuery.Text = "生产效率实时监控";
            this.mnuSc_DynamicDataQuery.Click += new System.EventHandler(this.mnuSc_DynamicDataQuery_Click);
            // 
            // frmParent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.Controls.Add(this.menuMain);
            this.MainMenuStrip = this.menuMain;
            this.Name = "frmParent";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
