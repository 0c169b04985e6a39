/*
 * Opens the shared pick list on a fixed user query.
 */
using System.Linq;

namespace DBUtility
{
    /// <summary>
    /// 用户选择（Gy_Czygl）：IsOk=1 时 sReturn 为选中用户的名称（多选时以逗号分隔）
    /// </summary>
    public class Gy_UserSelect : Gy_Select
    {
        public Gy_UserSelect()
            : base("用户", "select HItemID, HNumber 代码, HName 名称 from Gy_Czygl order by HNumber")
        {
        }

        public string sReturn
        {
            // Joins the 名称 value of each chosen row with commas, in grid order; gives an empty
            // string when no row was chosen.
            get { return string.Join(",", oRows.Select(r => r["名称"].ToString())); }
        }
    }
}
