/*
 * Shows process report records in a grid, filtered by date range, team, task number and status.
 * Display joins the filter values into an argument list for the stored procedure
 * h_p_Sc_ProcessReportQuery and binds the first returned table to grdMain. Loading is deferred:
 * timer2, enabled in InitializeComponent, fires once and enables timer1, whose single tick sets
 * the default status, restores the saved filters, lays out the grid and runs the first query.
 * oSumGrid is linked to grdMain and grdSum in Load and recomputes totals after each query, column
 * resize or mouse-up in the grid. Several toolbar handlers read the hmainid cell of the current
 * row and open a modal dialog for that record.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DBUtility;
using Pub_Class;
using System.Data;
using DAL;
using Model;
using BLL;
using SQLHelper;

namespace MES
{
    /// <summary>
    /// 工序汇报查询
    /// </summary>
    public class Sc_ProcessReportQuery : System.Windows.Forms.Form
    {
        #region 定义菜单对象

        /// <summary>
        /// 菜单项
        /// </summary>
        public string ModName = "";
        /// <summary>
        /// 菜单显示名称
        /// </summary>
        public string ModCaption="工序汇报查询";
        
        //定义表格的汇总对象
        private ClsGridListSum oSumGrid = new ClsGridListSum();
        #endregion
        private System.Windows.Forms.Panel pPic;
        private System.Windows.Forms.Label lblCaption;
        private ToolStrip Tool;
        private ToolStripButton yl;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton cx;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tc;
        private ToolStripSeparator toolStripSeparator3;
        public System.Windows.Forms.Timer timer1;
        private ToolStripButton hb;
        private ToolStripButton bj;
        private ToolStripButton rk;
        private ToolStripButton sc;
        private ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.Timer timer2;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripButton mrlk;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton bclk;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton pd;
        private ToolStripButton yj;
        private DataGridView grdMain;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbljl;
        private System.Windows.Forms.Label lbldj;
        private DataGridView grdPrint;
        private DataGridView grdSum;
        private ToolStripButton dc;
        private GroupBox groupBox1;
        private ComboBox cmbHStatus;
        private System.Windows.Forms.Label label5;
        private DateTimePicker dtpHBDate;
        private System.Windows.Forms.Label label2;
        private TextBox txtHGroupID;
        private DateTimePicker dtpHEDate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private TextBox txtHBillNo;
        private System.Windows.Forms.Label label3;
        private Button cmdHGroupID;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripSeparator toolStripSeparator12;
        /// <summary>
        /// Both timers are created with this container, so Dispose releases them with it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls; data is loaded later through timer2 and then timer1.
        /// </summary>
        public Sc_ProcessReportQuery()
        {

            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary>
        /// 初始化表格列
        /// </summary>
        private void initGrid()
        {
            // Layout is keyed by this.Name, the same key that DisplayGrid, GetGrid, SaveGrid and
            // DefaultGridView use below.
            Xt_BaseBillFun.initGridRpt(grdMain, this.Name);
        }
        /// <summary>
        /// 显示记录
        /// </summary>
        private void Display()
        {
            ClsCN SqlCn = new ClsCN();
            DataSet ds;

            //构建参数
            string str = "";

            //开始日期
            str = str + ",'" + dtpHBDate.Value.ToShortDateString() + "'";

            //结束日期
            str = str + ",'" + dtpHEDate.Value.ToShortDateString() + "'";

            //班组明细
            str = str + "," + ClsPub.isLong(txtHGroupID.Tag).ToString();

            //单据号
            str=str+",'"+txtHBillNo.Text.Trim().Replace("'", "''")+"'";

            //执行状态
            str = str + ",'" + cmbHStatus.Text.Trim().Replace("'", "''") + "'";

            // Every piece starts with a comma, so Substring(1) removes only the leading one. For
            // example ",'d1','d2',7,'X','全部'" becomes "'d1','d2',7,'X','全部'". Text filters double
            // their single quotes before being wrapped in quotes.
            if (str.Trim().Length > 0)
            {
                str = str.Substring(1, str.Length - 1);
            }

            //执行存储过程
            ds = SqlCn.RunProcReturn("exec h_p_Sc_ProcessReportQuery " + str, "Gy_Czygl", ref ClsPub.sExeReturnInfo);

            // A null DataSet means the call returned nothing; the message filled into
            // ClsPub.sExeReturnInfo through the ref argument is appended to the prompt.
            if (ds == null)
            {
                MessageBox.Show("没有返回任何结果,尝试再次查询！" + ClsPub.sExeReturnInfo);
                return;
            }

            // The grid's columns come from whatever the procedure's first result set contains.
            grdMain.DataSource = ds.Tables[0].DefaultView;

            //获得汇总列
            string sTotalCols;
            sTotalCols = "";
            sTotalCols = Gy_BaseFun.GetTotalCols(ds);
            // The comma-separated column names from GetTotalCols are registered with oSumGrid
            // before the grid is laid out; Total runs last, after DisplayGrid and GetGrid.
            string[] TotalCols = sTotalCols.Split(',');

            oSumGrid.BuildTotalCols(TotalCols);
            Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, "是", 0);

            Xt_BaseBillFun.GetGrid(grdMain, this.Name);

            Total();
            return;
        }
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // Disabled first so this tick runs only once.
            timer1.Enabled = false;

            //默认情况
            cmbHStatus.SelectedIndex = 0;

            //获得查询的过滤信息
            Gy_BaseFun.GetControlInfo(groupBox1, this.Name);

            //加载单据
            initGrid();
            // Runs after GetControlInfo, so the first query uses the restored filter values and
            // not the designer defaults.
            Display();
        }

        private void tc_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        private void bj_Click(object sender, System.EventArgs e)
        {
            //获得选中的单据
            Int64 HInterID=0;
            if (grdMain.CurrentRow == null) return;
            // Nothing happens without a current row or when the hmainid cell converts to 0.
            HInterID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (HInterID == 0) return;

            Sc_CheckRequest frm = new Sc_CheckRequest();
            frm.HInterID = HInterID;

            frm.ShowDialog();
        }
        /// <summary>
        /// 获得表格的列号
        /// </summary>
        /// <param name="sCol"></param>
        /// <returns></returns>
        private int Fun_GetCol(String sCol)
        {
            // Maps a column name to its index in grdMain so handlers do not depend on column
            // order.
            return Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }


        private void Sc_ProcessReportQuery_Load(object sender, System.EventArgs e)
        {
            SetFormCaption();

            // Total relies on these two links to write the sums from grdMain into grdSum.
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
        }

        /// <summary>
        /// 设置单据的标题
        /// </summary>
        private void SetFormCaption()
        {
            this.Text = ModCaption;
            lblCaption.Text = this.Text;
            // initGrid therefore runs here at load and again in timer1_Tick.
            initGrid();
        }

        private void cx_Click(object sender, System.EventArgs e)
        {
            //保存查询条件
            Gy_BaseFun.SaveControlInfo(groupBox1, this.Name);

            // Filters are saved before querying, so the next time the form opens timer1_Tick
            // restores them.
            Display();
        }

        private void xz_Click(object sender, System.EventArgs e)
        {
        }

        private void sc_Click(object sender, System.EventArgs e)
        {
            Sub_DeleteBill();

        }

        /// <summary>
        /// 删除单据
        /// </summary>
        private void Sub_DeleteBill()
        {
            //不允许删除
            return;
        }

        private void timer2_Tick(object sender, System.EventArgs e)
        {
            // timer2 is enabled in the designer; its tick turns itself off and hands off to
            // timer1, so loading starts after the form's load handling.
            timer2.Enabled = false;

            timer1.Enabled = true;

        }

        /// <summary>
        /// 保存表格列宽
        /// </summary>
        private void bclk_Click(object sender, System.EventArgs e)
        {
            // Stores the current column widths under this.Name; mrlk below restores the default
            // layout.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void mrlk_Click(object sender, System.EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }
        private void GraphicsGrid()
        {
            Xt_BaseBillFun.GraphicsGrid(grdMain);
        }

        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            // Runs on every paint of grdMain.
            GraphicsGrid();
        }

        /// <summary>
        /// 进行汇总
        /// </summary>
        private void Total()
        {
            // Skips summing when the grid has no rows or no columns, for example when the query
            // returns zero rows.
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)
            {
                oSumGrid.SetGridsum();
                oSumGrid.Total();
            }
        }


        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Totals are rebuilt after a width change so grdSum reflects the new column widths.
            Total();
        }

        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            Total();
        }

        private void dc_Click(object sender, EventArgs e)
        {
            Gy_BaseFun.DataToExcel(this.Text, grdMain);
        }

        private void cmdHGroupID_Click(object sender, EventArgs e)
        {
            ClsGy_Group_View oView = new ClsGy_Group_View();
            if (oView.RefreshView() == true)
            {
                // Tag holds the team id as a string, which Display converts with isLong; Text only
                // shows the name. Both stay unchanged when the picker returns false.
                txtHGroupID.Tag = oView.oModel.HItemID.ToString();
                txtHGroupID.Text = oView.oModel.HName;
            }
        }

        private void pd_Click(object sender, EventArgs e)
        {
            long HInterID = 0;
            if (grdMain.CurrentRow == null) return;
            // Same selection guard as bj_Click; the id is passed to Sc_CheckOver, which opens
            // modally.
            HInterID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (HInterID == 0) return;

            Sc_CheckOver frm = new Sc_CheckOver();
            frm.HInterID = HInterID;

            frm.ShowDialog();
        }

        private void rk_Click(object sender, EventArgs e)
        {
        }
        private void yj_Click(object sender, EventArgs e)
        {
            long HInterID = 0;
            if (grdMain.CurrentRow == null) return;
            // The id only decides whether the dialog opens; it is not passed to Sc_ProcessMove.
            HInterID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (HInterID == 0) return;

            Sc_ProcessMove frm = new Sc_ProcessMove();

            frm.ShowDialog();
        }

        private void hb_Click(object sender, EventArgs e)
        {
            //通过这个弹出报工单
            long HInterID = 0;
            if (grdMain.CurrentRow == null) return;
            HInterID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hmainid")].Value);
            if (HInterID == 0) return;

            ClsSc_ProcessReport oBill = new ClsSc_ProcessReport();

            // The dialog opens only after the bill loads, and it opens showing the
            // loaded bill.
            if (oBill.ShowBill(HInterID, ref ClsPub.sExeReturnInfo) == true)
            {
                Sc_ProcessReport_Simple frm = new Sc_ProcessReport_Simple();

                // The dialog opens in show status with the loaded bill handed over as BillOld.
                frm.BillStatus = ClsPub.Enum_BillStatus.BillShow;

                frm.BillOld = oBill;

                frm.ShowDialog();
            }
            else
            {
                // Shown whenever ShowBill returns false; sExeReturnInfo is not included in this
                // message.
                MessageBox.Show("单据未找到", "提示");
            }

            oBill = null;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the container that holds timer1 and timer2, then the form's own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Designer layout: the Dock order stacks Tool, the caption panel, the filter box, grdMain
        /// and grdSum; timer2.Enabled = true here starts the deferred load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Sc_ProcessReportQuery));
            this.pPic = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbljl = new System.Windows.Forms.Label();
            this.lbldj = new System.Windows.Forms.Label();
            this.lblCaption = new System.Windows.Forms.Label();
            this.Tool = new System.Windows.Forms.ToolStrip();
            this.dc = new System.Windows.Forms.ToolStripButton();
            this.yl = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.bj = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.pd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.rk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.yj = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.hb = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cx = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.mrlk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.bclk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.sc = new System.Windows.Forms.ToolStripButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.grdMain = new System.Windows.Forms.DataGridView();
            this.grdPrint = new System.Windows.Forms.DataGridView();
            this.grdSum = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmdHGroupID = new System.Windows.Forms.Button();
            this.cmbHStatus = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.dtpHBDate = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.txtHGroupID = new System.Windows.Forms.TextBox();
            this.dtpHEDate = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtHBillNo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pPic.SuspendLayout();
            this.panel1.SuspendLayout();
            this.Tool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pPic
            // 
            this.pPic.BackColor = System.Drawing.Color.White;
            this.pPic.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pPic.BackgroundImage")));
            this.pPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pPic.Controls.Add(this.panel1);
            this.pPic.Controls.Add(this.lblCaption);
            this.pPic.Dock = System.Windows.Forms.DockStyle.Top;
            this.pPic.Location = new System.Drawing.Point(0, 50);
            this.pPic.Name = "pPic";
            this.pPic.Size = new System.Drawing.Size(1022, 32);
            this.pPic.TabIndex = 15;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbljl);
            this.panel1.Controls.Add(this.lbldj);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(808, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(214, 32);
            this.panel1.TabIndex = 7;
            // 
            // lbljl
            // 
            this.lbljl.AutoSize = true;
            this.lbljl.Location = new System.Drawing.Point(24, 30);
            this.lbljl.Name = "lbljl";
            this.lbljl.Size = new System.Drawing.Size(11, 12);
            this.lbljl.TabIndex = 1;
            this.lbljl.Text = " ";
            // 
            // lbldj
            // 
            this.lbldj.AutoSize = true;
            this.lbldj.Location = new System.Drawing.Point(24, 12);
            this.lbldj.Name = "lbldj";
            this.lbldj.Size = new System.Drawing.Size(0, 12);
            this.lbldj.TabIndex = 0;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblCaption.Cursor = System.Windows.Forms.Cursors.No;
            this.lblCaption.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Location = new System.Drawing.Point(12, 7);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(98, 21);
            this.lblCaption.TabIndex = 4;
            this.lblCaption.Text = "单据列表";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Tool
            // 
            this.Tool.AutoSize = false;
            this.Tool.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Tool.BackgroundImage")));
            this.Tool.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Tool.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.Tool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dc,
            this.yl,
            this.toolStripSeparator10,
            this.bj,
            this.toolStripSeparator2,
            this.pd,
            this.toolStripSeparator6,
            this.rk,
            this.toolStripSeparator11,
            this.yj,
            this.toolStripSeparator12,
            this.hb,
            this.toolStripSeparator1,
            this.cx,
            this.toolStripSeparator4,
            this.tc,
            this.toolStripSeparator5,
            this.toolStripSeparator3,
            this.toolStripSeparator9,
            this.mrlk,
            this.toolStripSeparator7,
            this.bclk,
            this.toolStripSeparator8,
            this.sc});
            this.Tool.Location = new System.Drawing.Point(0, 0);
            this.Tool.Name = "Tool";
            this.Tool.Padding = new System.Windows.Forms.Padding(0);
            this.Tool.Size = new System.Drawing.Size(1022, 50);
            this.Tool.Stretch = true;
            this.Tool.TabIndex = 16;
            this.Tool.Text = "toolStrip1";
            // 
            // dc
            // 
            this.dc.AutoSize = false;
            this.dc.Image = ((System.Drawing.Image)(resources.GetObject("dc.Image")));
            this.dc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.dc.ImageTransparentColor = System.Drawing.Color.White;
            this.dc.Name = "dc";
            this.dc.Size = new System.Drawing.Size(43, 47);
            this.dc.Text = "引出";
            this.dc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.dc.Click += new System.EventHandler(this.dc_Click);
            // 
            // yl
            // 
            this.yl.AutoSize = false;
            this.yl.Image = ((System.Drawing.Image)(resources.GetObject("yl.Image")));
            this.yl.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yl.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.yl.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.yl.Name = "yl";
            this.yl.Size = new System.Drawing.Size(43, 47);
            this.yl.Text = "预览";
            this.yl.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yl.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 50);
            // 
            // bj
            // 
            this.bj.AutoSize = false;
            this.bj.Image = ((System.Drawing.Image)(resources.GetObject("bj.Image")));
            this.bj.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bj.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bj.ImageTransparentColor = System.Drawing.Color.White;
            this.bj.Name = "bj";
            this.bj.Size = new System.Drawing.Size(43, 47);
            this.bj.Text = "报检";
            this.bj.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bj.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bj.Click += new System.EventHandler(this.bj_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 50);
            // 
            // pd
            // 
            this.pd.AutoSize = false;
            this.pd.Image = ((System.Drawing.Image)(resources.GetObject("pd.Image")));
            this.pd.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.pd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.pd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pd.Name = "pd";
            this.pd.Size = new System.Drawing.Size(43, 47);
            this.pd.Text = "判定";
            this.pd.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.pd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.pd.Click += new System.EventHandler(this.pd_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 50);
            // 
            // rk
            // 
            this.rk.AutoSize = false;
            this.rk.Image = ((System.Drawing.Image)(resources.GetObject("rk.Image")));
            this.rk.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.rk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.rk.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.rk.Name = "rk";
            this.rk.Size = new System.Drawing.Size(43, 47);
            this.rk.Text = "入库";
            this.rk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.rk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.rk.Click += new System.EventHandler(this.rk_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 50);
            // 
            // yj
            // 
            this.yj.AutoSize = false;
            this.yj.Image = ((System.Drawing.Image)(resources.GetObject("yj.Image")));
            this.yj.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yj.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.yj.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.yj.Name = "yj";
            this.yj.Size = new System.Drawing.Size(43, 47);
            this.yj.Text = "移交";
            this.yj.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yj.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.yj.Visible = false;
            this.yj.Click += new System.EventHandler(this.yj_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 50);
            this.toolStripSeparator12.Visible = false;
            // 
            // hb
            // 
            this.hb.AutoSize = false;
            this.hb.Image = ((System.Drawing.Image)(resources.GetObject("hb.Image")));
            this.hb.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.hb.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.hb.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.hb.Name = "hb";
            this.hb.Size = new System.Drawing.Size(43, 47);
            this.hb.Text = "汇报";
            this.hb.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.hb.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.hb.Visible = false;
            this.hb.Click += new System.EventHandler(this.hb_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 50);
            this.toolStripSeparator1.Visible = false;
            // 
            // cx
            // 
            this.cx.AutoSize = false;
            this.cx.Image = ((System.Drawing.Image)(resources.GetObject("cx.Image")));
            this.cx.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cx.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.cx.ImageTransparentColor = System.Drawing.Color.White;
            this.cx.Name = "cx";
            this.cx.Size = new System.Drawing.Size(43, 47);
            this.cx.Text = "查询";
            this.cx.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cx.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cx.Click += new System.EventHandler(this.cx_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 50);
            // 
            // tc
            // 
            this.tc.AutoSize = false;
            this.tc.Image = ((System.Drawing.Image)(resources.GetObject("tc.Image")));
            this.tc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tc.ImageTransparentColor = System.Drawing.Color.White;
            this.tc.Name = "tc";
            this.tc.Size = new System.Drawing.Size(43, 47);
            this.tc.Text = "退出";
            this.tc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tc.Click += new System.EventHandler(this.tc_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 50);
            this.toolStripSeparator5.Visible = false;
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 50);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 50);
            // 
            // mrlk
            // 
            this.mrlk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mrlk.Image = ((System.Drawing.Image)(resources.GetObject("mrlk.Image")));
            this.mrlk.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mrlk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mrlk.ImageTransparentColor = System.Drawing.Color.White;
            this.mrlk.Name = "mrlk";
            this.mrlk.Size = new System.Drawing.Size(57, 47);
            this.mrlk.Text = "默认列宽";
            this.mrlk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mrlk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.mrlk.Click += new System.EventHandler(this.mrlk_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 50);
            // 
            // bclk
            // 
            this.bclk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.bclk.Image = ((System.Drawing.Image)(resources.GetObject("bclk.Image")));
            this.bclk.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bclk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bclk.ImageTransparentColor = System.Drawing.Color.White;
            this.bclk.Name = "bclk";
            this.bclk.Size = new System.Drawing.Size(57, 47);
            this.bclk.Text = "保存列宽";
            this.bclk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bclk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bclk.Click += new System.EventHandler(this.bclk_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 50);
            // 
            // sc
            // 
            this.sc.AutoSize = false;
            this.sc.Image = ((System.Drawing.Image)(resources.GetObject("sc.Image")));
            this.sc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sc.Name = "sc";
            this.sc.Size = new System.Drawing.Size(43, 47);
            this.sc.Text = "删除";
            this.sc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sc.Visible = false;
            this.sc.Click += new System.EventHandler(this.sc_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // grdMain
            // 
            this.grdMain.AllowUserToAddRows = false;
            this.grdMain.AllowUserToDeleteRows = false;
            this.grdMain.BackgroundColor = System.Drawing.Color.White;
            this.grdMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMain.Location = new System.Drawing.Point(0, 125);
            this.grdMain.Name = "grdMain";
            this.grdMain.ReadOnly = true;
            this.grdMain.RowTemplate.Height = 23;
            this.grdMain.Size = new System.Drawing.Size(1022, 472);
            this.grdMain.TabIndex = 19;
            this.grdMain.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdMain_CellMouseUp);
            this.grdMain.Paint += new System.Windows.Forms.PaintEventHandler(this.grdMain_Paint);
            this.grdMain.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.grdMain_ColumnWidthChanged);
            // 
            // grdPrint
            // 
            this.grdPrint.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdPrint.Location = new System.Drawing.Point(772, 146);
            this.grdPrint.Name = "grdPrint";
            this.grdPrint.RowTemplate.Height = 23;
            this.grdPrint.Size = new System.Drawing.Size(25, 24);
            this.grdPrint.TabIndex = 8;
            this.grdPrint.Visible = false;
            // 
            // grdSum
            // 
            this.grdSum.AllowUserToAddRows = false;
            this.grdSum.AllowUserToDeleteRows = false;
            this.grdSum.BackgroundColor = System.Drawing.SystemColors.Control;
            this.grdSum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSum.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grdSum.Location = new System.Drawing.Point(0, 597);
            this.grdSum.Name = "grdSum";
            this.grdSum.ReadOnly = true;
            this.grdSum.RowTemplate.Height = 23;
            this.grdSum.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdSum.Size = new System.Drawing.Size(1022, 19);
            this.grdSum.TabIndex = 46;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Lavender;
            this.groupBox1.Controls.Add(this.cmdHGroupID);
            this.groupBox1.Controls.Add(this.cmbHStatus);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.dtpHBDate);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtHGroupID);
            this.groupBox1.Controls.Add(this.dtpHEDate);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtHBillNo);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 82);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1022, 43);
            this.groupBox1.TabIndex = 51;
            this.groupBox1.TabStop = false;
            // 
            // cmdHGroupID
            // 
            this.cmdHGroupID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHGroupID.Image")));
            this.cmdHGroupID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHGroupID.Location = new System.Drawing.Point(965, 15);
            this.cmdHGroupID.Name = "cmdHGroupID";
            this.cmdHGroupID.Size = new System.Drawing.Size(22, 22);
            this.cmdHGroupID.TabIndex = 51;
            this.cmdHGroupID.UseVisualStyleBackColor = true;
            this.cmdHGroupID.Click += new System.EventHandler(this.cmdHGroupID_Click);
            // 
            // cmbHStatus
            // 
            this.cmbHStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHStatus.FormattingEnabled = true;
            this.cmbHStatus.Items.AddRange(new object[] {
            "全部",
            "合格",
            "不合格"});
            this.cmbHStatus.Location = new System.Drawing.Point(48, 15);
            this.cmbHStatus.Name = "cmbHStatus";
            this.cmbHStatus.Size = new System.Drawing.Size(81, 20);
            this.cmbHStatus.TabIndex = 10;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 9;
            this.label5.Text = "状态：";
            // 
            // dtpHBDate
            // 
            this.dtpHBDate.Checked = false;
            this.dtpHBDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHBDate.Location = new System.Drawing.Point(217, 15);
            this.dtpHBDate.Name = "dtpHBDate";
            this.dtpHBDate.Size = new System.Drawing.Size(122, 21);
            this.dtpHBDate.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(146, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "开始日期：";
            // 
            // txtHGroupID
            // 
            this.txtHGroupID.Location = new System.Drawing.Point(845, 15);
            this.txtHGroupID.Name = "txtHGroupID";
            this.txtHGroupID.Size = new System.Drawing.Size(125, 21);
            this.txtHGroupID.TabIndex = 8;
            // 
            // dtpHEDate
            // 
            this.dtpHEDate.Checked = false;
            this.dtpHEDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHEDate.Location = new System.Drawing.Point(440, 15);
            this.dtpHEDate.Name = "dtpHEDate";
            this.dtpHEDate.Size = new System.Drawing.Size(122, 21);
            this.dtpHEDate.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(779, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "班    组：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(579, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "任 务 单：";
            // 
            // txtHBillNo
            // 
            this.txtHBillNo.Location = new System.Drawing.Point(645, 15);
            this.txtHBillNo.Name = "txtHBillNo";
            this.txtHBillNo.Size = new System.Drawing.Size(120, 21);
            this.txtHBillNo.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(368, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "结束日期：";
            // 
            // Sc_ProcessReportQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1022, 616);
            this.Controls.Add(this.grdMain);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.grdSum);
            this.Controls.Add(this.pPic);
            this.Controls.Add(this.Tool);
            this.Controls.Add(this.grdPrint);
            this.MinimizeBox = false;
            this.Name = "Sc_ProcessReportQuery";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "单据列表";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Sc_ProcessReportQuery_Load);
            this.pPic.ResumeLayout(false);
            this.pPic.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
