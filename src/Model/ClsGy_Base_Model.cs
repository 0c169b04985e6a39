/*
 * Plain data holders for one row picked from a base-data list: an id, a number and a name.
 * Materials also carry model text and a unit id.
 */
namespace Model
{
    /// <summary>
    /// 基础资料（部门、资源、单位、班组、工序、职员）选中的一行
    /// </summary>
    public class ClsGy_Base_Model
    {
        public long HItemID;
        public string HNumber = "";
        public string HName = "";
    }

    /// <summary>
    /// 物料：另有规格型号和计量单位
    /// </summary>
    public class ClsGy_Material_Model : ClsGy_Base_Model
    {
        public string HModel = "";
        public long HUnitID;
    }
}
