/*
 * Adds, changes, deletes, pages through and signs process report bills, keeping the loaded header
 * in omodel and its entries in DetailColl. Header columns in MainCols and all public fields of the
 * entry model map to model fields of the same name by reflection: Values turns fields into
 * parameter values in column order, and Fill copies row columns back by field type. Saves run in
 * one ClsCN transaction; each sign-off method first reloads the bill with ShowBill, tests the
 * signature columns, then updates and reloads so omodel carries the server dates.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using Pub_Class;
using SQLHelper;

namespace DAL
{
    /// <summary>
    /// 生产快速汇报单：主表 Sc_ProcessReportMain，表体 Sc_ProcessReportSub。
    /// 单据状态看制单后的签字：审核人 HChecker、关闭人 HCloseMan、作废人 HDeleteMan，空为未签。
    /// </summary>
    public class ClsSc_ProcessReport
    {
        /// <summary>
        /// Written to HBillType of each new header.
        /// </summary>
        public string BillType = "3714";
        /// <summary>
        /// ShowBill replaces both objects on a successful load, so references a caller kept from
        /// before a save or load no longer point at the current bill.
        /// </summary>
        public Model.ClsSc_ProcessReportMain omodel = new Model.ClsSc_ProcessReportMain();
        public List<Model.ClsSc_ProcessReportSub> DetailColl = new List<Model.ClsSc_ProcessReportSub>();

        //保存时写入主表的列（制单、审核等签字另写）
        private static readonly string[] MainCols = ("HBillNo,HDate,HYear,HPeriod,HICMOInterID,HICMOBillNo,HICMOStatusInterID," +
            "HDeptID,HGroupID,HMaterID,HMaterNumber,HUnitID,HPlanQty,HInStockQty,HSumTimes,HExplanation,HInnerBillNo," +
            "HRemark,HMarker,HSupID").Split(',');

        #region 新增、修改、删除、显示
        /// <summary>
        /// 新增单据，成功后 omodel.HInterID 为新单内码
        /// </summary>
        public bool AddBill(ref string sReturn)
        {
            ClsCN oCn = new ClsCN();
            try
            {
                // Header and entries are written in one transaction, so a failed entry insert also
                // removes the header.
                oCn.BeginTran();
                List<object> oValues = Values(omodel, MainCols);
                oValues.Add(BillType);
                oValues.Add(ClsPub.CurUserName);
                // With 20 columns here, the bill type and user become @p20 and @p21, and Params(0,
                // 22) builds @p0 to @p21; HMakeDate comes from getdate().
                oCn.RunProc("insert into Sc_ProcessReportMain (" + string.Join(",", MainCols) + ",HBillType,HMaker,HMakeDate) values (" +
                    Params(0, MainCols.Length + 2) + ",getdate())", oValues.ToArray());
                // The new ID is read through the same oCn right after the insert and before
                // SaveDetail, because each entry copies omodel.HInterID.
                omodel.HInterID = ClsPub.isLong(oCn.RunProcReturn("select last_insert_id()", "id").Tables[0].Rows[0][0]);
                SaveDetail(oCn);
                oCn.Commit();
            }
            catch (Exception e)
            {
                oCn.RollBack();
                // Reset so the caller does not keep the ID of a rolled-back header.
                omodel.HInterID = 0;
                sReturn = e.Message;
                return false;
            }
            //读回制单人和服务器日期
            ShowBill(omodel.HInterID, ref sReturn);
            return true;
        }

        /// <summary>
        /// 修改单据：主表改写，表体整体重写。已审核、已作废的单据不能修改。
        /// </summary>
        public bool ModifyBill(long lInterID, ref string sReturn)
        {
            Model.ClsSc_ProcessReportMain oOld = LoadMain(lInterID, ref sReturn);
            if (oOld == null)
                return false;
            // Through these methods a bill can only be closed while checked and cannot be
            // unchecked while closed, so this test also blocks closed bills.
            if (oOld.HChecker != "")
            {
                sReturn = "单据已经审核，不允许修改";
                return false;
            }
            if (oOld.HDeleteMan != "")
            {
                sReturn = "单据已经作废，不允许修改";
                return false;
            }
            ClsCN oCn = new ClsCN();
            try
            {
                oCn.BeginTran();
                string sSet = "";
                for (int i = 0; i < MainCols.Length; i++)
                    sSet = sSet + MainCols[i] + "=@p" + i + ",";
                List<object> oValues = Values(omodel, MainCols);
                oValues.Add(ClsPub.CurUserName);
                oValues.Add(lInterID);
                oCn.RunProc("update Sc_ProcessReportMain set " + sSet + "HUpDater=@p" + MainCols.Length + ",HUpDateDate=getdate() where HInterID=@p" + (MainCols.Length + 1),
                    oValues.ToArray());
                // Set before SaveDetail so the entries carry this bill's ID whatever omodel held.
                omodel.HInterID = lInterID;
                // Old entries are deleted and DetailColl is inserted again, so entry IDs are
                // renumbered from 1 on every save.
                oCn.RunProc("delete from Sc_ProcessReportSub where HInterID=@p0", lInterID);
                SaveDetail(oCn);
                oCn.Commit();
            }
            catch (Exception e)
            {
                oCn.RollBack();
                sReturn = e.Message;
                return false;
            }
            ShowBill(lInterID, ref sReturn);
            return true;
        }

        /// <summary>
        /// 删除单据（表体一起删除）。已审核的单据不能删除。
        /// </summary>
        public bool DeleteBill(long lInterID, ref string sReturn)
        {
            Model.ClsSc_ProcessReportMain oOld = LoadMain(lInterID, ref sReturn);
            if (oOld == null)
                return false;
            // Only a check blocks deletion; a voided bill can still be deleted.
            if (oOld.HChecker != "")
            {
                sReturn = "单据已经审核，不允许删除";
                return false;
            }
            ClsCN oCn = new ClsCN();
            try
            {
                oCn.BeginTran();
                // Entries go before the header; both are undone together on failure.
                oCn.RunProc("delete from Sc_ProcessReportSub where HInterID=@p0", lInterID);
                oCn.RunProc("delete from Sc_ProcessReportMain where HInterID=@p0", lInterID);
                oCn.Commit();
            }
            catch (Exception e)
            {
                oCn.RollBack();
                sReturn = e.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// 按内码读出单据到 omodel 和 DetailColl；找不到时两者不变
        /// </summary>
        public bool ShowBill(long lInterID, ref string sReturn)
        {
            Model.ClsSc_ProcessReportMain oMain = LoadMain(lInterID, ref sReturn);
            if (oMain == null)
                return false;
            DataSet ds = new ClsCN().RunProcReturn("select * from Sc_ProcessReportSub where HInterID=@p0 order by HEntryID", "Sc_ProcessReportSub", lInterID);
            // omodel and DetailColl are assigned only after both queries succeed, so a failure
            // leaves the previous bill in place.
            if (ds == null)
            {
                sReturn = ClsPub.sExeReturnInfo;
                return false;
            }
            omodel = oMain;
            DetailColl = new List<Model.ClsSc_ProcessReportSub>();
            foreach (DataRow oRow in ds.Tables[0].Rows)
            {
                Model.ClsSc_ProcessReportSub oSub = new Model.ClsSc_ProcessReportSub();
                Fill(oSub, oRow);
                DetailColl.Add(oSub);
            }
            return true;
        }

        /// <summary>
        /// 单据号是否已被别的单据使用（新增时看全部单据，修改时不算本单）
        /// </summary>
        public bool IsExistBillNo(ref string sReturn, string sBillNo, ClsPub.Enum_BillStatus oStatus, long lInterID)
        {
            DataSet ds;
            // For a new bill any match counts; otherwise the bill's own row is excluded through
            // HInterID<>@p1.
            if (oStatus == ClsPub.Enum_BillStatus.BillAdd)
                ds = new ClsCN().RunProcReturn("select HInterID from Sc_ProcessReportMain where HBillNo=@p0", "Sc_ProcessReportMain", sBillNo);
            else
                ds = new ClsCN().RunProcReturn("select HInterID from Sc_ProcessReportMain where HBillNo=@p0 and HInterID<>@p1", "Sc_ProcessReportMain", sBillNo, lInterID);
            // A failed query returns false like a free number; only sReturn tells them apart.
            if (ds == null)
            {
                sReturn = ClsPub.sExeReturnInfo;
                return false;
            }
            if (ds.Tables[0].Rows.Count > 0)
            {
                sReturn = "单据号" + sBillNo + "已经存在";
                return true;
            }
            return false;
        }
        #endregion

        #region 翻页（按单据号）
        public bool GetFirstBill(ref string sReturn)
        {
            return ShowByBillNo("select HInterID from Sc_ProcessReportMain order by HBillNo limit 1", "", "没有单据", ref sReturn);
        }

        public bool GetPrevousBill(ref string sReturn, string sBillNo)
        {
            return ShowByBillNo("select HInterID from Sc_ProcessReportMain where HBillNo<@p0 order by HBillNo desc limit 1", sBillNo, "已经是第一张单据", ref sReturn);
        }

        public bool GetNextBill(ref string sReturn, string sBillNo)
        {
            return ShowByBillNo("select HInterID from Sc_ProcessReportMain where HBillNo>@p0 order by HBillNo limit 1", sBillNo, "已经是最后一张单据", ref sReturn);
        }

        public bool GetLastBill(ref string sReturn)
        {
            return ShowByBillNo("select HInterID from Sc_ProcessReportMain order by HBillNo desc limit 1", "", "没有单据", ref sReturn);
        }

        private bool ShowByBillNo(string sSql, string sBillNo, string sNone, ref string sReturn)
        {
            DataSet ds = new ClsCN().RunProcReturn(sSql, "Sc_ProcessReportMain", sBillNo);
            if (ds == null)
            {
                sReturn = ClsPub.sExeReturnInfo;
                return false;
            }
            if (ds.Tables[0].Rows.Count == 0)
            {
                sReturn = sNone;
                return false;
            }
            return ShowBill(ClsPub.isLong(ds.Tables[0].Rows[0][0]), ref sReturn);
        }
        #endregion

        #region 审核、关闭、作废
        public bool CheckBill(long lInterID, ref string sReturn)
        {
            // The reload replaces omodel with this bill even when a rule below refuses the action.
            if (!ShowBill(lInterID, ref sReturn))
                return false;
            if (omodel.HDeleteMan != "")
                sReturn = "单据已经作废，不能审核";
            else if (omodel.HChecker != "")
                sReturn = "单据已经审核";
            else
                return SetStatus(lInterID, "HChecker=@p0,HCheckDate=getdate()", ref sReturn);
            // Reached only when a rule refused; sReturn says which.
            return false;
        }

        /// <summary>
        /// 反审核：清除审核签字，记下反审核人和日期
        /// </summary>
        public bool AbandonCheck(long lInterID, ref string sReturn)
        {
            if (!ShowBill(lInterID, ref sReturn))
                return false;
            if (omodel.HChecker == "")
                sReturn = "单据尚未审核";
            else if (omodel.HCloseMan != "")
                sReturn = "单据已经关闭，不能反审核";
            else
                return SetStatus(lInterID, "HChecker='',HCheckDate=null,HBacker=@p0,HBackDate=getdate()", ref sReturn);
            return false;
        }

        public bool CloseBill(long lInterID, ref string sReturn)
        {
            if (!ShowBill(lInterID, ref sReturn))
                return false;
            if (omodel.HChecker == "")
                sReturn = "单据尚未审核，不能关闭";
            else if (omodel.HCloseMan != "")
                sReturn = "单据已经关闭";
            else
                return SetStatus(lInterID, "HCloseMan=@p0,HCloseDate=getdate()", ref sReturn);
            return false;
        }

        public bool CancelClose(long lInterID, ref string sReturn)
        {
            if (!ShowBill(lInterID, ref sReturn))
                return false;
            if (omodel.HCloseMan == "")
                sReturn = "单据没有关闭";
            else
                return SetStatus(lInterID, "HCloseMan='',HCloseDate=null", ref sReturn);
            return false;
        }

        public bool Cancelltion(long lInterID, ref string sReturn)
        {
            if (!ShowBill(lInterID, ref sReturn))
                return false;
            // A checked bill has to be unchecked before it can be voided.
            if (omodel.HChecker != "")
                sReturn = "单据已经审核，不能作废";
            else if (omodel.HDeleteMan != "")
                sReturn = "单据已经作废";
            else
                return SetStatus(lInterID, "HDeleteMan=@p0,HDeleteDate=getdate()", ref sReturn);
            return false;
        }

        public bool AbandonCancelltion(long lInterID, ref string sReturn)
        {
            if (!ShowBill(lInterID, ref sReturn))
                return false;
            if (omodel.HDeleteMan == "")
                sReturn = "单据没有作废";
            else
                return SetStatus(lInterID, "HDeleteMan='',HDeleteDate=null", ref sReturn);
            return false;
        }

        /// <summary>
        /// 改写签字列（@p0 为当前用户），再读回单据，使 omodel 带上服务器日期
        /// </summary>
        private bool SetStatus(long lInterID, string sSet, ref string sReturn)
        {
            try
            {
                // The user always binds to @p0 and the ID to @p1, so set clauses without @p0, as
                // in CancelClose, still find the ID at @p1.
                new ClsCN().RunProc("update Sc_ProcessReportMain set " + sSet + " where HInterID=@p1", ClsPub.CurUserName, lInterID);
            }
            catch (Exception e)
            {
                sReturn = e.Message;
                return false;
            }
            // Cleared before the reload so success ends with an empty sReturn unless the reload
            // fails.
            sReturn = "";
            return ShowBill(lInterID, ref sReturn);
        }
        #endregion

        #region 内部
        /// <summary>
        /// Builds a new header object and leaves omodel alone; used for the status tests before
        /// writing.
        /// </summary>
        private Model.ClsSc_ProcessReportMain LoadMain(long lInterID, ref string sReturn)
        {
            DataSet ds = new ClsCN().RunProcReturn("select * from Sc_ProcessReportMain where HInterID=@p0", "Sc_ProcessReportMain", lInterID);
            if (ds == null)
            {
                sReturn = ClsPub.sExeReturnInfo;
                return null;
            }
            if (ds.Tables[0].Rows.Count == 0)
            {
                sReturn = "单据不存在";
                return null;
            }
            Model.ClsSc_ProcessReportMain oMain = new Model.ClsSc_ProcessReportMain();
            Fill(oMain, ds.Tables[0].Rows[0]);
            return oMain;
        }

        /// <summary>
        /// 表体逐行写入，行号从 1 起
        /// </summary>
        private void SaveDetail(ClsCN oCn)
        {
            // The column list is every public field of the entry model, so a new public field
            // there becomes an insert column; names and values come from the same array, so they
            // stay aligned whatever order GetFields returns.
            FieldInfo[] oFields = typeof(Model.ClsSc_ProcessReportSub).GetFields();
            string[] sCols = new string[oFields.Length];
            for (int i = 0; i < oFields.Length; i++)
                sCols[i] = oFields[i].Name;
            int iEntry = 0;
            foreach (Model.ClsSc_ProcessReportSub oSub in DetailColl)
            {
                iEntry++;
                // Caller-set HInterID and HEntryID are overwritten; three entries get 1, 2 and 3.
                oSub.HInterID = omodel.HInterID;
                oSub.HEntryID = iEntry;
                oCn.RunProc("insert into Sc_ProcessReportSub (" + string.Join(",", sCols) + ") values (" + Params(0, sCols.Length) + ")",
                    Values(oSub, sCols).ToArray());
            }
        }

        private static string Params(int iFrom, int iCount)
        {
            string[] s = new string[iCount];
            for (int i = 0; i < iCount; i++)
                s[i] = "@p" + (iFrom + i);
            return string.Join(",", s);
        }

        //模型字段与列同名
        private static List<object> Values(object oModel, string[] sCols)
        {
            // GetField returns null for a name with no public field, and the GetValue call then
            // throws.
            List<object> oValues = new List<object>();
            foreach (string sCol in sCols)
                oValues.Add(oModel.GetType().GetField(sCol).GetValue(oModel));
            return oValues;
        }

        private static void Fill(object oModel, DataRow oRow)
        {
            // Fields with no matching column keep their value, and fields of types other than
            // string, long, int, double and DateTime are skipped.
            foreach (FieldInfo f in oModel.GetType().GetFields())
            {
                if (!oRow.Table.Columns.Contains(f.Name))
                    continue;
                object v = oRow[f.Name];
                if (f.FieldType == typeof(string))
                    f.SetValue(oModel, ClsPub.isStrNull(v));
                else if (f.FieldType == typeof(long))
                    f.SetValue(oModel, ClsPub.isLong(v));
                else if (f.FieldType == typeof(int))
                    f.SetValue(oModel, (int)ClsPub.isLong(v));
                else if (f.FieldType == typeof(double))
                    f.SetValue(oModel, ClsPub.isDoule(v));
                else if (f.FieldType == typeof(DateTime))
                    f.SetValue(oModel, ClsPub.isDate(v));
            }
        }
        #endregion
    }
}
