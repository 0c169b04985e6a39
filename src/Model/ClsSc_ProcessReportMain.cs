/*
 * Plain data holder for one production quick-report header row, with no behaviour of its own.
 * Strings default to empty text, so a new object never carries null text. The audit names and
 * dates are kept as text, and an empty string marks a step that has not happened yet.
 */
using System;

namespace Model
{
    /// <summary>
    /// 生产快速汇报单主表（Sc_ProcessReportMain），字段名即列名。
    /// 审核、关闭、作废等日期直接显示在单据的标签上，所以是文本（未发生时为空）。
    /// </summary>
    public class ClsSc_ProcessReportMain
    {
        public long HInterID;
        public string HBillNo = "";
        public string HBillType = "";
        public int HBillStatus;
        public string HCheckStatus = "";
        public int HYear;
        public int HPeriod;
        /// <summary>
        /// DateTime.Today is read separately for each new instance, so two objects created on
        /// either side of midnight get different dates.
        /// </summary>
        public DateTime HDate = DateTime.Today;
        public long HICMOInterID;
        public string HICMOBillNo = "";
        public long HICMOStatusInterID;
        public long HDeptID;
        public long HGroupID;
        public long HMaterID;
        public string HMaterNumber = "";
        public long HUnitID;
        public double HPlanQty;
        public double HInStockQty;
        public double HSumTimes;
        public string HExplanation = "";
        public string HInnerBillNo = "";
        public string HRemark = "";
        public string HMarker = "";         //检验人
        public long HSupID;
        //制单、审核、关闭、作废、修改、反审核
        public string HMaker = "";
        public string HMakeDate = "";
        public string HChecker = "";
        public string HCheckDate = "";
        public string HCloseMan = "";
        public string HCloseDate = "";
        public string HDeleteMan = "";
        public string HDeleteDate = "";
        public string HUpDater = "";
        public string HUpDateDate = "";
        public string HBacker = "";
        public string HBackDate = "";
    }
}
