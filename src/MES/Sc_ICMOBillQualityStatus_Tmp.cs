/*
 * Lays out order details read-only, takes a bar code and a quantity, and inserts one report row on
 * OK. The caller fills the text boxes, the source key in txtHSourceNumber.Tag and HSourceInterID
 * before showing the form. The derived yield form overrides AddQtyBoxes, Fun_Qty and Fun_Save,
 * while cmdOK_Click keeps the shared check, save and message flow.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Pub_Class;

namespace MES
{
    /// <summary>
    /// 质量汇报：订单的资料只读显示，录入条形码和不良数量，确定时存一行。
    /// 产量汇报（Sc_ICMOBillWorkQtyStatus_Tmp）继承本窗体，换掉数量框和保存。
    /// </summary>
    public class Sc_ICMOBillQualityStatus_Tmp : System.Windows.Forms.Form
    {
        public long HSourceInterID = 0;
        public TextBox txtHICMOBillNo, txtHSplitNO, txtHSourceNumber, txtHSourceName, txtHMaterNumber, txtHMaterName,
            txtHMaterModel, txtHUnitName, txtHPlanQty, txtHDayQty, txtHBarCode, txtHBadQty;
        protected Button cmdOK, cmdCancel;
        protected SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();

        public Sc_ICMOBillQualityStatus_Tmp()
        {
            InitializeComponent();
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // A quantity of 0 stops the save and keeps the form open.
            if (Fun_Qty() == 0)
            {
                MessageBox.Show("汇报数量不能等于0！", "提示");
                return;
            }
            try
            {
                // The source key comes from the Tag of the source box, not its displayed text.
                Fun_Save(ClsPub.isLong(txtHSourceNumber.Tag), txtHBarCode.Text.Trim());
            }
            catch (Exception er)
            {
                // On failure the error is shown and the form stays open so the entry can be
                // corrected.
                MessageBox.Show(this.Text + "失败！原因：" + er.Message, "提示");
                return;
            }
            MessageBox.Show(this.Text + "成功！", "提示");
            this.Close();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region "方法"
        protected virtual double Fun_Qty()
        {
            return ClsPub.isDoule(txtHBadQty.Text);
        }

        protected virtual void Fun_Save(long lngSourceID, string sBarCode)
        {
            // HInterID takes HSourceInterID and HMakeDate comes from the server's getdate().
            oCn.RunProc("insert into Sc_ICMOBillQualityStatus_Tmp (HInterID,HSourceID,HBarCode,HBadQty,HMaker,HMakeDate) values (@p0,@p1,@p2,@p3,@p4,getdate())",
                HSourceInterID, lngSourceID, sBarCode, Fun_Qty(), ClsPub.CurUserName);
        }

        //数量框：质量汇报为不良数量，产量汇报改为件数和数量
        protected virtual void AddQtyBoxes()
        {
            txtHBadQty = AddBox("不良数量", 5, 1, false);
        }

        //第 iRow 行第 iCol 列放一个标签和文本框，与报检申请的排列一致
        protected TextBox AddBox(string sCaption, int iRow, int iCol, bool bReadOnly)
        {
            Label lbl = new Label();
            lbl.AutoSize = true;
            // Row 5, column 1 puts the label at (275, 196) and the box at (334, 193).
            lbl.Location = new Point(25 + 250 * iCol, 31 + 33 * iRow);
            lbl.Text = sCaption;
            TextBox txt = new TextBox();
            txt.Location = new Point(84 + 250 * iCol, 28 + 33 * iRow);
            txt.Size = new Size(159, 21);
            txt.ReadOnly = bReadOnly;
            // The TabIndex is the control count before this label and box are added, so tab order
            // follows the order of AddBox calls.
            txt.TabIndex = this.Controls.Count;
            this.Controls.Add(lbl);
            this.Controls.Add(txt);
            return txt;
        }
        #endregion

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// AddQtyBoxes is called from here, inside the base constructor, so an override runs before
        /// the derived constructor's body and must use only what AddBox creates.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            txtHICMOBillNo = AddBox("生产订单", 0, 0, true);
            txtHSplitNO = AddBox("拆 分 号", 0, 1, true);
            txtHSourceNumber = AddBox("资源代码", 1, 0, true);
            txtHSourceName = AddBox("资源名称", 1, 1, true);
            txtHMaterNumber = AddBox("产品代码", 2, 0, true);
            txtHMaterName = AddBox("产品名称", 2, 1, true);
            txtHMaterModel = AddBox("规格型号", 3, 0, true);
            txtHUnitName = AddBox("单    位", 3, 1, true);
            txtHPlanQty = AddBox("计划数量", 4, 0, true);
            txtHDayQty = AddBox("日计划数", 4, 1, true);
            txtHBarCode = AddBox("条 形 码", 5, 0, false);
            AddQtyBoxes();
            this.cmdOK = new Button();
            this.cmdOK.Location = new Point(163, 259);
            this.cmdOK.Size = new Size(80, 40);
            this.cmdOK.TabIndex = this.Controls.Count;
            this.cmdOK.Text = "确定";
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
            this.cmdCancel = new Button();
            this.cmdCancel.Location = new Point(313, 259);
            this.cmdCancel.Size = new Size(80, 40);
            this.cmdCancel.TabIndex = this.Controls.Count + 1;
            this.cmdCancel.Text = "取消";
            this.cmdCancel.Click += new EventHandler(this.cmdCancel_Click);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(513, 314);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "Sc_ICMOBillQualityStatus_Tmp";
            this.Text = "质量汇报";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
