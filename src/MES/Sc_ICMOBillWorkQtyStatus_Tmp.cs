/*
 * Reuses the quality report form for yield reporting. It swaps the quantity boxes, the checked
 * quantity and the insert statement, and the base form's OK flow stays in charge.
 */
using Pub_Class;

namespace MES
{
    /// <summary>
    /// 产量汇报：质量汇报的窗体，录入件数和数量，确定时存一行产量
    /// </summary>
    public class Sc_ICMOBillWorkQtyStatus_Tmp : Sc_ICMOBillQualityStatus_Tmp
    {
        public System.Windows.Forms.TextBox txtHPieceQty, txtHQty;

        public Sc_ICMOBillWorkQtyStatus_Tmp()
        {
            // Runs after the base constructor, replacing the title that the success and failure
            // messages show.
            this.Name = "Sc_ICMOBillWorkQtyStatus_Tmp";
            this.Text = "产量汇报";
        }

        protected override void AddQtyBoxes()
        {
            txtHPieceQty = AddBox("件    数", 5, 1, false);
            // A seventh row puts the quantity box at y = 226, just above the buttons at y = 259.
            txtHQty = AddBox("数    量", 6, 0, false);
        }

        protected override double Fun_Qty()
        {
            return ClsPub.isDoule(txtHQty.Text);
        }

        protected override void Fun_Save(long lngSourceID, string sBarCode)
        {
            // Only HQty goes through the zero check; the piece count is saved as entered.
            oCn.RunProc("insert into Sc_ICMOBillWorkQtyStatus_Tmp (HInterID,HSourceID,HBarCode,HPieceQty,HQty,HMaker,HMakeDate) values (@p0,@p1,@p2,@p3,@p4,@p5,getdate())",
                HSourceInterID, lngSourceID, sBarCode, ClsPub.isDoule(txtHPieceQty.Text), Fun_Qty(), ClsPub.CurUserName);
        }
    }
}
