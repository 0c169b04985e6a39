/*
 * Queries process flow progress through the h_p_Sc_ProcessFlowQuery procedure, using filter values
 * from groupBox1, shows the rows in grdMain and keeps a totals footer in grdSum through a shared
 * ClsGridListSum. Startup is delayed: timer2, enabled by the designer, hands off to timer1 on its
 * first tick, and timer1 restores the saved filters and runs the first query. Toolbar buttons act
 * on the current grid row, either opening other forms with that row's ids or running a procedure.
 * Filters are saved on every manual query. Grid column widths are saved and reset under the form's
 * Name.
 */
using System;
using System.Data;
using System.Windows.Forms;


using MES;
using Pub_Class;
using DBUtility;
using System.Data.SqlClient;
using SQLHelper;
using Model;
using DAL;


namespace MES
{
    public partial class Sc_ProcessFlowQuery : Form
    {


        public string ModName = "";
        /// <summary>
        /// Becomes both the window title and the caption label in SetFormCaption, and is the sheet
        /// title used by the Excel export.
        /// </summary>
        public string ModCaption = "工序流转进度查询";
        /// <summary>
        /// Load attaches it to grdMain and grdSum, Display gives it the columns to total, and Total
        /// recomputes the footer.
        /// </summary>
        ClsGridListSum oSumGrid = new ClsGridListSum();
       //----------------------------------------初始窗体加载操作-----------------------------------------
        public Sc_ProcessFlowQuery()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs twice at startup, once from Load through SetFormCaption and again in timer1_Tick,
        /// each time keyed by the form's Name.
        /// </summary>
        private void initGrid()
        {

              DBUtility.Xt_BaseBillFun.initGridRpt(grdMain, this.Name);

        }

        // 显示
        private void Display()
        {
            ClsCN oCN = new ClsCN();
            DataSet oDataSetM;
            string Parms = "";
  
            

            Parms = Parms + ",'" + dtpHBDate.Value.ToShortDateString() + "'";
            Parms = Parms + ",'" + dtpHEDate.Value.ToShortDateString() + "'";
            // The Tag holds the picked id as a string, set by cmdHSourceID_Click and emptied by
            // txtHSourceID_TextChanged.
            Parms = Parms + "," + ClsPub.isLong(txtHSourceID.Tag).ToString() ;
            Parms = Parms + "," + ClsPub.isLong(txtHDeptID.Tag).ToString();
            // Doubling quotes keeps the text inside one SQL literal, so O'Brien is sent as
            // 'O''Brien'.
            Parms = Parms + ",'" + txtHBillNo.Text.Trim().Replace("'", "''")  + "'";
            Parms = Parms + ",'" + cmbHStatus.Text.Trim().Replace("'", "''") + "'";

            if (Parms.Trim().Length>0)
            {
                // For example, ",'a',5" becomes "'a',5".
                Parms = Parms.Substring(1, Parms.Length-1);
            }
            
  
            oDataSetM = oCN.RunProcReturn("exec h_p_Sc_ProcessFlowQuery " + Parms ,"Gy_Czygl",ref ClsPub.sExeReturnInfo);

            // On a null result the message includes the return info filled in by reference, and
            // the grid keeps its previous rows.
            if (oDataSetM == null)
            {
                MessageBox.Show("没有返回任何结果,尝试再次查询！"+ ClsPub.sExeReturnInfo);

                return;
            }
        
            grdMain.DataSource = oDataSetM.Tables[0].DefaultView;


            string strTotalCols ="";
            //--累计的列(小计)
             strTotalCols = Gy_BaseFun.GetTotalCols(oDataSetM);
             // GetTotalCols returns a comma-separated list of column names, which is split into
             // the names to total.
             string[] aString = strTotalCols.Split(',');

             oSumGrid.BuildTotalCols(aString);
             DBUtility.Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, "是", 0);


             DBUtility.Xt_BaseBillFun.GetGrid(grdMain, this.Name);

             // Runs after the saved layout is applied, so the footer follows the final column
             // widths.
             Total();





        }

