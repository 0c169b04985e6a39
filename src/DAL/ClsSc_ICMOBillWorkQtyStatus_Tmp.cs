/*
 * Decides whether reported output has reached an order's planned quantity.
 */
using System.Data;
using Pub_Class;

namespace DAL
{
    /// <summary>
    /// 产量汇报
    /// </summary>
    public class ClsSc_ICMOBillWorkQtyStatus_Tmp
    {
        private SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();

        //汇报的产量达到订单计划数量时为 true
        public bool IsEnded(long lngInterID, ref string sInfo)
        {
            // Example: entries planning 60 and 40 with reports of 30 and 70 give 100<=100, one
            // row, true; an order with no status rows forms no group, so false.
            DataSet ds = oCn.RunProcReturn("select 1 from Sc_ICMOBillStatus_Tmp where HInterID=@p0 group by HInterID " +
                "having sum(HPlanQty)<=(select ifnull(sum(HQty),0) from Sc_ICMOBillWorkQtyStatus_Tmp where HInterID=@p0)",
                "Sc_ICMOBillWorkQtyStatus_Tmp", lngInterID);
            if (ds == null)
            {
                sInfo = ClsPub.sExeReturnInfo;
                return false;
            }
            return ds.Tables[0].Rows.Count > 0;
        }
    }
}
