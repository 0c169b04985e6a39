/*
 * Builds the next bill number from the rule row for a bill type, inside a single transaction. On
 * any failure it returns an empty string and puts the reason in sReturn.
 */
using System;
using System.Data;

namespace Pub_Class
{
    public static partial class ClsPub
    {
        /// <summary>
        /// 按单据类型的编码规则（Xt_BillCodeRule）生成下一个单据号：前缀 + 流水号，流水号补零到 HLength 位。
        /// bUpdate 为 true 时流水号随即占用（写回规则表），为 false 时只看下一个号。没有规则时返回空，原因在 sReturn。
        /// </summary>
        public static string CreateBillCode(string sBillType, ref string sReturn, bool bUpdate)
        {
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            DataSet ds;
            try
            {
                oCn.BeginTran();
                // With bUpdate the counter is increased and then read back as it is; without
                // bUpdate the stored value plus one is read. Both paths give the same number, so
                // HCurNo 41 gives 42 either way.
                if (bUpdate)
                    oCn.RunProc("update Xt_BillCodeRule set HCurNo=HCurNo+1 where HBillType=@p0", sBillType);
                ds = oCn.RunProcReturn("select HPrefix,HLength,HCurNo" + (bUpdate ? "" : "+1") + " as HNo from Xt_BillCodeRule where HBillType=@p0",
                    "Xt_BillCodeRule", sBillType);
                oCn.Commit();
            }
            catch (Exception e)
            {
                oCn.RollBack();
                sReturn = e.Message;
                return "";
            }
            // RunProcReturn reports its own failures as null and puts the message in
            // sExeReturnInfo, so that message is passed on here.
            if (ds == null)
            {
                sReturn = sExeReturnInfo;
                return "";
            }
            if (ds.Tables[0].Rows.Count == 0)
            {
                sReturn = "单据类型" + sBillType + "没有编码规则";
                return "";
            }
            DataRow oRow = ds.Tables[0].Rows[0];
            // For example, prefix "SC", HLength 6 and HNo 42 give "SC000042". PadLeft never
            // shortens, so a number longer than HLength is kept whole.
            return isStrNull(oRow["HPrefix"]) + isLong(oRow["HNo"]).ToString().PadLeft((int)isLong(oRow["HLength"]), '0');
        }
    }
}
