/*
 * Looks up one unit price for a product and process pair; a missing row and a failed query both
 * give 0.
 */
using System.Data;
using Pub_Class;

namespace DAL
{
    /// <summary>
    /// 工序单价（Gy_ProcPrice）
    /// </summary>
    public class ClsGy_ProcPrice_Ctl
    {
        /// <summary>
        /// 产品 lngMaterID 在工序 lngProcID 的单价，没有设定时为 0。
        /// 单价表只按产品和工序区分：后两个参数照调用者所传（0, true）接收，不影响取价。
        /// </summary>
        public double LoadProcPrice(long lngMaterID, long lngProcID, long lngOther, bool bOther)
        {
            // There is no order by, so if several rows match, which price top 1 returns is left to
            // the database.
            DataSet ds = new SQLHelper.ClsCN().RunProcReturn("select top 1 HPrice from Gy_ProcPrice where HMaterID=@p0 and HProcID=@p1",
                "Gy_ProcPrice", lngMaterID, lngProcID);
            if (ds == null || ds.Tables[0].Rows.Count == 0)
                return 0;
            return ClsPub.isDoule(ds.Tables[0].Rows[0]["HPrice"]);
        }
    }
}
