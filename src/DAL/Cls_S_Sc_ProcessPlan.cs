/*
 * Opens the shared picker in multi-select mode on the process plan list view, with an optional raw
 * SQL condition, and turns each confirmed row into a BillSelect.
 */
using System.Collections.Generic;
using System.Data;
using DBUtility;
using Pub_Class;

namespace DAL
{
    /// <summary>
    /// 选工序计划单分录（h_v_Sc_ProcessPlanList），选中的行放入 oBillSelectColl，单据类型 3715
    /// </summary>
    public class Cls_S_Sc_ProcessPlan
    {
        public List<BillSelect> oBillSelectColl = new List<BillSelect>();

        public bool Refresh(string sWhere)
        {
            Gy_Select oFrm = new Gy_Select("工序计划单", "select * from h_v_Sc_ProcessPlanList" + (sWhere.Trim() == "" ? "" : " where " + sWhere));
            oFrm.bSingle = false;
            oFrm.ShowDialog();
            // The list is cleared after the dialog closes, so a cancel leaves it empty rather than
            // holding the last pick.
            oBillSelectColl.Clear();
            if (oFrm.IsOk != 1)
                return false;
            foreach (DataRow oRow in oFrm.oRows)
                oBillSelectColl.Add(new BillSelect { BillType = "3715", BillMainID = ClsPub.isLong(oRow["hmainid"]), BillSubID = ClsPub.isLong(oRow["hsubid"]) });
            return true;
        }
    }
}
