/*
 * Plain row holder for production order status data, with no behaviour of its own. Its string
 * fields default to empty text.
 */
namespace Model
{
    /// <summary>
    /// 生产订单状态（Sc_ICMOBillStatus_Tmp）的一行
    /// </summary>
    public class ClsSc_ICMOBillStatus_Tmp_Model
    {
        public string HICMOBillNo = "";
        public string HSplitNO = "";
        public int HSourceID;
        public int HMaterID;
        public int HUnitID;
        public double HPlanQty;
        public double HDatePlanQty;
    }
}
