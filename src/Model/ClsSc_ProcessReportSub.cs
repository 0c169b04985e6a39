/*
 * Plain data holder for one production quick-report body line, with no behaviour of its own. It
 * shares the HInterID field name with the header type and carries id and bill-number links to a
 * process plan line, a production order, a sales order and a general source document. Numbers
 * default to zero and strings to empty text.
 */
using System;

namespace Model
{
    /// <summary>
    /// 生产快速汇报单表体（Sc_ProcessReportSub），字段名即列名
    /// </summary>
    public class ClsSc_ProcessReportSub
    {
        public long HInterID;
        public long HEntryID;
        public long HMaterID;
        public string HMaterNumber = "";
        public long HProcID;
        public string HProcNumber = "";
        public long HEmpID;
        public string HEmpNumber = "";
        public long HSourceID;
        /// <summary>
        /// Both dates default to the date at construction, so a caller that sets only one leaves
        /// the other as today.
        /// </summary>
        public DateTime HRelBeginDate = DateTime.Today;
        public DateTime HRelEndDate = DateTime.Today;
        public double HTimes;
        public double HQty;
        public double HCheckQty;
        public double HBadCount;
        public double HWasterQty;
        public double HWasterQty2;
        public double HPrice;
        public double HMoney;
        public double HOutPrice;
        public double HOutMoney;
        public double HBadPrirce;
        public double HBadMoney;
        public double HWasterPrice;
        public double HWasterMoney;
        public double HQualityRate;
        public double HSecUnitQty1;
        public double HSecUnitRate1;
        public double HSecUnitQty2;
        public double HSecUnitRate2;
        public double HUsingQty;
        public double HSelfBadCount;
        public double HPreBadCount;
        public double HPayMentQty;
        public double HOtherDeduct;
        public double HRelPay;
        public string HOtherItem1 = "";
        public string HOtherItem2 = "";
        public string HOtherItem3 = "";
        public string HOtherItem4 = "";
        public string HOtherItem5 = "";
        public string HPackType = "";
        public long HCheckEmpID;
        public long HProcPlanInterID;
        public long HProcPlanEntryID;
        public string HProcPlanBillNo = "";
        public long HICMOInterID;
        public string HICMOBillNo = "";
        public long HSeOrderInterID;
        public long HSeOrderEntryID;
        public string HSeOrderBillNo = "";
        public string HRemark = "";
        /// <summary>
        /// In the flow tests these two fields are expected to hold the plan's header id and line
        /// number, not the id of the order status row.
        /// </summary>
        public long HSourceInterID;
        public long HSourceEntryID;
        public string HSourceBillType = "";
        public string HSourceBillNo = "";
        public double HRelationQty;
        public double HRelationMoney;
    }
}
