/*
 * Has the same shape as the plan picker, a public list and Refresh, but Refresh ignores sWhere and
 * only shows a notice.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace DAL
{
    /// <summary>
    /// 选工序派工单分录。本系统没有派工单（库中没有派工单表），所以没有可选的行：
    /// 告诉用户并返回 false，oBillSelectColl 为空。
    /// </summary>
    public class Cls_S_Sc_ProcessSendWork
    {
        public List<BillSelect> oBillSelectColl = new List<BillSelect>();

        public bool Refresh(string sWhere)
        {
            MessageBox.Show("没有可选的工序派工单！", "提示");
            return false;
        }
    }
}
