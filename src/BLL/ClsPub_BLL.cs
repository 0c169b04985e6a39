/*
 * Loads the source-bill type names for one bill module through the parameterised query helper and
 * lists them in a combo box, in the table's HOrder sequence.
 */
using System.Data;
using System.Windows.Forms;

namespace BLL
{
    public static class ClsPub_BLL
    {
        /// <summary>
        /// 把单据 sModName 的源单类型（Xt_BillSource，按 HOrder）填入 cmb；bAddBlank 为 true 时先加一个空项
        /// </summary>
        public static void GetBillSource(string sModName, bool bAddBlank, ComboBox cmb)
        {
            DataSet ds = new SQLHelper.ClsCN().RunProcReturn("select HName from Xt_BillSource where HModName=@p0 order by HOrder", "Xt_BillSource", sModName);
            cmb.Items.Clear();
            if (bAddBlank)
                cmb.Items.Add("");
            // The box is cleared and the blank item added before this check, so a failed query
            // leaves it empty or holding only that blank.
            if (ds == null)
                return;
            foreach (DataRow oRow in ds.Tables[0].Rows)
                cmb.Items.Add(oRow["HName"].ToString());
        }
    }
}
