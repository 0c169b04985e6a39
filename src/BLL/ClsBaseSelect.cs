/*
 * Opens the shared picker on the supplier table, ordered by code, and only on confirm writes the
 * chosen row's name to Text and its internal ID, as a string, to Tag.
 */
using System.Windows.Forms;
using DBUtility;

namespace BLL
{
    public static class ClsBaseSelect
    {
        /// <summary>
        /// 选供应商：名称写入 Text，内码写入 Tag；取消时不变
        /// </summary>
        public static void SetTextBySupplier(TextBox txt)
        {
            Gy_Select oFrm = new Gy_Select("供应商", "select HItemID, HNumber 代码, HName 名称 from Gy_Supplier order by HNumber");
            oFrm.ShowDialog();
            if (oFrm.IsOk == 1)
            {
                txt.Text = oFrm.oRow["名称"].ToString();
                txt.Tag = oFrm.oRow["HItemID"].ToString();
            }
        }
    }
}
