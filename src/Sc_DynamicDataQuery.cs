/*
 * Lists production-order rows from a stored procedure in grdMain, filtered by the order-number box
 * and by a code taken from the tree node the user clicks. The tree is built on load, while the
 * grid is first filled by a one-shot timer tick. The start, end and report actions read ids from
 * the grid's current row and check start and end status through ClsSc_ICMOBillStatus_Tmp. Every
 * action that changes data then reloads the whole list with Display("0"). Grid column widths are
 * saved per form name, both on closing and on demand.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Pub_Class;

namespace MES
{
    public partial class Sc_DynamicDataQuery : Form
    {
        private const string ModName = "资源";
        /// <summary>
        /// Passed to both tree loaders, so it picks the data that LoadTree and LoadAllNodes read.
        /// </summary>
        private const string BillName = "Gy_Source";

        public long HItemID;
        /// <summary>
        /// Cleared on every successful Display.
        /// </summary>
        public string sCondition;

        /// <summary>
        /// Both column indexes are looked up again after each successful Display, because binding a
        /// new table can change the column order.
        /// </summary>
        private int HItemIDCol = 0;
        private int HNumberCol = 0;
        private SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
        /// <summary>
        /// Starts as a blank node, so cx_Click can read Name before any tree click; an empty Name
        /// fails the length check and the query gets "0".
        /// </summary>
        private TreeNode CurNode = new TreeNode();

        /// <summary>
        /// Sub_WorkQtyReport overwrites HInterID, HEntryID and HBillNo from the current row, and
        /// Sub_QualityReport overwrites HBillNo.
        /// </summary>
        public long HInterID = 0;
        public long HEntryID = 0;
        public string HBillNo = "";
        public string HSourceNumber = "";
        public string HSourceName = "";
        public string HMaterNumber = "";
        public string HMaterName = "";
        public string HMaterModel = "";
        public string HUnitName = "";
        public double HPlanQty = 0;
        public double HQty = 0;

        public Sc_DynamicDataQuery()
        {
            InitializeComponent();
        }

        private void Sc_DynamicDataQuery_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Widths are saved under this.Name, the same key that DisplayGrid reads back in
            // Display.
            ClsPub.SaveGridView(grdMain, this.Name, ClsPub.AppPath);
        }

        private void Sc_DynamicDataQuery_Load(object sender, EventArgs e)
        {
            // Only the tree and the grid settings are prepared here; timer1 fills the grid on its
            // first tick.
            LoadTree();
            initGrid();
        }

        private void LoadAllNodes(TreeNode sNode)
        {
            DBUtility.Gy_BaseFun.LoadAllNodes(sNode, BillName);
        }

        private void LoadTree()
        {
            // The department Tag is "0" whenever the department text has been cleared, because
            // txtHDeptID_TextChanged resets it.
            DBUtility.Gy_BaseFun.LoadTree(tv, imageList1, txtHDeptID.Text, BillName, ClsPub.isLong(txtHDeptID.Tag));
        }

        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cx_Click(object sender, EventArgs e)
        {
            // Drops the node name's first character to get the code, e.g. "A12" becomes "12". A
            // name shorter than two characters sends "0".
            string sCode = "0";
            if (CurNode.Name.Length >= 2)
            {
                sCode = CurNode.Name.Substring(1, CurNode.Name.Length - 1);
            }
            Display(sCode);
        }

        private int Fun_GetCol(string sCol)
        {
            return DBUtility.Gy_BaseFun.Fun_GetCol(sCol, grdMain);
        }

        private void tv_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            CurNode = e.Node;
            if (CurNode != null)
            {
                // Children are loaded lazily, only for a node that has none yet.
                if (CurNode.Nodes.Count == 0)
                    LoadAllNodes(CurNode);
                FindRow(CurNode.Name);
            }
        }

        private void FindRow(string sCode)
        {
            // Unlike cx_Click, a name shorter than two characters is passed on unchanged rather
            // than replaced by "0".
            if (sCode.Length >= 2)
            {
                sCode = sCode.Substring(1, sCode.Length - 1);
            }
            Display(sCode);
        }

        private void bclk_Click(object sender, EventArgs e)
        {
            ClsPub.SaveGridView(grdMain, this.Name, ClsPub.AppPath);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            // Saving right after the reset makes the default widths persist to the next load.
            ClsPub.DefaultGridView(grdMain);
            ClsPub.SaveGridView(grdMain, this.Name, ClsPub.AppPath);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is disabled before Display runs, so the load happens once; a failure
            // message box pumps messages, and a still-enabled timer could tick again meanwhile.
            timer1.Enabled = false;
            Display("0");
        }

        private void initGrid()
        {
            DBUtility.Gy_BaseFun.initGrid(grdMain);
            // Set after the shared grid setup so that this height overrides whatever that setup
            // applies.
            grdMain.ColumnHeadersHeight = 45;
        }

        private void Display(string sSource)
        {
            SQLHelper.ClsCN oCN = new SQLHelper.ClsCN();
            DataSet DS;
            string sSql = "";
            // The order-number text becomes a LIKE pattern with quotes doubled, and the code is
            // converted to a number. For example, "MO01" and "12" give exec
            // h_p_Sc_DynamicDataQueryList '%MO01%',12.
            sSql = "exec h_p_Sc_DynamicDataQueryList '%" + txtHICMOBillNo.Text.Replace("'", "''") + "%'," + ClsPub.isLong(sSource).ToString();
            DS = oCN.RunProcReturn(sSql, "xt_xtgnb", ref ClsPub.sExeReturnInfo);
            // A null DataSet means failure, and the reason is in the shared ClsPub.sExeReturnInfo,
            // which is filled by ref.
            if (DS == null)
            {
                MessageBox.Show("显示失败！原因：" + ClsPub.sExeReturnInfo);
            }
            else
            {
                grdMain.DataSource = DS.Tables[0].DefaultView;
                // Columns exist only after binding, so layout restore and the column lookups below
                // must come after the DataSource assignment.
                DBUtility.Gy_BaseFun.DisplayGrid(grdMain, this.Name);
                HItemIDCol = Fun_GetCol("HItemID");
                HNumberCol = Fun_GetCol("资源代码");
                sCondition = "";
            }
        }

        private void cmdLoadTree_Click(object sender, EventArgs e)
        {
            LoadTree();
        }

        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_Department_View oDept = new DAL.ClsGy_Department_View();
            // On success, Text is set before Tag, so TextChanged does not reset a Tag that is
            // about to be replaced by the chosen id.
            if (oDept.RefreshView())
            {
                txtHDeptID.Text = oDept.oModel.HName;
                txtHDeptID.Tag = oDept.oModel.HItemID.ToString();
                txtHDeptNumber.Text = oDept.oModel.HNumber;
            }
            else
            {
                // Clearing the text fires txtHDeptID_TextChanged, which sets Tag to "0" before
                // LoadTree, so the tree is no longer filtered by the previous department.
                txtHDeptID.Text = "";
                txtHDeptNumber.Text = "";
            }
            LoadTree();
        }

        private void kg_Click(object sender, EventArgs e)
        {
            Sub_Start();
        }

        private void Sub_Start()
        {
            DAL.ClsSc_ICMOBillStatus_Tmp oStatus = new DAL.ClsSc_ICMOBillStatus_Tmp();
            long lngInterID = 0;
            long lngEntryID = 0;
            long lngSourceID = 0;
            string sBillNo = "";
            // With no current row, nothing happens and the grid is not refreshed.
            if (grdMain.CurrentRow == null)
                return;
            int iRow = grdMain.CurrentRow.Index;
            // Each cell is located by column name on every call, so renamed columns in the
            // procedure's result must keep these names.
            lngSourceID = ClsPub.isLong(grdMain.Rows[iRow].Cells[Fun_GetCol("hsourceid")].Value);
            lngInterID = ClsPub.isLong(grdMain.Rows[iRow].Cells[Fun_GetCol("hmainid")].Value);
            lngEntryID = ClsPub.isLong(grdMain.Rows[iRow].Cells[Fun_GetCol("hsubid")].Value);
            sBillNo = ClsPub.isStrNull(grdMain.Rows[iRow].Cells[Fun_GetCol("生产订单")].Value);
            // A row without an order id returns silently, with no message and no refresh.
            if (lngInterID == 0)
                return;
            // The finished check runs before the started check, so an order that is both reports
            // as finished.
            if (oStatus.IsEnded(lngInterID, lngEntryID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("生产订单号：" + sBillNo + "，已经完工，无需开工！", "提示");
                return;
            }
            if (oStatus.IsStarted(lngInterID, lngEntryID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("生产订单号：" + sBillNo + "，正在工作中！", "提示");
                return;
            }
            // The grid is reloaded whether or not the start succeeded; a failed start shows no
            // message, and its reason is left in ClsPub.sExeReturnInfo.
            if (oStatus.Fun_SetStart(lngInterID, lngEntryID, lngSourceID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("生产订单号：" + sBillNo + "，开工！", "提示");
            }
            Display("0");
        }

        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            // Whitespace-only text also counts as empty, which resets the department id to "0".
            if (txtHDeptID.Text.Trim() == "")
            {
                txtHDeptID.Tag = "0";
            }
        }

        private void wg_Click(object sender, EventArgs e)
        {
            Sub_End();
        }

        private void Sub_End()
        {
            DAL.ClsSc_ICMOBillStatus_Tmp oStatus = new DAL.ClsSc_ICMOBillStatus_Tmp();
            long lngInterID = 0;
            long lngEntryID = 0;
            string sBillNo = "";
            if (grdMain.CurrentRow == null)
                return;
            int iRow = grdMain.CurrentRow.Index;
            lngInterID = ClsPub.isLong(grdMain.Rows[iRow].Cells[Fun_GetCol("hmainid")].Value);
            lngEntryID = ClsPub.isLong(grdMain.Rows[iRow].Cells[Fun_GetCol("hsubid")].Value);
            sBillNo = ClsPub.isStrNull(grdMain.Rows[iRow].Cells[Fun_GetCol("生产订单")].Value);
            if (lngInterID == 0)
                return;
            // Ending requires the reverse order of checks to Sub_Start: the order must be started
            // first, then not yet finished.
            if (!oStatus.IsStarted(lngInterID, lngEntryID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("生产订单号：" + sBillNo + "，未开工！", "提示");
                return;
            }
            if (oStatus.IsEnded(lngInterID, lngEntryID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("生产订单号：" + sBillNo + "，已完工！", "提示");
                return;
            }
            if (oStatus.Fun_SetEnd(lngInterID, lngEntryID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("生产订单号：" + sBillNo + "，完工！", "提示");
            }
            Display("0");
        }

        private void gq_Click(object sender, EventArgs e)
        {
            Sub_Pause();
        }

        private void Sub_Pause()
        {
        }

        private void yc_Click(object sender, EventArgs e)
        {
            Sub_DataIn();
        }

        private void Sub_DataIn()
        {
        }

        private void clhb_Click(object sender, EventArgs e)
        {
            Sub_WorkQtyReport();
        }

        private void Sub_WorkQtyReport()
        {
            Sc_ICMOBillWorkQtyStatus_Tmp oFrm = new Sc_ICMOBillWorkQtyStatus_Tmp();
            DAL.ClsSc_ICMOBillWorkQtyStatus_Tmp oWorkQty = new DAL.ClsSc_ICMOBillWorkQtyStatus_Tmp();
            DAL.ClsSc_ICMOBillStatus_Tmp oStatus = new DAL.ClsSc_ICMOBillStatus_Tmp();
            DAL.ClsGy_Source_View oSource = new DAL.ClsGy_Source_View();
            DAL.ClsGy_Material_View oMater = new DAL.ClsGy_Material_View();
            DAL.ClsGy_Unit_View oUnit = new DAL.ClsGy_Unit_View();
            long lngInterID = 0;
            if (grdMain.CurrentRow == null)
                return;
            int iRow = grdMain.CurrentRow.Index;
            // lngInterID and HInterID come from the same hmainid cell. The status checks use
            // HInterID, while the bill lookup and the dialog use lngInterID.
            lngInterID = ClsPub.isLong(grdMain.Rows[iRow].Cells[Fun_GetCol("hmainid")].Value);
            HInterID = ClsPub.isLong(grdMain.Rows[iRow].Cells[Fun_GetCol("hmainid")].Value);
            HEntryID = ClsPub.isLong(grdMain.Rows[iRow].Cells[Fun_GetCol("hsubid")].Value);
            HBillNo = ClsPub.isStrNull(grdMain.Rows[iRow].Cells[Fun_GetCol("生产订单")].Value);
            if (!oStatus.IsStarted(HInterID, HEntryID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("生产订单号：" + HBillNo + "，未开工！", "提示");
                return;
            }
            if (oStatus.IsEnded(HInterID, HEntryID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("生产订单号：" + HBillNo + "，已经完工！", "提示");
                return;
            }
            // The dialog opens only when ShowBill finds the order. Source, material and unit
            // fields stay blank when their lookup finds nothing.
            if (oStatus.ShowBill(lngInterID, ref ClsPub.sExeReturnInfo))
            {
                oFrm.txtHICMOBillNo.Text = oStatus.omodel.HICMOBillNo;
                oFrm.txtHSplitNO.Text = oStatus.omodel.HSplitNO;
                oFrm.txtHSourceNumber.Tag = oStatus.omodel.HSourceID;
                if (oSource.GetInfoByID(oStatus.omodel.HSourceID))
                {
                    oFrm.txtHSourceNumber.Text = oSource.omodel.HNumber;
                    oFrm.txtHSourceName.Text = oSource.omodel.HName;
                }
                if (oMater.GetInfoByID(oStatus.omodel.HMaterID))
                {
                    oFrm.txtHMaterNumber.Text = oMater.omodel.HNumber;
                    oFrm.txtHMaterName.Text = oMater.omodel.HName;
                    oFrm.txtHMaterModel.Text = oMater.omodel.HModel;
                }
                if (oUnit.GetInfoByID(oStatus.omodel.HUnitID))
                {
                    oFrm.txtHUnitName.Text = oUnit.omodel.HName;
                }
                oFrm.txtHPlanQty.Text = oStatus.omodel.HPlanQty.ToString();
                oFrm.txtHDayQty.Text = oStatus.omodel.HDatePlanQty.ToString();
                oFrm.txtHBarCode.Text = "";
                oFrm.txtHPieceQty.Text = "";
                // The reported quantity defaults to the daily planned quantity, and the barcode
                // and piece quantity start empty.
                oFrm.txtHQty.Text = oStatus.omodel.HDatePlanQty.ToString();
                oFrm.HSourceInterID = lngInterID;
                oFrm.ShowDialog();
                oFrm.Dispose();
            }
            // Runs after the dialog closes, and also when ShowBill failed. If the work-quantity
            // record counts as ended, the order status is set to ended too.
            if (oWorkQty.IsEnded(lngInterID, ref ClsPub.sExeReturnInfo))
            {
                oStatus.Fun_SetEnd(HInterID, HEntryID, ref ClsPub.sExeReturnInfo);
            }
            Display("0");
        }

        private void Sub_QualityReport()
        {
            Sc_ICMOBillQualityStatus_Tmp oFrm = new Sc_ICMOBillQualityStatus_Tmp();
            DAL.ClsSc_ICMOBillStatus_Tmp oStatus = new DAL.ClsSc_ICMOBillStatus_Tmp();
            DAL.ClsGy_Source_View oSource = new DAL.ClsGy_Source_View();
            DAL.ClsGy_Material_View oMater = new DAL.ClsGy_Material_View();
            DAL.ClsGy_Unit_View oUnit = new DAL.ClsGy_Unit_View();
            long lngInterID = 0;
            if (grdMain.CurrentRow == null)
                return;
            int iRow = grdMain.CurrentRow.Index;
            lngInterID = ClsPub.isLong(grdMain.Rows[iRow].Cells[Fun_GetCol("hmainid")].Value);
            HBillNo = ClsPub.isStrNull(grdMain.Rows[iRow].Cells[Fun_GetCol("生产订单")].Value);
            // Unlike the quantity report, no started or ended check is made before opening the
            // quality dialog.
            if (oStatus.ShowBill(lngInterID, ref ClsPub.sExeReturnInfo))
            {
                oFrm.txtHICMOBillNo.Text = oStatus.omodel.HICMOBillNo;
                oFrm.txtHSplitNO.Text = oStatus.omodel.HSplitNO;
                oFrm.txtHSourceNumber.Tag = oStatus.omodel.HSourceID;
                if (oSource.GetInfoByID(oStatus.omodel.HSourceID))
                {
                    oFrm.txtHSourceNumber.Text = oSource.omodel.HNumber;
                    oFrm.txtHSourceName.Text = oSource.omodel.HName;
                }
                if (oMater.GetInfoByID(oStatus.omodel.HMaterID))
                {
                    oFrm.txtHMaterNumber.Text = oMater.omodel.HNumber;
                    oFrm.txtHMaterName.Text = oMater.omodel.HName;
                    oFrm.txtHMaterModel.Text = oMater.omodel.HModel;
                }
                if (oUnit.GetInfoByID(oStatus.omodel.HUnitID))
                {
                    oFrm.txtHUnitName.Text = oUnit.omodel.HName;
                }
                oFrm.txtHPlanQty.Text = oStatus.omodel.HPlanQty.ToString();
                oFrm.txtHDayQty.Text = oStatus.omodel.HDatePlanQty.ToString();
                oFrm.txtHBarCode.Text = "";
                oFrm.HSourceInterID = lngInterID;
                oFrm.ShowDialog();
                oFrm.Dispose();
            }
            Display("0");
        }

        private void zlhb_Click(object sender, EventArgs e)
        {
            Sub_QualityReport();
        }

        private void sq_Click(object sender, EventArgs e)
        {
            // The button's own caption holds the toggle state, so changing the designer text "隐藏"
            // would break the first toggle.
            if (sq.Text == "隐藏")
            {
                sq.Text = "显示";
                splitContainer1.Panel1Collapsed = true;
            }
            else
            {
                sq.Text = "隐藏";
                splitContainer1.Panel1Collapsed = false;
            }
        }

        private void yl_Click(object sender, EventArgs e)
        {
        }
    }
}
