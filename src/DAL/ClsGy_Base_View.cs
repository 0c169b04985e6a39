/*
 * Lets the user pick one basic-data record through the shared picker and loads the full row into a
 * model. RefreshView builds the list query from the table name, the extra columns and an optional
 * condition, then reads the picked ID again with GetInfoByID, which calls the virtual Fill.
 * Subclasses fix the table and columns in their constructors and expose oItem through a typed
 * property.
 */
using System.Data;
using DBUtility;
using Model;
using Pub_Class;

namespace DAL
{
    /// <summary>
    /// 基础资料选择：RefreshView 打开公用选择窗体列出表中的行（代码、名称及 sCols 的列），
    /// 选中一行返回 true 并填好模型，取消返回 false；GetInfoByID 按内码读出一行。
    /// 各资料只是一个写明表名的子类。
    /// </summary>
    public class ClsGy_Base_View
    {
        private string sTable;
        private string sCaption;
        private string sCols;               //除代码、名称外列出的列，以逗号开头
        protected string sWhere = "";       //列表的条件（表的列），空为全部
        /// <summary>
        /// Created by the subclass constructor and refilled in place by each successful read, so
        /// the property returning it sees the latest pick.
        /// </summary>
        protected ClsGy_Base_Model oItem;

        protected ClsGy_Base_View(string sTable, string sCaption, string sCols, ClsGy_Base_Model oItem)
        {
            this.sTable = sTable;
            this.sCaption = sCaption;
            this.sCols = sCols;
            this.oItem = oItem;
        }

        public bool RefreshView()
        {
            // Both sCols and sWhere are pasted into the SQL text as they are; for example an
            // employee view with WherePart "HDeptID=3" lists from "Gy_Employee where HDeptID=3
            // order by HNumber".
            Gy_Select oFrm = new Gy_Select(sCaption, "select HItemID, HNumber 代码, HName 名称" + sCols + " from " + sTable +
                (sWhere.Trim() == "" ? "" : " where " + sWhere) + " order by HNumber");
            oFrm.ShowDialog();
            // The && stops on cancel; a confirmed pick is read again by ID so the model gets
            // columns the list did not show, and the result is false if that row can no longer be
            // read.
            return oFrm.IsOk == 1 && GetInfoByID(ClsPub.isLong(oFrm.oRow["HItemID"]));
        }

        public bool GetInfoByID(long lngID)
        {
            // select * supplies every column, so an overriding Fill can read ones such as HModel
            // and HUnitID.
            DataSet ds = new SQLHelper.ClsCN().RunProcReturn("select * from " + sTable + " where HItemID=@p0", sTable, lngID);
            if (ds == null || ds.Tables[0].Rows.Count == 0)
                return false;
            Fill(ds.Tables[0].Rows[0]);
            return true;
        }

        /// <summary>
        /// Overrides call this first, then set their own fields.
        /// </summary>
        protected virtual void Fill(DataRow oRow)
        {
            oItem.HItemID = ClsPub.isLong(oRow["HItemID"]);
            oItem.HNumber = ClsPub.isStrNull(oRow["HNumber"]);
            oItem.HName = ClsPub.isStrNull(oRow["HName"]);
        }
    }

    public class ClsGy_Department_View : ClsGy_Base_View
    {
        public ClsGy_Department_View() : base("Gy_Department", "部门", "", new ClsGy_Base_Model()) { }
        public ClsGy_Base_Model oModel { get { return oItem; } }
    }

    /// <summary>
    /// 生产资源，列出所属部门
    /// </summary>
    public class ClsGy_Source_View : ClsGy_Base_View
    {
        /// <summary>
        /// The department name comes from a correlated subquery shown as column 部门, so each listed
        /// resource carries its department's name.
        /// </summary>
        public ClsGy_Source_View()
            : base("Gy_Source", "资源", ", (select d.HName from Gy_Department d where d.HItemID=Gy_Source.HDeptID) 部门", new ClsGy_Base_Model()) { }
        public ClsGy_Base_Model omodel { get { return oItem; } }
    }

    /// <summary>
    /// 物料，列出规格型号和单位；模型另有 HModel、HUnitID
    /// </summary>
    public class ClsGy_Material_View : ClsGy_Base_View
    {
        public ClsGy_Material_View()
            : base("Gy_Material", "产品", ", HModel 规格型号, (select u.HName from Gy_Unit u where u.HItemID=Gy_Material.HUnitID) 单位", new ClsGy_Material_Model()) { }
        /// <summary>
        /// The cast holds because the constructor passes a ClsGy_Material_Model as the model.
        /// </summary>
        public ClsGy_Material_Model omodel { get { return (ClsGy_Material_Model)oItem; } }

        protected override void Fill(DataRow oRow)
        {
            base.Fill(oRow);
            omodel.HModel = ClsPub.isStrNull(oRow["HModel"]);
            omodel.HUnitID = ClsPub.isLong(oRow["HUnitID"]);
        }
    }

    public class ClsGy_Unit_View : ClsGy_Base_View
    {
        public ClsGy_Unit_View() : base("Gy_Unit", "单位", "", new ClsGy_Base_Model()) { }
        public ClsGy_Base_Model omodel { get { return oItem; } }
    }

    public class ClsGy_Group_View : ClsGy_Base_View
    {
        public ClsGy_Group_View() : base("Gy_Group", "班组", "", new ClsGy_Base_Model()) { }
        public ClsGy_Base_Model oModel { get { return oItem; } }
    }

    public class ClsGy_Process_View : ClsGy_Base_View
    {
        public ClsGy_Process_View() : base("Gy_Process", "工序", "", new ClsGy_Base_Model()) { }
        public ClsGy_Base_Model oModel { get { return oItem; } }
    }

    /// <summary>
    /// 职员，列出所属部门；WherePart 是 Gy_Employee 上的条件（如 HDeptID=3），空为全部
    /// </summary>
    public class ClsGy_Employee_View : ClsGy_Base_View
    {
        public ClsGy_Employee_View()
            : base("Gy_Employee", "职员", ", (select d.HName from Gy_Department d where d.HItemID=Gy_Employee.HDeptID) 部门", new ClsGy_Base_Model()) { }
        public ClsGy_Base_Model oModel { get { return oItem; } }
        public string WherePart { get { return sWhere; } set { sWhere = value; } }
    }
}
