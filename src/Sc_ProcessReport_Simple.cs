/*
 * Edits one production report bill at a time: a header of text boxes, a single detail line kept in
 * those same boxes, and an audit strip of labels. BillStatus (show, add or edit) is the shared
 * state. Every navigation, save or workflow action sets it and then calls Sub_OperStatus, which
 * turns it into enabled buttons and editable fields. BillOld holds the bill on screen, identified
 * by BillOld.omodel.HInterID, and Sub_ShowBill reloads it through the DAL; Sub_SaveBill rebuilds
 * BillNew from the form and stores it with AddBill or ModifyBill. A picked item keeps its name in
 * a box's Text and its id as a string in the box's Tag, and emptying the text resets the Tag to
 * "0". The first tick of timer1 either shows the bill a caller chose or starts a new one,
 * optionally prefilled from a process plan line.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using Pub_Class;
using DBUtility;
using DAL;
using BLL;
using Model;
using SQLHelper;
using System.Reflection;//

namespace MES
{
    public partial class Sc_ProcessReport_Simple : Form
    {
        /// <summary>
        /// Column indexes of grdMain, 0 to 14; initGrid sets ColumnCount to 15 so each constant has
        /// a column. HTagCol holds "*" on rows that were filled or edited, and IsNullRow tests
        /// HEmpIDCol.
        /// </summary>
        public const short HTagCol = 0;
        public const short HSnoCol = 1;
        public const short HEmpIDCol = 2;
        public const short HEmpNumberCol = 3;
        public const short HEmpNameCol = 4;
        public const short HTimesCol = 5;
        public const short HRateCol = 6;
        public const short HMoneyCol = 7;
        public const short HRemarkCol = 8;
        public const short HCloseManCol = 9;
        public const short HCloseTypeCol = 10;
        public const short HSourceInterIDCol = 11;
        public const short HSourceEntryIDCol = 12;
        public const short HSourceBillNoCol = 13;
        public const short HSourceBillTypeCol = 14;

        /// <summary>
        /// Module code passed to GetBillSource in the Load handler to fill the source-type combo.
        /// </summary>
        public string ModName = "3714";
        public string ModCaption = "生产快速汇报";
        /// <summary>
        /// Set to true by save, delete, check, close and void actions and their undo actions;
        /// nothing in this form reads it.
        /// </summary>
        public bool BillChange = false; 
        /// <summary>
        /// Drives Sub_OperStatus. timer1_Tick reads it to choose between showing BillOld and
        /// starting a new bill, so a caller sets it before the first tick.
        /// </summary>
        public Pub_Class.ClsPub.Enum_BillStatus BillStatus;
        /// <summary>
        /// Copied into txtHInnerBillNo each time Sub_AddBill starts a new bill, because
        /// Sub_ClearBill has just emptied that box.
        /// </summary>
        public string HInnerBillNo="";
        public long KeyID = 0;
        /// <summary>
        /// True only in add and edit modes, as set by Sub_OperStatus. The grid handlers and
        /// Sub_GridKey return early while it is false.
        /// </summary>
        public bool grdStatus = false; 
        /// <summary>
        /// Becomes txtHSourceID.Tag when Sub_WriteInForm_ProcPlan writes a plan line, and from
        /// there the detail's HSourceID on save.
        /// </summary>
        public long lSourceID;
        /// <summary>
        /// Taken from the loaded bill in Sub_ShowBill and written back unchanged by Sub_SaveBill;
        /// the form never edits it.
        /// </summary>
        public long HICMOStatusInterID;
        public long sHICMOInterID = 0;
        /// <summary>
        /// When this is non-zero at the first timer tick in add mode, the plan line with this main
        /// id and sHProcPlanEntryID is read into the header by Sub_ShowBillByProcPlan.
        /// </summary>
        public long sHProcPlanInterID = 0;
        public long sHProcPlanEntryID = 0;
        public Sc_ProcessReport_Simple()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The bill built from the form at save time; Sub_SaveBill replaces it on every save.
        /// </summary>
        public DAL.ClsSc_ProcessReport BillNew = new DAL.ClsSc_ProcessReport();
        /// <summary>
        /// The bill on screen. Its omodel.HInterID selects the bill that Sub_ShowBill, the edit and
        /// delete checks, and the check, close and void calls act on.
        /// </summary>
        public DAL.ClsSc_ProcessReport BillOld = new DAL.ClsSc_ProcessReport();
        /// <summary>
        /// Summing helper that ties grdMain to grdSum; its serial column and both grids are
        /// assigned in the Load handler.
        /// </summary>
        private Pub_Class.ClsGridViewSum oSumGrid = new Pub_Class.ClsGridViewSum();
        #region 单据基本功能操作
        /// <summary>
        /// Empties the header controls, restarts the audit strip with the current user as maker and
        /// rebuilds the grid columns. Every fill starts with this call, so a field that the new
        /// bill leaves empty shows nothing from the previous bill.
        /// </summary>
        public void Sub_ClearBill()
        {
            Xt_BaseBillFun.Sub_ClearBill(gbUp);
            txtHMaker.Text = Pub_Class.ClsPub.CurUserName ;
            txtHMakeDate.Text = "";
            txtHChecker.Text = "";
            txtHCheckDate.Text = "";
            txtHCloseMan.Text = "";
            txtHCloseDate.Text = "";
            txtHDeleteMan.Text = "";
            txtHDeleteDate.Text = "";
            txtHUpDater.Text = "";
            txtHUpDateDate.Text = "";
            txtHBacker.Text = "";
            txtHBackDate.Text = "";
            initGrid();
        }
        /// <summary>
        /// Reloads the bill before allowing edits, so the decision uses the stored HChecker and not
        /// the label on screen. Only an unchecked bill enters edit mode.
        /// </summary>
        private  void Sub_EditBill()
        {
            string sInfo = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sInfo))
            {
                MessageBox.Show("此单据有错误！", "提示");
            }
            else if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
            }
            else
            {
                BillStatus = Pub_Class.ClsPub.Enum_BillStatus.BillEdit;
                Sub_OperStatus();
                txtHUpDater.Text = Pub_Class.ClsPub.CurUserName ;
                // The bill number stays locked in edit mode; Sub_AddBill and Sub_CopyBill unlock
                // it again.
                txtHBillNo.Enabled = false;
            }
        }
        /// <summary>
        /// Like editing, deletion re-reads the bill and refuses a checked one, then asks the user
        /// to confirm.
        /// </summary>
        private void Sub_DeleteBill()
        {
            string sInfo = "";

            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sInfo))
            {
                MessageBox.Show("此单据有错误！", "提示");
            }
            else if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许删除", "提示");
            }
            else if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
                {
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                }
                else
                {
                    MessageBox.Show("删除成功", "提示");
                    // Moves to a neighbour after the delete. The fresh BillOld has HInterID 0, and
                    // Sub_Next searches from the deleted bill's number, which is still in
                    // txtHBillNo. If nothing is found it tries Sub_Prev, and if neither finds a
                    // bill the form is emptied.
                    BillOld = new DAL.ClsSc_ProcessReport();
                    Sub_Next();
                    if (BillOld.omodel.HInterID == 0)
                    {
                        Sub_Prev();
                    }
                    if (BillOld.omodel.HInterID == 0)
                    {
                        Sub_ClearBill();
                    }
                    // Sub_ClearBill does not touch BillStatus, so show mode is set here for all
                    // three outcomes.
                    BillStatus = Pub_Class.ClsPub.Enum_BillStatus.BillShow;
                    Sub_OperStatus();
                }
            }
        }
        /// <summary>
        /// Stores grdMain's column layout under the form's Name. mrlk_Click restores the default
        /// layout under the same key, and closing the form saves it too.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        /// <summary>
        /// Rows are added and removed through oSumGrid; this button and DelRow start hidden.
        /// </summary>
        private void AddRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.AddRow(oSumGrid);
        }

        private void DelRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DelRow(oSumGrid);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        private void grdMain_LeaveCell(object sender, EventArgs e)
        {
            oSumGrid.LeaveCell();
        }

        /// <summary>
        /// Refreshes the summary only while editing. CheckGridRow returns true for every row, so
        /// the return below it is never taken.
        /// </summary>
        private void grdMain_RowColChange(object sender, EventArgs e)
        {
            if (!grdStatus)
            {
                return;
            }
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
                return;
            }
        }
        #endregion
        #region 单据业务功能操作
        private void Sub_AbandonBill()
        {
            // Only add and edit modes ask for confirmation. Confirming reloads the first bill, or
            // starts a new one when none exists.
            if (BillStatus == ClsPub.Enum_BillStatus.BillAdd || BillStatus == ClsPub.Enum_BillStatus.BillEdit)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_First();
                }
            }
        }

        private void Sc_ProcessReport_Simple_Paint(object sender, PaintEventArgs e)
        {
            // Draws an underline beneath each audit-trail label. Graphics comes from panel2, not
            // from the paint event.
            Graphics g = panel2.CreateGraphics();

            Pen p = new Pen(Color.Gray);
            p.Width = 1;
            // Each line runs along a label's bottom edge. For example, txtHMaker at (71, 13) with
            // size 98×15 gives a line from (71, 28) to (169, 28) in panel2's coordinates.
            g.DrawLine(p, new Point(txtHMaker.Left, txtHMaker.Top + txtHMaker.Height),
                new Point(txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));

            g.DrawLine(p, new Point(txtHMakeDate.Left, txtHMakeDate.Top + txtHMakeDate.Height),
                new Point(txtHMakeDate.Left + txtHMakeDate.Width, txtHMakeDate.Top + txtHMakeDate.Height));

            g.DrawLine(p, new Point(txtHChecker.Left, txtHChecker.Top + txtHChecker.Height),
                new Point(txtHChecker.Left + txtHChecker.Width, txtHChecker.Top + txtHChecker.Height));

            g.DrawLine(p, new Point(txtHCheckDate.Left, txtHCheckDate.Top + txtHCheckDate.Height),
                new Point(txtHCheckDate.Left + txtHCheckDate.Width, txtHCheckDate.Top + txtHCheckDate.Height));

            g.DrawLine(p, new Point(txtHCloseMan.Left, txtHCloseMan.Top + txtHCloseMan.Height),
                new Point(txtHCloseMan.Left + txtHCloseMan.Width, txtHCloseMan.Top + txtHCloseMan.Height));

            g.DrawLine(p, new Point(txtHCloseDate.Left, txtHCloseDate.Top + txtHCloseDate.Height),
                new Point(txtHCloseDate.Left + txtHCloseDate.Width, txtHCloseDate.Top + txtHCloseDate.Height));

            g.DrawLine(p, new Point(txtHDeleteMan.Left, txtHDeleteMan.Top + txtHDeleteMan.Height),
             new Point(txtHDeleteMan.Left + txtHDeleteMan.Width, txtHDeleteMan.Top + txtHDeleteMan.Height));

            g.DrawLine(p, new Point(txtHDeleteDate.Left, txtHDeleteDate.Top + txtHDeleteDate.Height),
             new Point(txtHDeleteDate.Left + txtHDeleteDate.Width, txtHDeleteDate.Top + txtHDeleteDate.Height));

            g.DrawLine(p, new Point(txtHUpDater.Left, txtHUpDater.Top + txtHUpDater.Height),
                new Point(txtHUpDater.Left + txtHUpDater.Width, txtHUpDater.Top + txtHUpDater.Height));

            g.DrawLine(p, new Point(txtHUpDateDate.Left, txtHUpDateDate.Top + txtHUpDateDate.Height),
                new Point(txtHUpDateDate.Left + txtHUpDateDate.Width, txtHUpDateDate.Top + txtHUpDateDate.Height));

            g.DrawLine(p, new Point(txtHBacker.Left, txtHBacker.Top + txtHBacker.Height),
                new Point(txtHBacker.Left + txtHBacker.Width, txtHBacker.Top + txtHBacker.Height));

            g.DrawLine(p, new Point(txtHBackDate.Left, txtHBackDate.Top + txtHBackDate.Height),
               new Point(txtHBackDate.Left + txtHBackDate.Width, txtHBackDate.Top + txtHBackDate.Height));
            // This handler creates both the Pen and the Graphics, so it disposes both of them.
            p.Dispose();
            g.Dispose();
        }
        #endregion
        private void Sub_ControlLocation()
        {
        }
        /// <summary>
        /// Sets defaults that need no bill: today's date, the summing helper's grids and serial
        /// column, and the captions. The bill itself is shown later, by timer1's first tick.
        /// </summary>
        private void Sc_ProcessReport_Simple_Load(object sender, EventArgs e)
        {
            dtpHDate.Value = System.DateTime.Today;

          
            // NoCol is HSnoCol (1), the serial-number column of grdMain.
            oSumGrid.NoCol = HSnoCol;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;


            this.Text = ModCaption;
            lblCaption.Text =ModCaption ;
            //获取源单类型
            BLL.ClsPub_BLL.GetBillSource(ModName, false, cmbHSourceBillType);
        }

        /// <summary>
        /// Starts from a fresh BillOld, so the search does not depend on the bill shown. With no
        /// bills at all the form falls back to add mode, which Sub_AbandonBill relies on.
        /// </summary>
        private void Sub_First()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.BillShow;
            BillOld = new DAL.ClsSc_ProcessReport();
            if (BillOld.GetFirstBill(ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
        }
        /// <summary>
        /// Searches back from the number in txtHBillNo using the current BillOld. When that returns
        /// false nothing is redrawn, and the form keeps the current bill and its button state.
        /// </summary>
        private void Sub_Prev()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.BillShow;
            if (BillOld.GetPrevousBill(ref Pub_Class.ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        /// <summary>
        /// Same pattern going forward. Sub_DeleteBill calls it with the deleted bill's number still
        /// in the box.
        /// </summary>
        private void Sub_Next()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.BillShow;
            if (BillOld.GetNextBill(ref Pub_Class.ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        /// <summary>
        /// Like Sub_First but without a fallback: with no bills the form keeps its contents.
        /// </summary>
        private void Sub_Last()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.BillShow;
            BillOld = new DAL.ClsSc_ProcessReport();
            if (BillOld.GetLastBill(ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }
        /// <summary>
        /// The workflow actions share one pattern. Each calls the DAL with BillOld's id and the
        /// shared sExeReturnInfo buffer, updates the audit labels, then calls Sub_OperStatus. That
        /// method reads those labels to choose buttons and stamp, so the labels must be set first.
        /// </summary>
        private void Sub_CheckBill()
        {
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHChecker.Text = Pub_Class.ClsPub.CurUserName ;
                // The check date shown is BillOld.omodel.HCheckDate as it stands after CheckBill
                // returns.
                txtHCheckDate.Text = BillOld.omodel.HCheckDate;
                Sub_OperStatus();
                MessageBox.Show("审核成功!  " + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// Clearing both checker labels lets Sub_OperStatus enable check, edit and delete again.
        /// </summary>
        private void Sub_AbandonCheck()
        {
            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHChecker.Text = "";
                txtHCheckDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// Close fills the closer labels. Sub_OperStatus shows the closed stamp only for a bill
        /// that is also checked, because it tests the checker label first.
        /// </summary>
        private void Sub_CloseBill()
        {
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHCloseMan.Text = Pub_Class.ClsPub.CurUserName ;
                txtHCloseDate.Text = BillOld.omodel.HCloseDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("关闭失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// Reopens a closed bill and clears its closer labels.
        /// </summary>
        private void Sub_Cancel()
        {
            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHCloseMan.Text = "";
                txtHCloseDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("恢复失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// Void fills the delete labels. Sub_OperStatus then disables editing and workflow buttons
        /// and shows the deleted stamp, whatever the check and close state.
        /// </summary>
        private void Sub_Cancelltion()
        {
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHDeleteMan.Text = Pub_Class.ClsPub.CurUserName ;
                txtHDeleteDate.Text = BillOld.omodel.HDeleteDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// Clears the delete labels so the bill's check or close state shows again.
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHDeleteMan.Text = "";
                txtHDeleteDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// Each toolbar handler below forwards to one action method.
        /// </summary>
        private void xz_Click(object sender, EventArgs e)
        {
            Sub_AddBill();
        }

        private void xg_Click(object sender, EventArgs e)
        {
            Sub_EditBill();
        }

        private void sc_Click(object sender, EventArgs e)
        {
            Sub_DeleteBill();
        }

        private void bc_Click(object sender, EventArgs e)
        {
            Sub_SaveBill();
        }

        private void fq_Click(object sender, EventArgs e)
        {
            Sub_AbandonBill();
        }

        private void sh_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }

        private void qsh_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
        }

        private void gb_Click(object sender, EventArgs e)
        {
            Sub_CloseBill();
        }

        private void hf_Click(object sender, EventArgs e)
        {
            Sub_Cancel();
        }

        private void zf_Click(object sender, EventArgs e)
        {
            Sub_Cancelltion();
        }

        private void zc_Click(object sender, EventArgs e)
        {
            Sub_AbandonCancelltion();
        }

        /// <summary>
        /// The four navigation buttons start hidden. Sub_DeleteBill and Sub_AbandonBill still call
        /// these methods directly.
        /// </summary>
        private void sz_Click(object sender, EventArgs e)
        {
            Sub_First();
        }

        private void syz_Click(object sender, EventArgs e)
        {
            Sub_Prev();
        }

        private void xyz_Click(object sender, EventArgs e)
        {
            Sub_Next();
        }

        private void mz_Click(object sender, EventArgs e)
        {
            Sub_Last();
        }
        
        /// <summary>
        /// Close raises FormClosing, which stores the grid layout.
        /// </summary>
        private void tc_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void Sc_ProcessReport_Simple_Resize(object sender, EventArgs e)
        {
        }
        
        /// <summary>
        /// Enables or disables the whole header group and tints grdMain. It is called with true in
        /// add and edit modes and with false in show mode.
        /// </summary>
        private void Sub_LrtextStatus(bool TextEnabled)
        {
            if (TextEnabled)
            {
                gbUp.Enabled = true;
                grdMain.BackColor = ClsPub.EditColor;
            }
            else
            {
                gbUp.Enabled = false;
                grdMain.BackColor = ClsPub.ViewColor;
            }
        }
        /// <summary>
        /// Turns the bill on screen into a new one. The field values stay, add mode is entered, a
        /// fresh number is generated, and the audit strip restarts with the current user and the
        /// server date. BillOld is kept, so Sub_AllowSave's duplicate-number check still receives
        /// the copied bill's id.
        /// </summary>
        private void Sub_CopyBill()
        {
            BillStatus = ClsPub.Enum_BillStatus.BillAdd;
            Sub_OperStatus();

            // The new number is for BillNew's bill type; the number box is left editable and
            // focused.
            txtHBillNo.Text = Pub_Class.ClsPub.CreateBillCode(BillNew.BillType, ref Pub_Class.ClsPub.sExeReturnInfo,true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
            txtHMaker.Text = Pub_Class.ClsPub.CurUserName;
            txtHMakeDate.Text = Pub_Class.ClsPub.GetServerDate(-1);
            txtHChecker.Text = "";
            txtHCheckDate.Text = "";
            txtHCloseMan.Text = "";
            txtHCloseDate.Text = "";
            txtHDeleteMan.Text = "";
            txtHDeleteDate.Text = "";
            txtHUpDater.Text = "";
            txtHUpDateDate.Text = "";
            txtHBacker.Text = "";
            txtHBackDate.Text = "";
        }

        private void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }

        /// <summary>
        /// One-shot start-up. The timer starts enabled and switches itself off on its first tick,
        /// so a caller can set BillStatus, BillOld's id and the plan ids after construction. Show
        /// mode displays BillOld; any other status starts a new bill.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            Sub_ControlLocation();
            if (BillStatus == ClsPub.Enum_BillStatus.BillShow)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
                // In add mode a non-zero plan id prefills the header after the blank bill is set
                // up. Sub_AddBill must run first, because its clear would erase the prefill.
                if (sHProcPlanInterID != 0)
                {
                    Sub_ShowBillByProcPlan();
                }
                
                
            }
            // Aligns grdSum with grdMain once the first bill is laid out.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Saves grdMain's column layout on every close, using the same call as bclk_Click.
        /// </summary>
        private void Sc_ProcessReport_Simple_FormClosing(object sender, FormClosingEventArgs e)
        {
            BillStatus = ClsPub.Enum_BillStatus.BillAdd;
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }
        /// <summary>
        /// Starts a blank bill. Both DAL objects are replaced, so BillOld.omodel.HInterID is 0
        /// until a save. Add mode is applied before the clear, so the header is already enabled
        /// while its controls are emptied.
        /// </summary>
        private void Sub_AddBill()
        {
            BillNew = new DAL.ClsSc_ProcessReport();
            BillOld = new DAL.ClsSc_ProcessReport();
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.BillAdd;
            Sub_OperStatus(); 
            Sub_ClearBill();
            //主档
            txtHBillNo.Text = Pub_Class.ClsPub.CreateBillCode(BillNew.BillType, ref Pub_Class.ClsPub.sExeReturnInfo,true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
            txtHInnerBillNo.Text = HInnerBillNo;
       }
        /// <summary>
        /// Maps BillStatus and the audit labels to button states, header editability, grdStatus and
        /// the stamp in pic1. In show mode, an unchecked bill gets check, edit and delete. A
        /// checked bill that is not closed gets only uncheck and Checked.jpg. A checked and closed
        /// bill gets none of them and Closed.jpg. Add and edit enable save, abandon and the row
        /// buttons, and disable navigation, copy and the workflow buttons. Any other status changes
        /// no button.
        /// </summary>
        public void Sub_OperStatus()
        {
            // Each state sets the stamp image anew, so the one shown so far is released first.
            if (pic1.Image != null) pic1.Image.Dispose();
            switch (BillStatus)
            {
                case Pub_Class.ClsPub.Enum_BillStatus.BillShow:

                    yl.Enabled = true;
                    xz.Enabled = true;
                    xg.Enabled = true;
                    sc.Enabled = true;
                    AddRow.Enabled = false;
                    DelRow.Enabled = false;
                    bc.Enabled = false;
                    fq.Enabled = false;
                    sz.Enabled = true;
                    syz.Enabled = true;
                    xyz.Enabled = true;
                    mz.Enabled = true;
                    tc.Enabled = true;
                    fz.Enabled = true;
                    if (txtHChecker.Text.Trim() == "")
                    {
                        sh.Enabled = true;
                        qsh.Enabled = false;
                        xg.Enabled = true;
                        sc.Enabled = true;
                        pic1.Visible = false;
                        pic1.Image = null;
                    }
                    else if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")
                    {
                        sh.Enabled = false;
                        qsh.Enabled = true;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg");
                    }
                    else
                    {
                        sh.Enabled = false;
                        qsh.Enabled = false;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg");
                    }
                    // The void test runs after the check and close branch, so its stamp and
                    // disabled buttons win for a voided bill.
                    if (txtHDeleteMan.Text.Trim() == "")
                    { }
                    else
                    {
                        xg.Enabled = false;
                        sc.Enabled = false;
                        AddRow.Enabled = false;
                        DelRow.Enabled = false;
                        bc.Enabled = false;
                        fq.Enabled = false;
                        sh.Enabled = false;
                        qsh.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Deleted.jpg");
                    }
                    // Show mode locks the header and clears grdStatus, which stops the grid
                    // handlers.
                    Sub_LrtextStatus(false);
                    grdStatus = false;
                    break;
                // Add and edit set the same controls; only BillStatus differs, and Sub_SaveBill
                // reads it to choose AddBill or ModifyBill.
                case Pub_Class.ClsPub.Enum_BillStatus.BillAdd:

                    yl.Enabled = false;
                    xz.Enabled = false;
                    xg.Enabled = false;
                    sc.Enabled = false;
                    AddRow.Enabled = true;
                    DelRow.Enabled = true;
                    bc.Enabled = true;
                    fq.Enabled = true;
                    sh.Enabled = false;
                    qsh.Enabled = false;
                    sz.Enabled = false;
                    syz.Enabled = false;
                    xyz.Enabled = false;
                    mz.Enabled = false;
                    tc.Enabled = true;
                    Sub_LrtextStatus(true);
                    grdStatus = true;
                    fz.Enabled = false;
                    pic1.Visible = false;
                    pic1.Image = null;
                    break;
                case Pub_Class.ClsPub.Enum_BillStatus.BillEdit:

                    yl.Enabled = false;
                    xz.Enabled = false;
                    xg.Enabled = false;
                    sc.Enabled = false;
                    AddRow.Enabled = true;
                    DelRow.Enabled = true;
                    bc.Enabled = true;
                    fq.Enabled = true;
                    sh.Enabled = false;
                    qsh.Enabled = false;
                    sz.Enabled = false;
                    syz.Enabled = false;
                    xyz.Enabled = false;
                    mz.Enabled = false;
                    tc.Enabled = true;
                    Sub_LrtextStatus(true);
                    grdStatus = true;
                    fz.Enabled = false;
                    pic1.Visible = false;
                    pic1.Image = null;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Reloads BillOld by its HInterID and puts the bill on the form: header, its one detail
        /// line, the names of the chosen items and the audit labels. Each text is set before its id
        /// tag, because an emptied text resets the tag to "0".
        /// </summary>
        public void Sub_ShowBill()
        {
            DataRow oRow;
            // On a failed load the form keeps its current contents and status.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("单据未找到！原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return;
            }
            Sub_ClearBill();
            //主档
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHICMOBillNo.Text = BillOld.omodel.HICMOBillNo;
            // The task order id lives in the Tag of its number box, where Sub_SaveBill reads it
            // back.
            txtHICMOBillNo.Tag = BillOld.omodel.HICMOInterID.ToString();
            HICMOStatusInterID = BillOld.omodel.HICMOStatusInterID;
            // Each stored id is turned into its name through Fun_GetBaseRow. A missing row shows
            // an empty name while the Tag still gets the stored id, so a save writes that id back
            // unchanged.
            oRow = Fun_GetBaseRow("Gy_Department", BillOld.omodel.HDeptID);
            txtHDeptID.Text = oRow == null ? "" : oRow["HName"].ToString();
            txtHDeptID.Tag = BillOld.omodel.HDeptID.ToString();
            oRow = Fun_GetBaseRow("Gy_Group", BillOld.omodel.HGroupID);
            txtHGroupID.Text = oRow == null ? "" : oRow["HName"].ToString();
            txtHGroupID.Tag = BillOld.omodel.HGroupID.ToString();
            oRow = Fun_GetBaseRow("Gy_Material", BillOld.omodel.HMaterID);
            txtHMaterID.Text = oRow == null ? "" : oRow["HName"].ToString();
            txtHMaterID.Tag = BillOld.omodel.HMaterID.ToString();
            // Number and model come from the same material row, so they are empty when the
            // material is not found.
            txtHMaterNumber.Text = oRow == null ? "" : oRow["HNumber"].ToString();
            txtHMaterModel.Text = oRow == null ? "" : oRow["HModel"].ToString();
            oRow = Fun_GetBaseRow("Gy_Unit", BillOld.omodel.HUnitID);
            txtHUnitID.Text = oRow == null ? "" : oRow["HName"].ToString();
            txtHUnitID.Tag = BillOld.omodel.HUnitID.ToString();
            oRow = Fun_GetBaseRow("Gy_Supplier", BillOld.omodel.HSupID);
            txtHSupID.Text = oRow == null ? "" : oRow["HName"].ToString();
            txtHSupID.Tag = BillOld.omodel.HSupID.ToString();
            txtHPlanQty.Text = BillOld.omodel.HPlanQty.ToString();
            txtHSumTimes.Text = BillOld.omodel.HSumTimes.ToString();
            txtHExplanation.Text = BillOld.omodel.HExplanation;
            txtHInnerBillNo.Text = BillOld.omodel.HInnerBillNo;
            txtHRemark.Text = BillOld.omodel.HRemark;
            txtHMarker.Text = BillOld.omodel.HMarker;
            //表体：本单只有一行
            if (BillOld.DetailColl.Count > 0)
            {
                // Only DetailColl[0] is shown. With no detail lines, the detail boxes stay as
                // Sub_ClearBill left them.
                Model.ClsSc_ProcessReportSub oSub = BillOld.DetailColl[0];
                oRow = Fun_GetBaseRow("Gy_Process", oSub.HProcID);
                txtHProcID.Text = oRow == null ? "" : oRow["HName"].ToString();
                txtHProcID.Tag = oSub.HProcID.ToString();
                oRow = Fun_GetBaseRow("Gy_Employee", oSub.HEmpID);
                txtHEmpID.Text = oRow == null ? "" : oRow["HName"].ToString();
                txtHEmpID.Tag = oSub.HEmpID.ToString();
                txtHSourceID.Tag = oSub.HSourceID;
                txtHProcPlanInterID.Text = oSub.HProcPlanInterID.ToString();
                txtHProcPlanEntryID.Text = oSub.HProcPlanEntryID.ToString();
                // Setting txtHQty fires its TextChanged, which recomputes txtHMoney from the price
                // text present at that moment. txtHMoney is written a few lines later, so the
                // stored amount is what remains.
                txtHQty.Text = oSub.HQty.ToString();
                txtHBadCount.Text = oSub.HBadCount.ToString();
                txtHWasterQty.Text = oSub.HWasterQty.ToString();
                txtHProcPrice.Text = oSub.HPrice.ToString();
                txtHMoney.Text = oSub.HMoney.ToString();
                // The out price is written after the out money, whose TextChanged recomputes it.
                txtHOutMoney.Text = oSub.HOutMoney.ToString();
                txtHOutPrice.Text = oSub.HOutPrice.ToString();
            }
            //签字
            txtHMaker.Text = BillOld.omodel.HMaker;
            txtHMakeDate.Text = BillOld.omodel.HMakeDate;
            txtHChecker.Text = BillOld.omodel.HChecker;
            txtHCheckDate.Text = BillOld.omodel.HCheckDate;
            txtHCloseMan.Text = BillOld.omodel.HCloseMan;
            txtHCloseDate.Text = BillOld.omodel.HCloseDate;
            txtHDeleteMan.Text = BillOld.omodel.HDeleteMan;
            txtHDeleteDate.Text = BillOld.omodel.HDeleteDate;
            txtHUpDater.Text = BillOld.omodel.HUpDater;
            txtHUpDateDate.Text = BillOld.omodel.HUpDateDate;
            txtHBacker.Text = BillOld.omodel.HBacker;
            txtHBackDate.Text = BillOld.omodel.HBackDate;
            Sub_OperStatus();
        }
        /// <summary>
        /// The base data row (HItemID, HNumber, HName, ...) of the given id, or null when none.
        /// </summary>
        private DataRow Fun_GetBaseRow(string sTable, long lItemID)
        {
            ClsCN conn = new ClsCN();
            DataSet oReader = conn.RunProcReturn("select * from " + sTable + " where HItemID=@p0", sTable, lItemID);
            // Both a null result and an empty table give null, which Sub_ShowBill turns into an
            // empty name.
            if (oReader == null || oReader.Tables[0].Rows.Count == 0) return null;
            return oReader.Tables[0].Rows[0];
        }

        //工序计划回填
        public void Sub_ShowBillByProcPlan()
        {
            // Reads the plan line with main id sHProcPlanInterID and entry id sHProcPlanEntryID
            // from h_v_Sc_ProcessPlanList; no match leaves the new bill blank.
            // Sub_WriteInForm_ProcPlan takes its values from row 0 of the table, and the loop
            // index goes only to RowCount.
            ClsCN conn = new ClsCN();
            DataSet oReader;
            oReader = conn.RunProcReturn("select * from h_v_Sc_ProcessPlanList where hmainid="+sHProcPlanInterID.ToString()+" and hsubid="+sHProcPlanEntryID.ToString(), "h_v_Sc_ProcessPlanList");
            if (oReader == null || oReader.Tables[0].Rows.Count == 0) return;

            for (int index = 0; index <= oReader.Tables[0].Rows.Count - 1; index++)
            {           
                Sub_WriteInForm_ProcPlan(oReader.Tables[0], index);
            }
            
        }

        #region  保存单据
        /// <summary>
        /// Checks in order and stops at the first failure with a message. The department, product
        /// and unit ids must be non-zero; a box whose text was emptied has its Tag reset to "0", so
        /// it fails here. Then the bill number must not already exist; that check also receives the
        /// status and BillOld's id. Group, process, employee and supplier are optional.
        /// </summary>
        private bool Sub_AllowSave()
        {
            if (Pub_Class.ClsPub.isLong(txtHDeptID.Tag) == 0)
            {
                MessageBox.Show("部门没有选择！", "提示"); 
                return false;
            }
            else if (Pub_Class.ClsPub.isLong(txtHMaterID.Tag) == 0)
            {
                MessageBox.Show("产品没有选择！", "提示");
                return false;
            }
            else if (Pub_Class.ClsPub.isLong(txtHUnitID.Tag) == 0)
            {
                MessageBox.Show("单位没有选择！", "提示");
                return false;
            }
            else if (BillNew.IsExistBillNo(ref Pub_Class.ClsPub.sExeReturnInfo,
                txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！", "提示");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Builds BillNew from the form: the header fields, then exactly one detail line from the
        /// same boxes. Add mode calls AddBill and, on success, queues a check request; edit mode
        /// calls ModifyBill. After success, add mode reloads the stored bill and edit mode only
        /// switches to show mode, and the method returns true. Any failure shows a message and
        /// returns false.
        /// </summary>
        private bool Sub_SaveBill()
        {
            Model.ClsSc_ProcessReportSub itemDetail = new Model.ClsSc_ProcessReportSub();
            BillNew = new DAL.ClsSc_ProcessReport();
            if (!Sub_AllowSave()) return false;
            bool bResult;
            // Only edit mode copies the id. In add mode the success branch later reads
            // BillNew.omodel.HInterID as the new bill's id.
            if (BillStatus == ClsPub.Enum_BillStatus.BillEdit) BillNew.omodel.HInterID = BillOld.omodel.HInterID;//如果是修改
            // The year and period are those of the bill date.
            BillNew.omodel.HYear = dtpHDate.Value.Year;
            BillNew.omodel.HPeriod = dtpHDate.Value.Month;
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value ;
            // The ids come from the Tags that the pickers, Sub_ShowBill and the plan fills set.
            BillNew.omodel.HICMOInterID = Pub_Class.ClsPub.isLong(txtHICMOBillNo.Tag );
            BillNew.omodel.HICMOBillNo = txtHICMOBillNo.Text.Trim();
            BillNew.omodel.HDeptID = Pub_Class.ClsPub.isLong(txtHDeptID.Tag);
            BillNew.omodel.HGroupID = Pub_Class.ClsPub.isLong(txtHGroupID.Tag);
            BillNew.omodel.HMaterID = Pub_Class.ClsPub.isLong(txtHMaterID.Tag);
            BillNew.omodel.HMaterNumber = txtHMaterNumber.Text.Trim();
            BillNew.omodel.HUnitID = Pub_Class.ClsPub.isLong(txtHUnitID.Tag);
            BillNew.omodel.HPlanQty = Pub_Class.ClsPub.isDoule(txtHPlanQty.Text);
            BillNew.omodel.HInStockQty = 0;
            BillNew.omodel.HSumTimes = Pub_Class.ClsPub.isSingle(txtHSumTimes.Text);
            BillNew.omodel.HExplanation = txtHExplanation.Text.Trim();
            BillNew.omodel.HInnerBillNo = txtHInnerBillNo.Text.Trim();
            BillNew.omodel.HRemark = txtHRemark.Text.Trim();
            // txtHMarker is the inspector box filled by cmdHCheckMan, not the maker label in the
            // audit strip.
            BillNew.omodel.HMarker = txtHMarker.Text;
            BillNew.omodel.HSupID = Pub_Class.ClsPub.isLong(txtHSupID.Tag);
            BillNew.omodel.HICMOStatusInterID = HICMOStatusInterID;

            #region 表身
            // The detail collection is rebuilt with one line; grdMain's rows are not read on save.
            BillNew.DetailColl = new System .Collections .Generic .List< Model.ClsSc_ProcessReportSub>();
            itemDetail = new Model.ClsSc_ProcessReportSub();

            // The line repeats the header's material and takes its process, employee and source
            // ids from their Tags.
            itemDetail.HMaterID = Pub_Class.ClsPub.isLong(txtHMaterID.Tag);
            itemDetail.HMaterNumber = "";
            itemDetail.HProcID = Pub_Class.ClsPub.isLong(txtHProcID.Tag);
            itemDetail.HProcNumber = "";
            itemDetail.HEmpID = Pub_Class.ClsPub.isLong (txtHEmpID.Tag);
            itemDetail.HEmpNumber = "";

            itemDetail.HSourceID = Pub_Class.ClsPub.isLong(txtHSourceID.Tag);
            // The real begin and end dates are both the server's current date at save time, not
            // the bill date.
            itemDetail.HRelBeginDate = Pub_Class.ClsPub.isDate(Pub_Class.ClsPub.GetServerDate(-1));
            itemDetail.HRelEndDate = Pub_Class.ClsPub.isDate(Pub_Class.ClsPub.GetServerDate(-1));
            // The hours go into both the header's HSumTimes and the line's HTimes, read from the
            // same box.
            itemDetail.HTimes = Pub_Class.ClsPub.isSingle(txtHSumTimes.Text);
            itemDetail.HQty = Pub_Class.ClsPub.isDoule(txtHQty.Text);
            itemDetail.HCheckQty = 0;
            itemDetail.HBadCount = Pub_Class.ClsPub.isSingle (txtHBadCount.Text); 
            itemDetail.HWasterQty = Pub_Class.ClsPub.isSingle(txtHWasterQty.Text) ;
            itemDetail.HWasterQty2 =0;
            itemDetail.HPrice = Pub_Class.ClsPub.isDoule (txtHProcPrice.Text);
            itemDetail.HMoney = Pub_Class.ClsPub.isSingle(txtHMoney.Text);
			itemDetail.HOutPrice = Pub_Class.ClsPub.isSingle(txtHOutPrice.Text); 
			itemDetail.HOutMoney = Pub_Class.ClsPub.isSingle(txtHOutMoney.Text);
            itemDetail.HBadPrirce = 0;
			itemDetail.HBadMoney = 0;
			itemDetail.HWasterPrice = 0;
            itemDetail.HWasterMoney = 0;
			itemDetail.HQualityRate = 0;
			itemDetail.HSecUnitQty1 = 0;
			itemDetail.HSecUnitRate1 =0;
			itemDetail.HSecUnitQty2 = 0;
			itemDetail.HSecUnitRate2 = 0;
			itemDetail.HUsingQty =0;
			itemDetail.HSelfBadCount = 0;
			itemDetail.HPreBadCount = 0;
			itemDetail.HPayMentQty = 0;
			itemDetail.HOtherDeduct = 0;
			itemDetail.HRelPay = 0;
			itemDetail.HOtherItem1 = "";
			itemDetail.HOtherItem2 = "";
			itemDetail.HOtherItem3 = "";
			itemDetail.HOtherItem4 = "";
			itemDetail.HOtherItem5 = "";
			itemDetail.HPackType = "";
			itemDetail.HCheckEmpID = 0;
            // The plan ids are read from the hidden boxes' Text, not their Tags, because
            // Sub_ShowBill and Sub_WriteInForm_ProcPlan write them there.
            itemDetail.HProcPlanInterID = Pub_Class.ClsPub.isLong(txtHProcPlanInterID.Text) ;
            itemDetail.HProcPlanEntryID = Pub_Class.ClsPub.isLong(txtHProcPlanEntryID.Text);
            // The plan bill number and the source bill number below both come from
            // txtHInnerBillNo.
            itemDetail.HProcPlanBillNo = Pub_Class.ClsPub.isStrNull(txtHInnerBillNo.Text);
			itemDetail.HICMOInterID = Pub_Class.ClsPub.isLong(txtHICMOBillNo.Tag); 
			itemDetail.HICMOBillNo =Pub_Class.ClsPub.isStrNull(txtHICMOBillNo.Text);
			itemDetail.HSeOrderInterID =0;
			itemDetail.HSeOrderEntryID = 0;
			itemDetail.HSeOrderBillNo = "";
            itemDetail.HRemark = txtHRemark.Text.Trim();
            // The source link points at the process plan line (main and entry id), tagged with bill
            // type "3715". That is the same type code that FillSelectData accepts from the
            // source-bill picker.
            itemDetail.HSourceInterID = Pub_Class.ClsPub.isLong(txtHProcPlanInterID.Text);
            itemDetail.HSourceEntryID = Pub_Class.ClsPub.isLong(txtHProcPlanEntryID.Text);
            itemDetail.HSourceBillType = "3715";
            itemDetail.HSourceBillNo = Pub_Class.ClsPub.isStrNull(txtHInnerBillNo.Text);
            itemDetail.HRelationQty = 0;
	        itemDetail.HRelationMoney = 0;
            BillNew.DetailColl.Add(itemDetail);
            #endregion
            
            ClsCN conn = new ClsCN();
            if (BillStatus == ClsPub.Enum_BillStatus.BillAdd)
            {
                bResult = BillNew.AddBill(ref Pub_Class.ClsPub.sExeReturnInfo);
                // Only a new report that AddBill stored queues one row in Sc_ProcessReportCheckRequest
                // for quality checking, keyed by the new bill's id. The text of the inspector name has
                // single quotes doubled so it stays one SQL string literal; the numeric values are
                // built from parsed numbers, so they cannot carry quotes.
                if (bResult)
                {
                    conn.RunProc(" Insert into Sc_ProcessReportCheckRequest (HInterID,HMaterID,HQty,HBadCount,HWasterQty,HChecker,HMakeDate)  values (" +
                        BillNew.omodel.HInterID.ToString() + "," +
                        Pub_Class.ClsPub.isLong(txtHMaterID.Tag).ToString() + "," +
                        Pub_Class.ClsPub.isDoule(txtHQty.Text).ToString() + "," +
                        Pub_Class.ClsPub.isDoule(txtHBadCount.Text).ToString() + "," +
                        Pub_Class.ClsPub.isDoule(txtHWasterQty.Text).ToString() + ",'" +
                        Pub_Class.ClsPub.isStrNull (txtHMarker.Text).Replace("'", "''") + "',getdate())");
                }
            }
            else
            {
                // ModifyBill receives the id copied from BillOld earlier in this method.
                bResult = BillNew.ModifyBill(BillNew.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo);
            }
            if (bResult)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                if (BillStatus == ClsPub.Enum_BillStatus.BillAdd)
                {
                    BillStatus = ClsPub.Enum_BillStatus.BillShow;
                    // Passing the new id to BillOld lets Sub_ShowBill reload the stored bill
                    // together with its audit labels.
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if (BillStatus == ClsPub.Enum_BillStatus.BillEdit)
                {
                    // Edit mode keeps the typed values on screen without a reload.
                    BillStatus = ClsPub.Enum_BillStatus.BillShow;
                }
                // Recomputes the buttons for show mode; after an add, Sub_ShowBill has already
                // done this once.
                Sub_OperStatus();
                return true;
            }
            else
            {
                MessageBox.Show("保存失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return false;
            }
        }
        #endregion
        #region  程序主体
        /// <summary>
        /// Lays out grdMain's 15 columns through Xt_BaseBillFun, keyed by the form's Name. It names
        /// the visible columns, hides the tag and employee-id columns, and registers the read-only
        /// and summed columns with oSumGrid.
        /// </summary>
        private void initGrid()
        {
            grdMain.ColumnCount = 15;
            Xt_BaseBillFun.initGridFst(grdMain, Name);
            grdMain.Columns[HSnoCol].HeaderText = "序号";
            grdMain.Columns[HRemarkCol].HeaderText = "备注";
            grdMain.Columns[HEmpNumberCol].HeaderText = "工号";
            grdMain.Columns[HEmpNameCol].HeaderText = "职员";
            grdMain.Columns[HTimesCol].HeaderText = "工时";
            grdMain.Columns[HRateCol].HeaderText = "系数";
            grdMain.Columns[HMoneyCol].HeaderText = "金额";

            grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";
            grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";
            grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";

            grdMain.Columns[HCloseManCol].HeaderText = "行关闭";
            grdMain.Columns[HCloseTypeCol].HeaderText = "关闭类型";

            grdMain.Columns[HTagCol].Visible = false;
            grdMain.Columns[HEmpIDCol].Visible = false;
            // The read-only list is a comma-separated string of indexes. With the constants above
            // it is "3,6,5,7,8", and the summed list is "5,7".
            String sNoEditCol = HEmpNumberCol +
                "," + HRateCol +
                "," + HTimesCol +
                "," + HMoneyCol +
                "," + HRemarkCol;
            // The hours and money columns are the ones passed as summed columns.
            Xt_BaseBillFun.initGridLast(sNoEditCol, HTimesCol + "," + HMoneyCol, oSumGrid);
        }
        /// <summary>
        /// With sTag 0, sets txtHMoney to the process price times txtHQty; for example, price 1.5
        /// and quantity 200 give "300". sRow is not used, and any other sTag does nothing. It runs
        /// on quantity changes, price loads, grid edit ends and source fills.
        /// </summary>
        private void RowCount(int sRow, int sTag)
        {
            if (sTag == 0)
            {
                double sAmountMn = 0;
                sAmountMn = Pub_Class.ClsPub.isDoule(txtHProcPrice.Text) * Pub_Class.ClsPub.isDoule(txtHQty.Text);
                txtHMoney.Text = sAmountMn.ToString();
            }
            else
            {
            }
        }
        #endregion
        #region 事件集
        #region 其它

        /// <summary>
        /// The pickers share one pattern. On a choice, the name goes to Text and the id to Tag. On
        /// cancel, the Text is emptied, and when that changes the text, the box's TextChanged
        /// resets the Tag to "0".
        /// </summary>
        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_Department_View oView = new DAL.ClsGy_Department_View();
            if (oView.RefreshView())
            {
                txtHDeptID.Text = oView.oModel.HName;
                txtHDeptID.Tag = oView.oModel.HItemID.ToString();
            }
            else
            {
                txtHDeptID.Text = "";
            }
        }

        /// <summary>
        /// An empty department name means no department, which Sub_AllowSave rejects.
        /// </summary>
        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            if (txtHDeptID.Text.Trim() == "")
            {
                txtHDeptID.Tag = "0";
            }
        }

        /// <summary>
        /// Same picker pattern for the group, which is optional on save.
        /// </summary>
        private void cmdHGroupID_Click(object sender, EventArgs e)
        {
            ClsGy_Group_View oView = new ClsGy_Group_View();
            if (oView.RefreshView())
            {
                txtHGroupID.Text = oView.oModel.HName;
                txtHGroupID.Tag = oView.oModel.HItemID.ToString();
            }
            else
            {
                txtHGroupID.Text = "";
            }
        }

        private void txtHGroupID_TextChanged(object sender, EventArgs e)
        {
            if (txtHGroupID.Text.Trim() == "")
            {
                txtHGroupID.Tag = "0";
            }
        }

        /// <summary>
        /// Choosing a product sets its Tag first, then reads the full record for number, name and
        /// model. It takes the product's unit as the unit and reloads the process price, which
        /// depends on both product and process. If the record cannot be read, the product and unit
        /// boxes are emptied, which resets both Tags through their handlers.
        /// </summary>
        private void cmdHMaterID_Click(object sender, EventArgs e)
        {
            ClsGy_Material_View oView = new ClsGy_Material_View();
            DAL.ClsGy_Unit_View oViewUnit = new DAL.ClsGy_Unit_View();
            if (oView.RefreshView())
            {
                txtHMaterID.Tag = oView.omodel.HItemID.ToString();
                if (oView.GetInfoByID(oView.omodel.HItemID))
                {
                    txtHMaterNumber.Text = oView.omodel.HNumber;
                    txtHMaterID.Text = oView.omodel.HName;
                    txtHMaterModel.Text = oView.omodel.HModel;
                    if (oViewUnit.GetInfoByID(oView.omodel.HUnitID))
                    {
                        txtHUnitID.Tag = oViewUnit.omodel.HItemID.ToString();
                        txtHUnitID.Text = oViewUnit.omodel.HName;
                    }
                    else
                    {
                        txtHUnitID.Text = "";
                    }
                    Sub_LoadProcPrice(0);
                }
                else
                {
                    txtHMaterID.Text = "";
                    txtHMaterNumber.Text = "";
                    txtHMaterModel.Text = "";
                    txtHUnitID.Text = "";
                }
            }
            else
            {
                // On cancel the unit is left as it was.
                txtHMaterID.Text = "";
                txtHMaterNumber.Text = "";
                txtHMaterModel.Text = "";
            }
        }

        /// <summary>
        /// Emptying the product name also empties the number and model boxes.
        /// </summary>
        private void txtHMaterID_TextChanged(object sender, EventArgs e)
        {
            if (txtHMaterID.Text.Trim() == "")
            {
                txtHMaterID.Tag = "0";
                txtHMaterNumber.Text = "";
                txtHMaterModel.Text = "";
            }
        }

        /// <summary>
        /// Overrides the unit that the product choice filled in.
        /// </summary>
        private void cmdHUnitID_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_Unit_View oView = new DAL.ClsGy_Unit_View();
            if (oView.RefreshView())
            {
                txtHUnitID.Text = oView.omodel.HName;
                txtHUnitID.Tag = oView.omodel.HItemID.ToString();
            }
            else
            {
                txtHUnitID.Text = "";
            }
        }

        private void txtHUnitID_TextChanged(object sender, EventArgs e)
        {
            if (txtHUnitID.Text.Trim() == "")
            {
                txtHUnitID.Tag = "0";
            }
        }

        /// <summary>
        /// Rejects the hidden employee-id column. For any other cell it marks the row with "*" in
        /// HTagCol and clears oSumGrid.EditStatus.
        /// </summary>
        public bool CheckGridCell(Cell oCell)
        {
            int Row = oCell.Row;
            int Col = oCell.Col;
            if (Col == HEmpIDCol)
            {
                return false;
            }
            grdMain.Rows[Row].Cells[HTagCol].Value = "*";
            oSumGrid.EditStatus = false;
            return true;
        }
        /// <summary>
        /// A row counts as empty according to its employee-id column.
        /// </summary>
        private bool IsNullRow(int Row)
        {
            return Xt_BaseBillFun.IsNullRow(Row, HEmpIDCol, grdMain);
        }
        /// <summary>
        /// Builds a Cell for each column of the row but tests nothing, and returns true for every
        /// row.
        /// </summary>
        private bool CheckGridRow(int Row)
        {
            Cell oCell = new Cell();
            for (int i = 0; i < grdMain.ColumnCount; i++)
            {
                oCell.Row = Row;
                oCell.Col = i;
            }
            return true;
        }

        /// <summary>
        /// Runs for every key pressed in a grid text cell while editing. F7 (key code 118) in the
        /// employee-number column opens the employee picker and writes id, number and name into the
        /// row, or clears those three cells when cancelled. F6 (117) and other keys change nothing
        /// beyond setting oSumGrid.EditStatus.
        /// </summary>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            DAL.ClsGy_Employee_View oView = new DAL.ClsGy_Employee_View();
            if (!grdStatus)
            {
                return;
            }
            oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {
                case 118://F7
                    switch (sCol)
                    {
                        case HEmpNumberCol:
                            oView.WherePart = "";
                            if (oView.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HEmpIDCol].Value = oView.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HEmpNumberCol].Value = oView.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HEmpNameCol].Value = oView.oModel.HName ;
                                // The open editor's text is set too, because ending the edit
                                // commits the editor's text to the cell, which would otherwise
                                // replace the number just written.
                                oEdit.Text = oView.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HEmpIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HEmpNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HEmpNameCol].Value = "";
                            }
                            break;

                        default:
                            break;
                    }
                    break;
                case 117://F6
                    switch (sCol)
                    {

                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion

        //工序计划填充
        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
            // Opens the picker that matches the source type chosen in cmbHSourceBillType and
            // passes the picked lines to FillSelectData; any other type does nothing. The combo
            // and this button start hidden.
            if (cmbHSourceBillType.Text.Trim() == "工序计划单")
            {
                string sWhere = "";
                DAL.Cls_S_Sc_ProcessPlan obj = new DAL.Cls_S_Sc_ProcessPlan();
                if (obj.Refresh(sWhere))
                {
                    FillSelectData(obj.oBillSelectColl);
                }
            }
            else if(cmbHSourceBillType.Text.Trim()=="工序派工单")
            {
                string sWhere = "";
                DAL.Cls_S_Sc_ProcessSendWork obj = new DAL.Cls_S_Sc_ProcessSendWork();
                if (obj.Refresh(sWhere))
                {
                    FillSelectData(obj.oBillSelectColl);
                }
            }
            else
            {

            }
        }
        /// <summary>
        /// Rebuilds the grid from the picked lines while oSumGrid.Changelock holds off summary
        /// updates, then refreshes the summary once. Each accepted line is read from
        /// h_v_Sc_ProcessPlanList by its main and sub id and written into the next grid row. The
        /// header boxes are overwritten each time, so with several lines the last one fills the
        /// header.
        /// </summary>
        private void FillSelectData(List<BillSelect> oList)
        {
            DataSet oReader;
            ClsCN conn = new ClsCN();
            oSumGrid.Changelock = true;
            initGrid();

            int iRow = -1;
            foreach (BillSelect oSel in oList)
            {
                // Only type "3715" adds a grid row, and iRow grows with the rows added, so it
                // always indexes the row just added.
                if (oSel.BillType == "3715")
                {
                    iRow++;
                    grdMain.Rows.Add();
                    grdMain.Rows[iRow].Cells[HTagCol].Value = "*";
                    oReader = conn.RunProcReturn("select * from h_v_Sc_ProcessPlanList where hmainid=" + oSel.BillMainID.ToString() + " and hsubid=" + oSel.BillSubID.ToString(), "h_v_Sc_ProcessPlanList");
                    Sub_WriteInForm(oReader.Tables[0] , iRow);
                }
            }
            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        /// <summary>
        /// Copies one plan-list row into the header and into grid row i. The operator goes into the
        /// employee columns, the planned hours into the hours column, and the plan's ids, type and
        /// number into the source columns. It reads only row 0 of oTable, then recomputes the money
        /// box.
        /// </summary>
        private void Sub_WriteInForm(System.Data.DataTable oTable, int i)
        {
            txtHDeptID.Tag = oTable.Rows[0]["HDeptID"].ToString();
            txtHDeptID.Text = oTable.Rows[0]["加工车间"].ToString();

            txtHGroupID.Tag = oTable.Rows[0]["HGroupID"].ToString();
            txtHGroupID.Text = oTable.Rows[0]["班组名称"].ToString();

            txtHMaterID.Tag = oTable.Rows[0]["HMaterID"].ToString();
            txtHMaterID.Text = oTable.Rows[0]["物料名称"].ToString();
            txtHMaterNumber.Text = oTable.Rows[0]["物料代码"].ToString();
            txtHMaterModel.Text = oTable.Rows[0]["规格型号"].ToString();

            txtHUnitID.Tag = oTable.Rows[0]["HUnitID"].ToString();
            txtHUnitID.Text = oTable.Rows[0]["计量单位"].ToString();
            // Here the planned quantity comes from the 生产数量 column; Sub_WriteInForm_ProcPlan reads
            // 计划数量 instead.
            txtHPlanQty.Text = oTable.Rows[0]["生产数量"].ToString();

            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            grdMain.Rows[i].Cells[HEmpIDCol].Value = oTable.Rows[0]["HWorkerID"].ToString();
            grdMain.Rows[i].Cells[HEmpNumberCol].Value = oTable.Rows[0]["操作员代码"].ToString();
            grdMain.Rows[i].Cells[HEmpNameCol].Value = oTable.Rows[0]["操作员"].ToString();
            grdMain.Rows[i].Cells[HTimesCol].Value = oTable.Rows[0]["计划加工时间"].ToString();

            grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString();  
            grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
            grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oTable.Rows[0]["hbilltype"].ToString();
            grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();
            RowCount(i, 0);
        }


        /// <summary>
        /// Fills only header boxes from row 0: department, group, product, unit, planned quantity,
        /// process, planned hours, the plan ids, plan number and task order. It leaves
        /// txtHProcPrice as it is, so RowCount at the end multiplies the existing price by the
        /// quantity.
        /// </summary>
        private void Sub_WriteInForm_ProcPlan(System.Data.DataTable oTable, int i)
        {
            txtHDeptID.Tag = oTable.Rows[0]["HDeptID"].ToString();
            txtHDeptID.Text = oTable.Rows[0]["加工车间"].ToString();

            txtHGroupID.Tag = oTable.Rows[0]["HGroupID"].ToString();
            txtHGroupID.Text = oTable.Rows[0]["班组名称"].ToString();

            txtHMaterID.Tag = oTable.Rows[0]["HMaterID"].ToString();
            txtHMaterID.Text = oTable.Rows[0]["物料名称"].ToString();
            txtHMaterNumber.Text = oTable.Rows[0]["物料代码"].ToString();
            txtHMaterModel.Text = oTable.Rows[0]["规格型号"].ToString();

            txtHUnitID.Tag = oTable.Rows[0]["HUnitID"].ToString();
            txtHUnitID.Text = oTable.Rows[0]["计量单位"].ToString();
            txtHPlanQty.Text = oTable.Rows[0]["计划数量"].ToString();

            txtHProcID.Tag = oTable.Rows[0]["hprocid"].ToString();
            txtHProcID.Text = oTable.Rows[0]["工序"].ToString();
            txtHSumTimes.Text = oTable.Rows[0]["计划加工时间"].ToString();

            txtHProcPlanInterID.Text = oTable.Rows[0]["hmainid"].ToString();
            txtHProcPlanEntryID.Text = oTable.Rows[0]["hsubid"].ToString();

            txtHInnerBillNo.Text = oTable.Rows[0]["单据号"].ToString();

            txtHICMOBillNo.Tag = oTable.Rows[0]["hicmointerid"].ToString();
            txtHICMOBillNo.Text = oTable.Rows[0]["任务单号"].ToString();
            // The next assignment replaces this one, so the Tag ends as the public lSourceID,
            // which Sub_SaveBill stores as HSourceID.
            txtHSourceID.Tag = Pub_Class.ClsPub.isLong(oTable.Rows[0]["HSourceID"]);
            txtHSourceID.Tag = lSourceID;
            RowCount(i, 0);
        }

         
        

        #region grdMain事件
        /// <summary>
        /// Cancels the edit whenever Xt_BaseBillFun.AllowEdit returns true for the edit state,
        /// helper and current column.
        /// </summary>
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int nColIndex = grdMain.CurrentCell.ColumnIndex;
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, nColIndex))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// After an edit, the summary and money box are recomputed, then the KeyDown handler hooked
        /// in EditingControlShowing is removed. The grid reuses its editing control, so without
        /// this the handler would pile up and Sub_GridKey would run several times per key.
        /// </summary>
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            RowCount(e.RowIndex, 0);

            //取消事件挂钩  
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }  
        }
        /// <summary>
        /// The text editor currently hooked for KeyDown; it is null between edits.
        /// </summary>
        DataGridViewTextBoxEditingControl EditingControl = null;
        /// <summary>
        /// Same guard and summary refresh as grdMain_RowColChange.
        /// </summary>
        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (!grdStatus)
            {
                return;
            }
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
                return;
            }
        }

        /// <summary>
        /// grdSum follows grdMain's column widths, so it is realigned after each change.
        /// </summary>
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        /// <summary>
        /// Only text-box editors are hooked, so other cell types get no F7 handling.
        /// </summary>
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (grdMain.CurrentCell != null)
            {
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                    EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
                } 
            }
        }
        /// <summary>
        /// Forwards the key together with the current row and column.
        /// </summary>
        void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Keeps grdSum aligned with the scrolled grid and shows the current row.
        /// </summary>
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }
        #region ToolMenu事件集
        /// <summary>
        /// The items under the 其他 menu call the same action methods as the toolbar buttons.
        /// </summary>
        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_CloseBill();
        }

        private void 反关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_Cancel();
        }
        private void 审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }

        private void 反审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
        }

        private void 作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_Cancelltion();
        }

        private void 撤销作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_AbandonCancelltion();
        }

        /// <summary>
        /// Opens the hidden-column dialog for grdMain, keyed by the form's Name, and after it
        /// closes applies the stored setting from AppPath.
        /// </summary>
        private void 隐藏列设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BLL.Gy_GridView_Hide oGrdHide = new BLL.Gy_GridView_Hide();
            oGrdHide.KeyItem = this.Name;
            oGrdHide.oGrd = grdMain;
            oGrdHide.ShowDialog();
            Pub_Class.ClsPub.HideGridView(grdMain, this.Name, Pub_Class.ClsPub.AppPath);
        }

        #endregion
        #endregion

        /// <summary>
        /// After a process is picked, the price is reloaded, because it depends on both product and
        /// process.
        /// </summary>
        private void cmdHProcID_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_Process_View oView = new DAL.ClsGy_Process_View();
            if (oView.RefreshView())
            {
                txtHProcID.Text = oView.oModel.HName;
                txtHProcID.Tag = oView.oModel.HItemID.ToString();
                Sub_LoadProcPrice(0);
            }
            else
            {
                txtHProcID.Text = "";
            }
        }

        private void txtHProcID_TextChanged(object sender, EventArgs e)
        {
            if (txtHProcID.Text.Trim() == "")
            {
                txtHProcID.Tag = "0";
            }
        }

        /// <summary>
        /// Looks up the process price only when both product and process ids are non-zero and
        /// writes it into the read-only price box; otherwise the price text stays. The money is
        /// recomputed either way, and i goes to RowCount, which ignores it.
        /// </summary>
        private void Sub_LoadProcPrice(int i)
        {
            double price = 0;
            if (Pub_Class.ClsPub.isLong(txtHMaterID.Tag) != 0 && Pub_Class.ClsPub.isLong(txtHProcID.Tag) != 0)
            {
                DAL.ClsGy_ProcPrice_Ctl obj = new DAL.ClsGy_ProcPrice_Ctl();
                price = obj.LoadProcPrice(Pub_Class.ClsPub.isLong(txtHMaterID.Tag), Pub_Class.ClsPub.isLong(txtHProcID.Tag), 0, true);
                txtHProcPrice.Text = price.ToString();
            }
            RowCount(i, 0);
        }

        /// <summary>
        /// The supplier choice is delegated to SetTextBySupplier, which receives the box itself.
        /// </summary>
        private void cmbHSupID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextBySupplier(txtHSupID);
        }

        /// <summary>
        /// Opens a single-select user dialog. IsOk 1 puts the returned name into txtHMarker, and
        /// any other result empties it. Save writes this box to HMarker and to the check request's
        /// inspector.
        /// </summary>
        private void cmdHCheckMan_Click(object sender, EventArgs e)
        {
            Gy_UserSelect oSel = new Gy_UserSelect();

            oSel.bSingle = true;
            oSel.ShowDialog();
            if (oSel.IsOk == 1)
                txtHMarker.Text = oSel.sReturn;
            else
            {
                txtHMarker.Text = "";
            }

        }

        /// <summary>
        /// A change in the out money recomputes the out price.
        /// </summary>
        private void txtHOutMoney_TextChanged(object sender, EventArgs e)
        {
            CountPrice();
        }

        /// <summary>
        /// Sets the out price to the out money divided by the weight, in single precision; for
        /// example, 120 over 8 gives 15. With a weight of 0 or less, the price box keeps its text.
        /// txtHOutPrice is read-only, so only this method and Sub_ShowBill fill it.
        /// </summary>
        public void CountPrice()
        {
            float price = 0;
            float amount = 0;
            float weight = 0;
            weight = Pub_Class.ClsPub.isSingle(txtHWeight .Text);
            amount = Pub_Class.ClsPub.isSingle(txtHOutMoney.Text);
            if (weight > 0)
            {
                price = amount / weight;
                txtHOutPrice.Text = Pub_Class.ClsPub.isDoule(price, 4);
            }
        }

        /// <summary>
        /// Typing a quantity recomputes the money box; row 0 is passed but not used.
        /// </summary>
        private void txtHQty_TextChanged(object sender, EventArgs e)
        {
            RowCount(0, 0);
        }

        /// <summary>
        /// A change in the weight recomputes the out price from the current out money.
        /// </summary>
        private void txtHWeight_TextChanged(object sender, EventArgs e)
        {
            CountPrice();
        }

        private void txtHOutPrice_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The operator chosen here is saved as the detail line's HEmpID.
        /// </summary>
        private void cmdHEmpID_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_Employee_View oView = new DAL.ClsGy_Employee_View();
            if (oView.RefreshView())
            {
                txtHEmpID.Text = oView.oModel.HName;
                txtHEmpID.Tag = oView.oModel.HItemID.ToString();
            }
            else
            {
                txtHEmpID.Text = "";
            }
        }

        private void txtHEmpID_TextChanged(object sender, EventArgs e)
        {
            if (txtHEmpID.Text.Trim() == "")
            {
                txtHEmpID.Tag = "0";
            }
        }
        #endregion 
    }
}