        /// <summary>
        /// Disabled first so the startup query runs only once. Status is set to the first item
        /// before GetControlInfo, which may overwrite it with the values saved by cx_Click.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;

            cmbHStatus.SelectedIndex = 0;

            Gy_BaseFun.GetControlInfo(groupBox1, this.Name);

            initGrid();

            Display();


        }

        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Reads the plan ids, the source id and the main id from the current row, then opens the
        /// report form in add mode as a modal dialog.
        /// </summary>
        private void hb_Click(object sender, EventArgs e)
        {
            long HProcPlanInterID = 0;
            long HProcPlanEntryID = 0;
            long lSourceID = 0;
            long HmainID = 0;


            if (grdMain.CurrentRow == null) return;

            HProcPlanInterID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("HProcPlanInterID")].Value);
            HProcPlanEntryID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("HProcPlanEntryID")].Value);

            lSourceID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("HSourceID")].Value);
            HmainID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("hMainID")].Value);
          
            // A row without a plan inter id opens nothing, even if the other ids are set.
            if (HProcPlanInterID == 0) return;



          Sc_ProcessReport_Simple ofrmBill = new  Sc_ProcessReport_Simple();
            ofrmBill.BillStatus = ClsPub.Enum_BillStatus.BillAdd;
            ofrmBill.sHProcPlanInterID = HProcPlanInterID;
            ofrmBill.sHProcPlanEntryID  = HProcPlanEntryID;
            ofrmBill.lSourceID = lSourceID;

            ofrmBill.HICMOStatusInterID = HmainID;

            ofrmBill.ShowDialog();

           }

        private void dj_Click(object sender, EventArgs e)
        {
            Sub_ShowBill();
        }

        private void Sub_ShowBill()
        {

        }


        private int Fun_GetCol(string sCol)
        {
           return  DBUtility.Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }

        /// <summary>
        /// Binds the summary helper to both grids so that later Total calls have targets.
        /// </summary>
        private void Sc_ProcessFlowQuery_Load(object sender, EventArgs e)
        {
            SetFormCaption();

            oSumGrid.ogrdMain = this.grdMain;
            oSumGrid.oGridsum = this.grdSum;
         

        }

        private void SetFormCaption()
        {
            this.Text = ModCaption;
            lblCaption.Text = this.Text;
            initGrid();

        }

        /// <summary>
        /// Saves the filter values before querying, so the next time the form opens timer1_Tick
        /// restores them.
        /// </summary>
        private void cx_Click(object sender, EventArgs e)
        {
            Gy_BaseFun.SaveControlInfo(groupBox1, this.Name );

            Display();
        }

        private void rk_Click(object sender, EventArgs e)
        {
            Sc_ProcessReportQuery ofrmFlow = new Sc_ProcessReportQuery();
            ofrmFlow.ShowDialog();

        }



        private void sc_Click(object sender, EventArgs e)
        {

            Sub_DeleteBill();
        }

        private void Sub_DeleteBill()
        {



        }

        /// <summary>
        /// The initial query runs only after timer2's interval and then timer1's interval, both
        /// counted once the message loop is processing ticks.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            this.timer2.Enabled = false;
            this.timer1.Enabled = true;
 
        }

        /// <summary>
        /// Column widths are stored under the form's Name. mrlk_Click resets them through the same
        /// key.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        private void GraphicsGrid()
        {
            DBUtility.Xt_BaseBillFun.GraphicsGrid(grdMain);
        }
        /// <summary>
        /// GraphicsGrid runs on every repaint of grdMain.
        /// </summary>
        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            GraphicsGrid();
        }

        /// <summary>
        /// Skipped when the grid has no rows or no columns. It is also called after column resizes
        /// and mouse clicks, so the footer stays in line with the main grid.
        /// </summary>
        private void Total()
        {
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)
            {
                oSumGrid.SetGridsum();
                oSumGrid.Total();
            }
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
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

        private void kg_Click(object sender, EventArgs e)
        {

            if (grdMain.CurrentRow == null) return;



            ClsCN oCN = new ClsCN();
            long HMainID = 0 ;


           HMainID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[Fun_GetCol("hMainID")].Value);
           // A row with no order id starts nothing.
           if (HMainID == 0) return;
           

            // Passes the main id and 1 to the procedure. The confirmation message appears once the
            // call returns.
            oCN.RunProc("exec h_p_Sc_UpDateICMOBillQualityStatus " + HMainID.ToString() + ",1");


            MessageBox.Show("计划单开工！");

            return;
        }

        private void gq_Click(object sender, EventArgs e)
        {

        }

        private void gy_Click(object sender, EventArgs e)
        {
            if (grdMain.CurrentRow == null) return;



            ClsCN oCN = new ClsCN();
            DataSet oDataSet;
            long HmaterID;
            long lngBillKey=0;


            HmaterID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[Fun_GetCol("hmaterid")].Value);


            // Takes the first routing row for the material whose hdeleteman is empty. Without an
            // ORDER BY, which row comes back is not fixed when several match.
            oDataSet = oCN.RunProcReturn("select top 1 * from Gy_RoutingBillMain where hmaterid=" + HmaterID.ToString() + " and hdeleteman=''", "Gy_RoutingBillMain");
            // If no routing is found, the button does nothing.
            if (oDataSet == null || oDataSet.Tables[0].Rows.Count == 0) 
            {

                 return;
            }

            lngBillKey = ClsPub.isLong(oDataSet.Tables[0].Rows[0]["HInterID"]);

            Sub_ShowRoutingBill(lngBillKey);
        }

        private void Sub_ShowRoutingBill(long lngBillKey)
        {

        }

        private void qt_Click(object sender, EventArgs e)
        {

        }

        private void dy_Click(object sender, EventArgs e)
        {
            long HmaterID;
            double HPlanQty;
            string HICMOBillNo = "";

            if (grdMain.CurrentRow == null) return;


            // The columns are looked up by name, including the Chinese headers for the bill number
            // and today's planned quantity, so the query result must carry these names.
            HmaterID = ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("HMaterID")].Value);
            HICMOBillNo = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("任务单号")].Value);
            HPlanQty = ClsPub.isDoule(grdMain.Rows[grdMain.CurrentRow.Index].Cells[Fun_GetCol("本日计划数")].Value);

          // A row without a material id opens no flow card.
          if (HmaterID == 0) return;

          Sc_ProcessFlowCard ofrmBill = new Sc_ProcessFlowCard();
          ofrmBill.BillStatus = ClsPub.Enum_BillStatus.BillAdd;


          ofrmBill.sHMaterID = HmaterID;

          ofrmBill.sHICMOBillNo = HICMOBillNo;

          ofrmBill.sHPlanQty = HPlanQty;


          ofrmBill.ShowDialog();
        }

        /// <summary>
        /// The picked item's id goes into the Tag and its name into the Text. Display reads only
        /// the Tag.
        /// </summary>
        private void cmdHSourceID_Click(object sender, EventArgs e)
        {
              DAL.ClsGy_Source_View oView = new DAL.ClsGy_Source_View();
              if (oView.RefreshView())
              {
                  this.txtHSourceID.Tag = oView.omodel.HItemID.ToString();
                  this.txtHSourceID.Text = oView.omodel.HName;

              }
        }

        private void txtHSourceID_TextChanged(object sender, EventArgs e)
        {
            // Clearing the text also clears the id, so the next query no longer filters on source.
            if (txtHSourceID.Text.Trim() == "")
            {
                txtHSourceID.Tag = "";
            }
        }

        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
             DAL.ClsGy_Department_View oView = new DAL.ClsGy_Department_View();
            if (oView.RefreshView())
            {
                // The department filter works like the source filter: the id goes into the Tag and
                // the name into the Text, and clearing the text resets the Tag.
                this.txtHDeptID.Tag = oView.oModel.HItemID.ToString();
                this.txtHDeptID.Text = oView.oModel.HName;

            }
        }

        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            if (txtHDeptID.Text.Trim() == "")
            {
                txtHDeptID.Tag = "";
            }
        }
      
    }
}
