/*
 * A WinForms editor for one process flow card: a header group, a detail grid of routing steps
 * (grdMain) with a totals strip beneath it (grdSum), and a footer of sign-off labels. Load binds
 * oSumGrid to both grids, and timer1 ticks once afterward to either show the card identified by
 * BillOld.omodel.HInterID or start a blank card, which it fills from the routing view when
 * sHMaterID is non-zero. BillStatus is the shared state: Sub_OperStatus reads it, together with
 * the sign-off label texts, to set toolbar buttons, header editability, the stamp picture and
 * grdStatus, which every grid handler checks first. Audit actions call the matching BillOld method
 * with HInterID and, on success, write the sign-off labels before calling Sub_OperStatus, because
 * that method decides from those labels. BillStatus, HInterID, sHMaterID, sHICMOBillNo and
 * sHPlanQty must hold their values before the first timer tick.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using DAL;
using DBUtility;
using Pub_Class;

namespace MES
{
    /// <summary>
    /// 工序流转卡
    /// </summary>
    public partial class Sc_ProcessFlowCard : Form
    {
        #region 各列定义
        /// <summary>
        /// Grid column indices. Column 0 holds the "*" mark that code writes on every row it fills
        /// or validates.
        /// </summary>
        public const short HTagCol = 0;
        /// <summary>
        /// Each later index is the previous one plus 1, so HSourceBillTypeCol ends at 29 and the
        /// grid needs 30 columns, which initGrid sets. Inserting a constant shifts every index
        /// after it.
        /// </summary>
        public const short HSnoCol = 1;

        public const short HProcNoCol = HSnoCol + 1;
        public const short HProcIDCol = HProcNoCol + 1;
        public const short HProcNumberCol = HProcIDCol + 1;
        public const short HProcNameCol = HProcNumberCol + 1;
        public const short HEquipIDCol =HProcNameCol + 1;
        public const short HEquipNumberCol = HEquipIDCol + 1;
        public const short HEquipNameCol =HEquipNumberCol + 1;
        public const short HSubStdEmpQtyCol = HEquipNameCol + 1;
        public const short HPlanQtyCol = HSubStdEmpQtyCol + 1;
        public const short HKB1Col = HPlanQtyCol + 1;
        public const short HPackCol =HKB1Col + 1;
        public const short HPackStdCol = HPackCol + 1;
        public const short HPutAreaCol = HPackStdCol + 1;
    


        /// <summary>
        /// The operator columns continue from HPutAreaCol (14), so HEmpIDCol is 15 and HRelQtyCol
        /// works out to 19.
        /// </summary>
        public const short HEmpIDCol = HPutAreaCol + 1;
        public const short HEmpNumberCol = HEmpIDCol + 1;
        public const short HEmpNameCol = HEmpNumberCol + 1;
        public const short HKB2Col = HEmpNameCol + 1;
        public const short HRelQtyCol = HKB2Col + 1;
        public const short HBadCountCol = HRelQtyCol + 1;
        public const short HWasterQtyCol = HBadCountCol + 1;
        public const short HGroupIDCol = HWasterQtyCol + 1;

        public const short HRemarkCol = HGroupIDCol + 1;
        public const short HCloseManCol = HRemarkCol + 1;
        public const short HCloseTypeCol = HCloseManCol + 1;
        public const short HSourceInterIDCol = HCloseTypeCol + 1;
        public const short HSourceEntryIDCol = HSourceInterIDCol + 1;
        public const short HSourceBillNoCol = HSourceEntryIDCol + 1;
        public const short HSourceBillTypeCol = HSourceBillNoCol + 1;
        #endregion

        #region 变量定义
        /// <summary>
        /// Set to true after each successful check, close or void action and after each reversal of
        /// one.
        /// </summary>
        public bool BillChange;
        /// <summary>
        /// Read by timer1_Tick to choose between showing and adding, and by Sub_OperStatus to lay
        /// out the controls.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus;
        public long KeyID;
        /// <summary>
        /// Passed to GetBillSource in Load to fill the source-type combo for this kind of bill.
        /// </summary>
        public string ModName = "3714";//单据编码
        public string ModCaption = "工序流转卡";//单据名称
        public string HInnerBillNo = "";
        public string sHICMOBillNo = ""; //生产工单
        /// <summary>
        /// Written unchanged into the planned-quantity cell of every row loaded from the routing.
        /// </summary>
        public double sHPlanQty = 0; //生产工单，工序计划中的产量，记录下来为了工序流程卡带出数据
        /// <summary>
        /// When this is non-zero at the first tick in a non-show state, the routing steps for this
        /// material are loaded into the grid.
        /// </summary>
        public long sHMaterID = 0;//产品ID

        //两张工作表
        public ClsSc_ProcessReport BillNew = new ClsSc_ProcessReport(); //新单
        /// <summary>
        /// Holds HInterID for show, edit and all audit actions. ShowBill reloads its model from
        /// that ID each time.
        /// </summary>
        public ClsSc_ProcessReport BillOld = new ClsSc_ProcessReport(); //原单
        #endregion

        /// <summary>
        /// Grid handlers and Sub_GridKey do nothing while this is false; only Sub_OperStatus sets
        /// it, to true in BillAdd and BillEdit and to false in BillShow.
        /// </summary>
        public bool grdStatus=false;//是否单据编辑状态
        /// <summary>
        /// Helper that links grdMain to grdSum. Load sets its grids and serial column, and
        /// Changelock is held true while code adds rows in bulk.
        /// </summary>
        private ClsGridViewSum oSumGrid = new ClsGridViewSum();

        public Sc_ProcessFlowCard()
        {
            InitializeComponent();
        }
        #region 数据包定义
        /// <summary>
        /// Resets the header group through the shared helper, puts the current user into the maker
        /// label, blanks every other sign-off label, and sets up the grid columns again.
        /// </summary>
        public void Sub_ClearBill()
        {
            // Only controls inside gbUp go through the helper. The sign-off labels sit in panel2,
            // so they are cleared one by one below.
            Xt_BaseBillFun.Sub_ClearBill(gbUp);
            this.txtHMaker.Text = ClsPub.CurUserName;
            this.txtHMakeDate.Text = "";
            this.txtHChecker.Text = "";
            this.txtHCheckDate.Text = "";
            this.txtHCloseMan.Text = "";
            this.txtHCloseDate.Text = "";
            this.txtHDeleteMan.Text = "";
            this.txtHDeleteDate.Text = "";
            this.txtHUpDater.Text = "";
            this.txtHUpDateDate.Text = "";
            this.txtHBacker.Text = "";
            this.txtHBackDate.Text = "";
            initGrid();
        }

        /// <summary>
        /// Reloads the stored card before deciding, so the checker test sees the saved state and
        /// not the screen. A load failure or a non-empty HChecker stops here with the status
        /// unchanged.
        /// </summary>
        private void Sub_EditBill()
        {
            string mErr = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID,ref mErr))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            if (BillOld.omodel.HChecker!="")
            {
                MessageBox.Show("此单据已经被审核，不允许修改","提示");
                return;
            }
            // Switching to BillEdit enables the header and grid through Sub_OperStatus. The fields
            // keep whatever the screen already shows.
            BillStatus = ClsPub.Enum_BillStatus.BillEdit;
            Sub_OperStatus();
            this.txtHUpDater.Text = ClsPub.CurUserName;
        }

        

        #region 增行、删行、还原列宽
        private void bclk_Click(object sender, EventArgs e)
        {
            // Column widths are stored under the form's Name, the same key initGrid and the
            // default-width button use.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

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
            // Resets the grid columns to the defaults stored under the form's Name.
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        private void grdMain_LeaveCell(object sender, EventArgs e)
        {
            oSumGrid.LeaveCell();
        }

        private void grdMain_RowColChange(object sender, EventArgs e)
        {
            // Does nothing unless the card is in add or edit mode.
            if (!grdStatus) return;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
            }
        }
        #endregion

        private void Sub_AbandonBill()
        {
        }

        /// <summary>
        /// Draws a 1-pixel gray underline along the bottom edge of each sign-off label on panel2.
        /// For txtHMaker at (71,13) with size 98x15, the line runs from (71,28) to (169,28). The
        /// lines are drawn again on every form repaint.
        /// </summary>
        private void Sc_ProcessFlowCard_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = this.panel2.CreateGraphics();
            Pen pen = new Pen(Color.Gray);
            pen.Width = 1;
            g.DrawLine(pen, new Point(txtHMaker.Left, txtHMaker.Top + txtHMaker.Height), new Point(txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));
            g.DrawLine(pen, new Point(txtHMakeDate.Left, txtHMakeDate.Top + txtHMakeDate.Height), new Point(txtHMakeDate.Left + txtHMakeDate.Width, txtHMakeDate.Top + txtHMakeDate.Height));
            g.DrawLine(pen, new Point(txtHChecker.Left, txtHChecker.Top + txtHChecker.Height), new Point(txtHChecker.Left + txtHChecker.Width, txtHChecker.Top + txtHChecker.Height));
            g.DrawLine(pen, new Point(txtHCheckDate.Left, txtHCheckDate.Top + txtHCheckDate.Height), new Point(txtHCheckDate.Left + txtHCheckDate.Width, txtHCheckDate.Top + txtHCheckDate.Height));
            g.DrawLine(pen, new Point(txtHCloseMan.Left, txtHCloseMan.Top + txtHCloseMan.Height), new Point(txtHCloseMan.Left + txtHCloseMan.Width, txtHCloseMan.Top + txtHCloseMan.Height));
            g.DrawLine(pen, new Point(txtHCloseDate.Left, txtHCloseDate.Top + txtHCloseDate.Height), new Point(txtHCloseDate.Left + txtHCloseDate.Width, txtHCloseDate.Top + txtHCloseDate.Height));
            g.DrawLine(pen, new Point(txtHDeleteMan.Left, txtHDeleteMan.Top + txtHDeleteMan.Height), new Point(txtHDeleteMan.Left + txtHDeleteMan.Width, txtHDeleteMan.Top + txtHDeleteMan.Height));
            g.DrawLine(pen, new Point(txtHDeleteDate.Left, txtHDeleteDate.Top + txtHDeleteDate.Height), new Point(txtHDeleteDate.Left + txtHDeleteDate.Width, txtHDeleteDate.Top + txtHDeleteDate.Height));
            g.DrawLine(pen, new Point(txtHUpDater.Left, txtHUpDater.Top + txtHUpDater.Height), new Point(txtHUpDater.Left + txtHUpDater.Width, txtHUpDater.Top + txtHUpDater.Height));
            g.DrawLine(pen, new Point(txtHUpDateDate.Left, txtHUpDateDate.Top + txtHUpDateDate.Height), new Point(txtHUpDateDate.Left + txtHUpDateDate.Width, txtHUpDateDate.Top + txtHUpDateDate.Height));
            g.DrawLine(pen, new Point(txtHBacker.Left, txtHBacker.Top + txtHBacker.Height), new Point(txtHBacker.Left + txtHBacker.Width, txtHBacker.Top + txtHBacker.Height));
            g.DrawLine(pen, new Point(txtHBackDate.Left, txtHBackDate.Top + txtHBackDate.Height), new Point(txtHBackDate.Left + txtHBackDate.Width, txtHBackDate.Top + txtHBackDate.Height));
            // The pen and the Graphics from CreateGraphics are released here on each paint.
            pen.Dispose();
            g.Dispose();
        }

        private void Sub_ControlLocation()
        {

        }

        private void Sc_ProcessFlowCard_Load(object sender, EventArgs e)
        {
            // A new card defaults to today's date. Sub_ShowBill overwrites it with the stored
            // date.
            this.dtpHDate.Value = DateTime.Today;
            // These three settings must come before the timer tick, because initGrid and
            // SetSumGrid use oSumGrid.
            this.oSumGrid.NoCol = HSnoCol;
            this.oSumGrid.ogrdMain = this.grdMain;
            this.oSumGrid.oGridsum = this.grdSum;
            this.Text = this.ModCaption;//单据名称
            this.lblCaption.Text=this.ModCaption;//单据标题
            // Fills cmbHSourceBillType from the source-bill setup for ModName.
            // cmdSourceBillNo_Click branches on its text.
            BLL.ClsPub_BLL.GetBillSource(ModName, false ,this.cmbHSourceBillType);
        }


        /// <summary>
        /// Checks (audits) the card. ClsPub.sExeReturnInfo is a shared field that the call fills,
        /// and it is shown in both the success and the failure message.
        /// </summary>
        private void Sub_CheckBill()
        {
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                // The labels are written before Sub_OperStatus because that method picks buttons
                // and the stamp from the txtHChecker text. A filled checker with an empty close
                // man gives the checked stamp and enables un-check.
                this.txtHChecker.Text = ClsPub.CurUserName;
                this.txtHCheckDate.Text = BillOld.omodel.HCheckDate;
                Sub_OperStatus();
                MessageBox.Show("审核成功!生成移交单: " + ClsPub.sExeReturnInfo, "提示");
            }
            else
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");

        }

        /// <summary>
        /// Undoes the check. Clearing the checker label before Sub_OperStatus sends it into the
        /// unchecked branch, which enables check and edit again.
        /// </summary>
        private void Sub_AbandonCheck()
        {
            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;

                this.txtHChecker.Text = "";
                this.txtHCheckDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// Closes the card. In show mode the closed stamp appears only when the checker label is
        /// also filled. With an empty checker, the unchecked branch is taken first.
        /// </summary>
        private void Sub_CloseBill()
        {

            if (BillOld.CloseBill(BillOld.omodel.HInterID,ref ClsPub.sExeReturnInfo ))
            {
                BillChange = true;
                this.txtHCloseMan.Text = ClsPub.CurUserName;
                this.txtHCloseDate.Text = BillOld.omodel.HCloseDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }

        }
        /// <summary>
        /// Reopens a closed card. An empty close man with a filled checker falls back to the
        /// checked state.
        /// </summary>
        private void Sub_Cancel()
        {
            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                                
                this.txtHCloseMan.Text = "";
                this.txtHCloseDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// Voids the card. A non-empty delete-man label makes Sub_OperStatus disable edit, save and
        /// audit buttons and show the deleted stamp over any other.
        /// </summary>
        private void Sub_Cancelltion()
        {
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
               
                this.txtHDeleteMan.Text =ClsPub.CurUserName;
                this.txtHDeleteDate.Text = BillOld.omodel.HDeleteDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// Reverses a void. Clearing the delete-man label lets Sub_OperStatus use the check and
        /// close labels alone again.
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
               
                this.txtHDeleteMan.Text = "";
                this.txtHDeleteDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }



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

        private void sz_Click(object sender, EventArgs e)
        {

        }

        private void syz_Click(object sender, EventArgs e)
        {
        }

        private void xyz_Click(object sender, EventArgs e)
        {
        }

        private void mz_Click(object sender, EventArgs e)
        {

        }

        private void tc_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, which saves the grid's column layout.
            this.Close();
        }

        private void Sc_ProcessFlowCard_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Enabling gbUp enables or disables every header control at once. The grid itself only
        /// changes colour here, and grdStatus together with AllowEdit decides whether cells can be
        /// edited.
        /// </summary>
        private void Sub_LrtextStatus(bool TextEnabled)
        {
            if (TextEnabled)
            {
                this.gbUp.Enabled = true;
                this.grdMain.BackColor = ClsPub.EditColor;
            }
            else
            {
                this.gbUp.Enabled = false;
                this.grdMain.BackColor = ClsPub.ViewColor;
            }
        }

        private void Sub_CopyBill()
        {
        }
        private void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }

        #endregion

        /// <summary>
        /// Runs once after the form opens, because the timer is enabled in InitializeComponent and
        /// switches itself off on its first tick. By then the fields a caller sets after
        /// construction are in place.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.timer1.Enabled = false;
            Sub_ControlLocation();
            // Only BillShow opens a stored card. Any other status starts a blank card.
            if (BillStatus == ClsPub.Enum_BillStatus.BillShow)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
                if (sHMaterID != 0)
                {
                    // Routing rows are loaded after Sub_AddBill so that the clear and grid set-up
                    // run first and do not wipe them.
                    Sub_ShowBillByRouting();
                }
            }
            // Final sync of the totals strip to whatever the grid now holds.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Saves the column layout on every close. BillStatus is reset to BillAdd first.
        /// </summary>
        private void Sc_ProcessFlowCard_FormClosing(object sender, FormClosingEventArgs e)
        {
            BillStatus = ClsPub.Enum_BillStatus.BillAdd;
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void Sub_AddBill()
        {
            // Status and button layout are set before clearing, so the header is already enabled
            // when it is reset.
            BillStatus = ClsPub.Enum_BillStatus.BillAdd;
            Sub_OperStatus();
            Sub_ClearBill();
        }

        /// <summary>
        /// Enables and disables the toolbar, header and grid from BillStatus. In BillShow state it
        /// also reads the audit labels to choose the stamp image.
        /// </summary>
        public void Sub_OperStatus()
        {
            // Each state sets the stamp image anew, so the one shown so far is released first.
            if (this.pic1.Image != null) this.pic1.Image.Dispose();
            // A status matching none of the three cases leaves every button as it was.
            switch (BillStatus)
            {
                case ClsPub.Enum_BillStatus.BillShow:
                    this.xz.Enabled = true;
                    this.xg.Enabled = true;
                    this.sc.Enabled = true;
                    this.AddRow.Enabled = false;
                    this.DelRow.Enabled = false;                 
                    this.bc.Enabled = false;
                    this.fq.Enabled = false;            
                    this.sz.Enabled = true;
                    this.syz.Enabled = true;
                    this.xyz.Enabled = true;
                    this.mz.Enabled = true;
                    this.tc.Enabled = true;
                    this.fz.Enabled = true;
                    // In show mode the three branches are tested in order: unchecked, then checked
                    // but not closed, then closed. The void test after them can override any of
                    // the three.
                    if (this.txtHChecker.Text.Trim() == "")
                    {
                        this.sh.Enabled = true;
                        this.qsh.Enabled = false;
                        this.xg.Enabled = true;
                        this.sc.Enabled = true;
                        //未审核
                        this.pic1.Visible = false;
                        this.pic1.Image = null;
                    }
                    else if (this.txtHCloseMan.Text.Trim()=="" && this.txtHChecker.Text.Trim() != "")
                    {
                        this.sh.Enabled = false;
                        this.qsh.Enabled = true;
                        this.xg.Enabled = false;
                        this.sc.Enabled = false;
                        //未关闭
                        this.pic1.Visible = true;
                        // Image.FromFile loads from the Pic folder under AppPath and throws if the
                        // file is not there.
                        this.pic1.Image = System.Drawing.Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg");
                    } 
                    else
                    {
                        this.sh.Enabled = false;
                        this.qsh.Enabled = false;
                        this.xg.Enabled = false;
                        this.sc.Enabled = false;
                        //已关闭
                        this.pic1.Visible = true;
                        this.pic1.Image = System.Drawing.Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg");
                    }
                    // Runs after the check and close branches, so a voided card always ends with
                    // the deleted stamp and with edit, save and audit disabled.
                    if (this.txtHDeleteMan.Text.Trim() != "")
                    {
                        this.xg.Enabled = false;
                        this.sc.Enabled = false;
                        this.AddRow.Enabled = false;
                        this.DelRow.Enabled = false;
                        this.bc.Enabled = false;
                        this.fq.Enabled = false;
                        this.sh.Enabled = false;
                        this.qsh.Enabled = false;
                        //已作废
                        this.pic1.Visible = true;
                        this.pic1.Image = System.Drawing.Image.FromFile(ClsPub.AppPath + "/Pic/Deleted.jpg");
                    }
                    // Show mode locks the header, and turning grdStatus off makes the grid
                    // handlers and key handling return at once.
                    Sub_LrtextStatus(false);
                    grdStatus = false;
                    break;
                // BillAdd and BillEdit give the same button layout. Navigation, copy and audit are
                // disabled until the card is saved or abandoned.
                case ClsPub.Enum_BillStatus.BillAdd:
                    this.xz.Enabled = false;
                    this.xg.Enabled = false;
                    this.sc.Enabled = false;
                    this.AddRow.Enabled = true;
                    this.DelRow.Enabled = true;
                    this.bc.Enabled = true;
                    this.fq.Enabled = true;
                    this.sh.Enabled = false;
                    this.qsh.Enabled = false;
                    this.sz.Enabled = false;
                    this.syz.Enabled = false;
                    this.xyz.Enabled = false;
                    this.mz.Enabled = false;
                    this.tc.Enabled = true;
                    Sub_LrtextStatus(true);
                    grdStatus = true;
                    this.fz.Enabled = false;
                    this.pic1.Visible = false;
                    this.pic1.Image = null;
                    break;
                case ClsPub.Enum_BillStatus.BillEdit:
                    this.xz.Enabled = false;
                    this.xg.Enabled = false;
                    this.sc.Enabled = false;
                    this.AddRow.Enabled = true;
                    this.DelRow.Enabled = true;
                    this.bc.Enabled = true;
                    this.fq.Enabled = true;
                    this.sh.Enabled = false;
                    this.qsh.Enabled = false;
                    this.sz.Enabled = false;
                    this.syz.Enabled = false;
                    this.xyz.Enabled = false;
                    this.mz.Enabled = false;
                    this.tc.Enabled = true;
                    Sub_LrtextStatus(true);
                    grdStatus = true;
                    this.fz.Enabled = false;
                    this.pic1.Visible = false;
                    this.pic1.Image = null;
                    break;
            }

        }

        /// <summary>
        /// 显示单据：按内码重新读出 BillOld，填表头和签字标签，再按状态设置按钮。
        /// 名称先于 Tag 写入，因为名称清空时 TextChanged 会把 Tag 置为 "0"。
        /// </summary>
        public void Sub_ShowBill()
        {
            string mErr = "";
            ClsGy_Department_View oDept = new ClsGy_Department_View();
            ClsGy_Material_View oMater = new ClsGy_Material_View();
            // Reloads by HInterID. If it fails, the message includes the reason and the form is
            // left untouched.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref mErr))
            {
                MessageBox.Show("单据未找到！原因:" + mErr, "提示");
                return;
            }
            // Clearing first also writes the current user as maker. That value is replaced below
            // by the stored maker.
            Sub_ClearBill();
            //主档
            this.dtpHDate.Value = BillOld.omodel.HDate;
            this.txtHICMOBillNo.Text = BillOld.omodel.HICMOBillNo;
            // A department or material that cannot be found leaves its box as Sub_ClearBill left
            // it.
            if (oDept.GetInfoByID(BillOld.omodel.HDeptID))
            {
                this.txtHDeptID.Text = oDept.oModel.HName;
                this.txtHDeptID.Tag = BillOld.omodel.HDeptID.ToString();
            }
            if (oMater.GetInfoByID(BillOld.omodel.HMaterID))
            {
                this.txtHMaterID.Text = oMater.omodel.HName;
                this.txtHMaterID.Tag = BillOld.omodel.HMaterID.ToString();
                this.txtHMaterNumber.Text = oMater.omodel.HNumber;
                this.txtHMaterModel.Text = oMater.omodel.HModel;
            }
            //签字
            this.txtHMaker.Text = BillOld.omodel.HMaker;
            this.txtHMakeDate.Text = BillOld.omodel.HMakeDate;
            this.txtHChecker.Text = BillOld.omodel.HChecker;
            this.txtHCheckDate.Text = BillOld.omodel.HCheckDate;
            this.txtHCloseMan.Text = BillOld.omodel.HCloseMan;
            this.txtHCloseDate.Text = BillOld.omodel.HCloseDate;
            this.txtHDeleteMan.Text = BillOld.omodel.HDeleteMan;
            this.txtHDeleteDate.Text = BillOld.omodel.HDeleteDate;
            this.txtHUpDater.Text = BillOld.omodel.HUpDater;
            this.txtHUpDateDate.Text = BillOld.omodel.HUpDateDate;
            this.txtHBacker.Text = BillOld.omodel.HBacker;
            this.txtHBackDate.Text = BillOld.omodel.HBackDate;
            // Called last because it reads the sign-off labels filled just above.
            Sub_OperStatus();
        }

        /// <summary>
        /// 生产工单过来的数据
        /// </summary>
        public void Sub_ShowBillByRouting()
        {
            DataSet mSet;
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            // Lock held while rows are written. It is released on both exits below.
            this.oSumGrid.Changelock = true;
            initGrid();
            // Reads every routing step of the material whose use flag is non-zero.
            mSet = oCn.RunProcReturn("select * from h_v_Gy_RoutingBillList where hmaterid=" + this.sHMaterID.ToString()+" and 使用标记<>0", "h_v_Gy_RoutingBillList");
            // With no active routing steps the grid is left empty and the lock is released.
            if ((mSet == null) || (mSet.Tables[0].Rows.Count == 0)) { this.oSumGrid.Changelock = false; return; }
            // Table row i is written to grid row i, so the grid must have no rows before this
            // loop.
            for (int i = 0; i <= mSet.Tables[0].Rows.Count - 1; i++)
            {
                this.grdMain.Rows.Add();
                this.grdMain.Rows[i].Cells[HTagCol].Value = "*";
                Sub_WriteInForm_Routing(mSet.Tables[0], i);
            }
            this.oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);


        }

        private bool Sub_AllowSave()
        {
            // A Tag of "0" means no department was chosen. The TextChanged handler sets this
            // whenever the name box is emptied.
            if (ClsPub.isLong(this.txtHDeptID.Tag) == 0)
            {
                MessageBox.Show("部门没有选择！", "提示");
                return false;
            }
            if (ClsPub.isLong(this.txtHMaterID.Tag) == 0)
            {
                MessageBox.Show("产品没有选择！", "提示");
                return false;
            }
            bool mExit;
            mExit = false;
            
            // Needs at least one row whose process ID cell is filled. The scan stops at the first
            // such row.
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (!IsNullRow(i))
                {
                    mExit = true;
                    break;
                }
            }
            if (!mExit)
            {
                MessageBox.Show("明细行不存在！", "提示");
                return false;
            }           
           
            return true;

        }


        private bool Sub_SaveBill()
        {
            return true;
        }

        private void initGrid()
        {
            // 30 columns, index 0 to HSourceBillTypeCol (29).
            this.grdMain.ColumnCount = 30;
            // Applies the layout stored under the form's Name before the headers and hidden
            // columns below are set.
            Xt_BaseBillFun.initGridFst(grdMain, this.Name);

            grdMain.Columns[HSnoCol].HeaderText = "序号";
            grdMain.Columns[HRemarkCol].HeaderText = "备注";//23      
             grdMain.Columns[HProcNoCol].HeaderText = "工序号";
            grdMain.Columns[HProcNumberCol].HeaderText = "工序代码";
            grdMain.Columns[HProcNameCol].HeaderText = "工序";
            grdMain.Columns[HEquipNumberCol].HeaderText = "工作中心代码";
           grdMain.Columns[HEquipNameCol].HeaderText = "工作中心";
            grdMain.Columns[HSubStdEmpQtyCol].HeaderText = "操作人数";
            grdMain.Columns[HPlanQtyCol].HeaderText="计划生产数量";
            grdMain.Columns[HPackCol].HeaderText ="产品周转标准";
            grdMain.Columns[HPackStdCol].HeaderText = "周转箱标准";
            grdMain.Columns[HKB1Col].HeaderText ="产品班产箱数" ;

            grdMain.Columns[HPutAreaCol].HeaderText = "产品周转仓位号";
            grdMain.Columns[HEmpNumberCol].HeaderText = "作业者姓名代码";
            grdMain.Columns[HEmpNameCol].HeaderText = "作业者姓名";
            grdMain.Columns[HKB2Col].HeaderText = "计酬方式";
            grdMain.Columns[HRelQtyCol].HeaderText = "合格品数量";
            grdMain.Columns[HBadCountCol].HeaderText = "次品数量";
            grdMain.Columns[HWasterQtyCol].HeaderText = "废品数量";
            grdMain.Columns[HGroupIDCol].HeaderText = "班组编号";

            grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";//26
            grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";//28
            grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";//27
            grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";//29

            grdMain.Columns[HCloseManCol].HeaderText = "行关闭";//24
            grdMain.Columns[HCloseTypeCol].HeaderText = "关闭类型";//25

            // Tag, ID and code columns are hidden, and names are shown in their place.
            grdMain.Columns[HTagCol].Visible = false;
            grdMain.Columns[HProcIDCol].Visible = false;
            grdMain.Columns[HProcNumberCol].Visible = false;
            grdMain.Columns[HEquipIDCol].Visible = false;
            grdMain.Columns[HEquipNumberCol].Visible = false;
            grdMain.Columns[HEmpIDCol].Visible = false;
            grdMain.Columns[HEmpNumberCol].Visible = false;
            string mNoEdit;
            // Column index lists are comma-separated: this one becomes "19,23" (HRelQtyCol,
            // HRemarkCol).
            mNoEdit = HRelQtyCol + ",";
            mNoEdit = mNoEdit+HRemarkCol .ToString();
            string mTotal;        
                  
            // Builds "20,21,9,19", for bad count, waste quantity, operator count and accepted
            // quantity, then passes it to initGridLast together with the list above.
            mTotal=HBadCountCol .ToString()+",";
            mTotal=mTotal+HWasterQtyCol .ToString()+",";
            mTotal=mTotal+HSubStdEmpQtyCol .ToString()+",";
            mTotal=mTotal+HRelQtyCol .ToString();
            
            Xt_BaseBillFun.initGridLast(mNoEdit, mTotal, oSumGrid);


        }

        private void RowCount(int sRow, int sTag)
        {
            if (sTag == 0)
            { return; }
            else
            {


            }
        }

        private void cmdHDeptID_Click(object sender, EventArgs e)
        {

            // Opens the department picker. On success the name is written before the Tag, so the
            // non-empty text does not trigger the reset to "0". On cancel, emptying a filled box
            // makes TextChanged reset the Tag.
            ClsGy_Department_View oView = new ClsGy_Department_View();
            if (oView.RefreshView())
            {
                this.txtHDeptID.Text = oView.oModel.HName;
                this.txtHDeptID.Tag = oView.oModel.HItemID.ToString();
            }
            else
            {
                this.txtHDeptID.Text = "";

            }
        }

        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            // An empty or blank name marks the department as unset, which is what Sub_AllowSave
            // tests.
            if (this.txtHDeptID.Text.Trim() == "")
            {
                this.txtHDeptID.Tag = "0";
            }
        }

        /// <summary>
        /// The material's ID is stored before its details are fetched. If the details lookup fails,
        /// the Tag is reset to "0" and the boxes are cleared.
        /// </summary>
        private void cmdHMaterID_Click(object sender, EventArgs e)
        {
            ClsGy_Material_View oView = new ClsGy_Material_View();
            if (oView.RefreshView())
            {
                this.txtHMaterID.Tag = oView.omodel.HItemID.ToString();
                if (oView.GetInfoByID(oView.omodel.HItemID))
                {
                    this.txtHMaterNumber.Text = oView.omodel.HNumber;
                    // The name is written after the Tag. A material with an empty name would make
                    // TextChanged reset the Tag to "0" and clear the number and model.
                    this.txtHMaterID.Text = oView.omodel.HName;
                    this.txtHMaterModel.Text = oView.omodel.HModel;
                }
                else
                {
                    this.txtHMaterID.Tag = "0";
                    this.txtHMaterID.Text = "";
                    this.txtHMaterNumber.Text = "";
                    this.txtHMaterModel.Text = "";

                }


            }
            else
            {
                this.txtHMaterID.Text = "";
                this.txtHMaterNumber.Text = "";
                this.txtHMaterModel.Text = "";
            }
        }

        private void txtHMaterID_TextChanged(object sender, EventArgs e)
        {
            // Emptying the material name also clears the code and model, so the header never shows
            // details without an ID.
            if (this.txtHMaterID.Text.Trim() == "")
            {
                this.txtHMaterID.Tag = "0";
                this.txtHMaterNumber.Text = "";
                this.txtHMaterModel.Text = "";
            }
        }

        /// <summary>
        /// 检查当前的Cell输入是否合法合规
        /// </summary>
        /// <param name="oCell"></param>
        /// <returns></returns>
        public bool CheckGridCell(Cell oCell)
        {
            int mRow = oCell.Row;
            int mCol = oCell.Col;
            // Cells in the equipment ID column (6) are rejected outright.
            if (mCol == HEquipIDCol)
            {
                return false;
            }

            // An accepted cell marks its row with "*" and clears the typing flag that Sub_GridKey
            // set.
            this.grdMain.Rows[mRow].Cells[HTagCol].Value = "*";
            this.oSumGrid.EditStatus = false;
            return true;
        }

        private bool IsNullRow(int Row)
        {

            // Whether a row is empty is judged only by its process ID column (HProcIDCol, 3).
            return Xt_BaseBillFun.IsNullRow(Row,HProcIDCol,this.grdMain);
        }


        private bool CheckGridRow(int Row)
        {
            Cell mCell = new Cell();
            for (int mCol = 0; mCol < this.grdMain.ColumnCount; mCol++)
            {
                mCell.Row = Row;
                mCell.Col = mCol;

            }

            return true;
        }

        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
           

            // Keys are ignored unless the card is in BillAdd or BillEdit mode.
            if (grdStatus == false) return;
            // Marks that a key was typed in the cell editor. CheckGridCell clears this flag again.
            this.oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {
                // Key codes 118 and 117 are F7 and F6.
                case 118: // F7
                
                    break;

                case 117://F6
                   
                    break;
            }
        }

        #region "下查"

        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
            // Picks the lookup from the combo text. Any other text, "手工录入" included, returns with
            // nothing loaded.
            if (this.cmbHSourceBillType.Text.Trim() == "工序计划单")
            {
                string mWhere = "";
                Cls_S_Sc_ProcessPlan oView = new Cls_S_Sc_ProcessPlan();
                // Refresh opens the lookup with no filter. Only a confirmed selection reaches
                // FillSelectData.
                if (oView.Refresh(mWhere))
                {
                    FillSelectData(oView.oBillSelectColl);
                }
            }
            else if (this.cmbHSourceBillType.Text.Trim() == "工序派工单")
            {
                string mWhere = "";
                Cls_S_Sc_ProcessSendWork oView = new Cls_S_Sc_ProcessSendWork();
                if (oView.Refresh(mWhere))
                {
                    FillSelectData(oView.oBillSelectColl);
                }
            }
            else
            {
                return;
            }
        }



        private void FillSelectData(List<BillSelect> oList)
        {
            DataSet mSet;
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            this.oSumGrid.Changelock = true;
            initGrid();
            // j counts only the rows actually added, so grid rows stay contiguous when items are
            // skipped. The types 3715, other, 3715 give grid rows 0 and 1.
            int j = -1;
            foreach (BillSelect oB in oList)
            {
                // Only selections of type "3715" are loaded. Each one runs its own query by main
                // and sub ID.
                if (oB.BillType == "3715")
                {
                    j += 1;
                    this.grdMain.Rows.Add();
                    this.grdMain.Rows[j].Cells[HTagCol].Value = "*";
                    mSet = oCn.RunProcReturn("select * from h_v_Sc_ProcessPlanList where hmainid=" + oB.BillMainID.ToString() + " and hsubid=" + oB.BillSubID.ToString(), "h_v_Sc_ProcessPlanList");
                    Sub_WriteInForm(mSet.Tables[0], j);
                }
            }
            // Released after all rows are written, then the totals strip is synced once.
            this.oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void Sub_WriteInForm(DataTable oTable, int i)
        {
            
        }

        /// <summary>
        /// 生产工单过来的数据
        /// </summary>
        /// <param name="oTable"></param>
        /// <param name="i"></param>
        private void Sub_WriteInForm_Routing(DataTable oTable, int i)
        {
            // Header fields come from table row 0 on every call, so each row rewrites the same
            // header values.
            txtHICMOBillNo.Text = sHICMOBillNo;//生产工单
            txtHMaterID.Tag = oTable.Rows[0]["HMaterID"].ToString();
            txtHMaterID.Text = oTable.Rows[0]["物料名称"].ToString();//物料名称
            txtHMaterNumber.Text = oTable.Rows[0]["物料代码"].ToString();//物料代码
            txtHMaterModel.Text = oTable.Rows[0]["规格型号"].ToString();//规格型号
            txtHPicNo.Text = oTable.Rows[0]["HPicNo"].ToString();//图号
            //一般从生产工单带入
            this.grdMain.Rows[i].Cells[HTagCol].Value = "*";
            this.grdMain.Rows[i].Cells[HProcNoCol].Value = oTable.Rows[i]["工序号"].ToString();
            this.grdMain.Rows[i].Cells[HProcIDCol].Value = oTable.Rows[i]["hprocid"].ToString();
            this.grdMain.Rows[i].Cells[HProcNameCol].Value = oTable.Rows[i]["工序"].ToString();
            this.grdMain.Rows[i].Cells[HEquipIDCol].Value = oTable.Rows[i]["HCenterID"].ToString();
            // isStrNull guards the nullable view fields. The process number, ID and name are read
            // with plain ToString.
            this.grdMain.Rows[i].Cells[HEquipNumberCol].Value = ClsPub.isStrNull(oTable.Rows[i]["工作中心代码"]);
            this.grdMain.Rows[i].Cells[HEquipNameCol].Value = ClsPub .isStrNull (oTable.Rows[i]["工作中心名称"]);
            // The operator count passes through isDoule before it is stored as text.
            this.grdMain.Rows[i].Cells[HSubStdEmpQtyCol].Value = ClsPub .isDoule (oTable.Rows[i]["产线人数"]).ToString();
            // Every row gets the same planned quantity: with sHPlanQty 500, each row shows "500".
            this.grdMain.Rows[i].Cells[HPlanQtyCol].Value = sHPlanQty.ToString();
            this.grdMain.Rows[i].Cells[HPackCol].Value = ClsPub.isStrNull (oTable.Rows[i]["周转箱"]).ToString();//产品周转标准
            this.grdMain.Rows[i].Cells[HPackStdCol].Value = ClsPub.isStrNull(oTable.Rows[i]["周转箱标准"]).ToString();//周转箱标准
            this.grdMain.Rows[i].Cells[HPutAreaCol].Value = ClsPub.isStrNull(oTable.Rows[i]["暂放区"]).ToString();//产品周转仓位号
            RowCount(i, 0);



        }
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            //若返回真，不允许编辑此Cell
            int mCol = this.grdMain.CurrentCell.ColumnIndex;
            // The decision uses the current cell's column together with grdStatus and oSumGrid.
            if (Xt_BaseBillFun.AllowEdit(
                this.grdStatus, this.oSumGrid, mCol))
            {
                e.Cancel = true;
                return;
            }


        }

        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {

            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            RowCount(e.RowIndex, 0);
            // The grid reuses its editing text box, so the KeyDown handler is removed after each
            // edit. Without this, every new edit would add another subscription and Sub_GridKey
            // would run once per subscription on each key.
            if (this.EditingControl != null)
            {
                this.EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                this.EditingControl = null;
            }
        }

        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Does nothing unless the card is in add or edit mode.
            if (!grdStatus) return;

            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
            }
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {

            // Re-syncs the totals strip after a column is resized.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Set only between EditingControlShowing and CellEndEdit, when it is unhooked and set to
        /// null.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;


        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (this.grdMain.CurrentCell != null)
            {
                // Only text-box editors are hooked. Other editor types get no key handling.
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    this.EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                    this.EditingControl.KeyDown += EditingControl_KeyDown;

                }
            }
        }

        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes the raw key value with the current row and column to Sub_GridKey.
            Sub_GridKey(e.KeyValue, this.grdMain.CurrentRow.Index, this.grdMain.CurrentCell.ColumnIndex, this.EditingControl);
        }

        #endregion

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Re-syncs the totals strip on scroll and shows the current row again.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            this.oSumGrid.DisplayCurRow();
        }
        #region "其他按钮"
        /// <summary>
        /// These menu entries call the same Sub_ methods as the matching toolbar actions.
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


        private void 隐藏列设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BLL.Gy_GridView_Hide oHide=new BLL.Gy_GridView_Hide();
            oHide.KeyItem = this.Name;
            oHide.oGrd = this.grdMain;
            // The dialog is modal, so the hidden-column settings stored under the form's Name are
            // applied to grdMain only after it closes.
            oHide.ShowDialog();
            ClsPub .HideGridView(grdMain ,this.Name,ClsPub.AppPath);
        }
        #endregion
    }

}
