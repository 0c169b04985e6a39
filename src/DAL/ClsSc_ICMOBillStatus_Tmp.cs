/*
 * Reads and stamps the start and end of production order entries in Sc_ICMOBillStatus_Tmp through
 * one shared connection object. The date checks and the update helper take the order and entry IDs
 * as @p0 and @p1, and ShowBill copies the first entry of an order into omodel. Results come back
 * as bool, with the reason in sInfo.
 */
using System;
using System.Data;
using Pub_Class;

namespace DAL
{
    /// <summary>
    /// 生产订单状态：开工、完工，按订单内码读出
    /// </summary>
    public class ClsSc_ICMOBillStatus_Tmp
    {
        public Model.ClsSc_ICMOBillStatus_Tmp_Model omodel = new Model.ClsSc_ICMOBillStatus_Tmp_Model();
        private SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();

        //订单行的某个时间不为空
        private bool HasDate(string sCol, long lngInterID, long lngEntryID, ref string sInfo)
        {
            // sCol is pasted into the SQL, so it has to stay one of the fixed column names passed
            // by IsStarted and IsEnded; a missing entry returns false, the same as an empty date.
            DataSet ds = oCn.RunProcReturn("select 1 from Sc_ICMOBillStatus_Tmp where HInterID=@p0 and HEntryID=@p1 and " + sCol + " is not null",
                "Sc_ICMOBillStatus_Tmp", lngInterID, lngEntryID);
            // A failed query also returns false, so callers can tell it from "not set" only
            // through sInfo, which is left unchanged on success.
            if (ds == null)
            {
                sInfo = ClsPub.sExeReturnInfo;
                return false;
            }
            return ds.Tables[0].Rows.Count > 0;
        }

        public bool IsStarted(long lngInterID, long lngEntryID, ref string sInfo)
        {
            return HasDate("HBeginDate", lngInterID, lngEntryID, ref sInfo);
        }

        public bool IsEnded(long lngInterID, long lngEntryID, ref string sInfo)
        {
            return HasDate("HEndDate", lngInterID, lngEntryID, ref sInfo);
        }

        //记下开工时间和开工的资源
        public bool Fun_SetStart(long lngInterID, long lngEntryID, long lngSourceID, ref string sInfo)
        {
            // Values bind in order: lngInterID to @p0, lngEntryID to @p1, lngSourceID to @p2.
            return SetDate("HBeginDate=getdate(),HSourceID=@p2", ref sInfo, lngInterID, lngEntryID, lngSourceID);
        }

        public bool Fun_SetEnd(long lngInterID, long lngEntryID, ref string sInfo)
        {
            return SetDate("HEndDate=getdate()", ref sInfo, lngInterID, lngEntryID);
        }

        private bool SetDate(string sSet, ref string sInfo, params object[] oValues)
        {
            try
            {
                oCn.RunProc("update Sc_ICMOBillStatus_Tmp set " + sSet + " where HInterID=@p0 and HEntryID=@p1", oValues);
                return true;
            }
            catch (Exception e)
            {
                sInfo = e.Message;
                return false;
            }
        }

        //订单的第一行读入 omodel
        public bool ShowBill(long lngInterID, ref string sInfo)
        {
            DataSet ds = oCn.RunProcReturn("select top 1 * from Sc_ICMOBillStatus_Tmp where HInterID=@p0 order by HEntryID",
                "Sc_ICMOBillStatus_Tmp", lngInterID);
            if (ds == null || ds.Tables[0].Rows.Count == 0)
            {
                // The message separates a failed query from an order with no entries.
                sInfo = ds == null ? ClsPub.sExeReturnInfo : "生产订单不存在！";
                return false;
            }
            DataRow r = ds.Tables[0].Rows[0];
            omodel.HICMOBillNo = ClsPub.isStrNull(r["HICMOBillNo"]);
            omodel.HSplitNO = ClsPub.isStrNull(r["HSplitNO"]);
            // The model stores these IDs as int, so the long read from the row is narrowed.
            omodel.HSourceID = (int)ClsPub.isLong(r["HSourceID"]);
            omodel.HMaterID = (int)ClsPub.isLong(r["HMaterID"]);
            omodel.HUnitID = (int)ClsPub.isLong(r["HUnitID"]);
            omodel.HPlanQty = ClsPub.isDoule(r["HPlanQty"]);
            omodel.HDatePlanQty = ClsPub.isDoule(r["HDatePlanQty"]);
            return true;
        }
    }
}
