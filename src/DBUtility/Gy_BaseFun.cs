/*
 * Shared helpers for list and query forms. Grid display is handed to Xt_BaseBillFun; GetTotalCols
 * picks numeric columns for totals; SaveControlInfo and GetControlInfo store and restore a group
 * box's filter controls in a layout file keyed by form name and matched by control name;
 * DataToExcel writes visible grid cells to a CSV file; LoadTree and LoadAllNodes build a resource
 * tree whose node names are "s" plus the item ID, which LoadAllNodes parses back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Pub_Class;

namespace DBUtility
{
    /// <summary>
    /// 基础资料与查询窗体的公用函数：表格、合计列、查询条件保存、引出、资源树
    /// </summary>
    public static class Gy_BaseFun
    {
        public static void initGrid(DataGridView oGrd)
        {
            Xt_BaseBillFun.initGridRpt(oGrd, "");
        }

        /// <summary>
        /// 列表显示（隐藏内码列），再恢复保存的列宽
        /// </summary>
        public static void DisplayGrid(DataGridView oGrd, string sName)
        {
            Xt_BaseBillFun.DisplayGrid(oGrd, sName, "是", 0);
            Xt_BaseBillFun.GetGrid(oGrd, sName);
        }

        public static int Fun_GetCol(string sCol, DataGridView oGrd)
        {
            return Xt_BaseBillFun.Fun_GetCol(sCol, oGrd);
        }

        /// <summary>
        /// 要合计的列：数值列中不以 H 开头（不是内码）的列名，逗号分隔
        /// </summary>
        public static string GetTotalCols(DataSet ds)
        {
            // Example: columns HQty (Double), 数量 (Double) and 名称 (String) give "数量"; the H test
            // ignores case, and no matching column gives an empty string.
            List<string> oCols = new List<string>();
            foreach (DataColumn oCol in ds.Tables[0].Columns)
            {
                switch (Type.GetTypeCode(oCol.DataType))
                {
                    case TypeCode.Int16:
                    case TypeCode.Int32:
                    case TypeCode.Int64:
                    case TypeCode.UInt16:
                    case TypeCode.UInt32:
                    case TypeCode.UInt64:
                    case TypeCode.Single:
                    case TypeCode.Double:
                    case TypeCode.Decimal:
                        if (!oCol.ColumnName.StartsWith("H", StringComparison.OrdinalIgnoreCase))
                            oCols.Add(oCol.ColumnName);
                        break;
                }
            }
            return string.Join(",", oCols);
        }

        /// <summary>
        /// 保存分组框里的查询条件：文本框的文字和 Tag、下拉框、日期
        /// </summary>
        public static void SaveControlInfo(GroupBox oBox, string sName)
        {
            List<string> oLines = new List<string>();
            // Only direct children of the box are visited, so controls inside a nested panel are
            // not saved; each line starts with the control name, fields are split by tabs, and a
            // date is kept as its tick count.
            foreach (Control oCtl in oBox.Controls)
            {
                if (oCtl is TextBox)
                    oLines.Add(oCtl.Name + "\t" + oCtl.Text + "\t" + ClsPub.isStrNull(oCtl.Tag));
                else if (oCtl is ComboBox)
                    oLines.Add(oCtl.Name + "\t" + oCtl.Text);
                else if (oCtl is DateTimePicker)
                    oLines.Add(oCtl.Name + "\t" + ((DateTimePicker)oCtl).Value.Ticks);
            }
            // The file is overwritten each time.
            File.WriteAllLines(ClsPub.LayoutFile(ClsPub.AppPath, sName, "flt"), oLines);
        }

        /// <summary>
        /// 放回保存的查询条件
        /// </summary>
        public static void GetControlInfo(GroupBox oBox, string sName)
        {
            // Entries are matched by control name; the text box branch splits the value on a tab,
            // so it expects the saved text and tag after the name.
            Dictionary<string, string> oInfo = ClsPub.ReadLayout(ClsPub.LayoutFile(ClsPub.AppPath, sName, "flt"));
            foreach (Control oCtl in oBox.Controls)
            {
                string s;
                // Controls with no saved line keep their current value.
                if (!oInfo.TryGetValue(oCtl.Name, out s))
                    continue;
                if (oCtl is TextBox)
                {
                    string[] a = s.Split('\t');
                    oCtl.Text = a[0];
                    oCtl.Tag = a.Length > 1 ? a[1] : "";
                }
                else if (oCtl is ComboBox)
                {
                    ComboBox oCmb = (ComboBox)oCtl;
                    // FindStringExact gives -1 when the saved text is no longer a list item, which
                    // clears the selection.
                    if (oCmb.DropDownStyle == ComboBoxStyle.DropDownList)
                        oCmb.SelectedIndex = oCmb.FindStringExact(s);
                    else
                        oCmb.Text = s;
                }
                else if (oCtl is DateTimePicker)
                    ((DateTimePicker)oCtl).Value = new DateTime(ClsPub.isLong(s));
            }
        }

        /// <summary>
        /// 把表格显示的列和行引出为 Excel 可打开的 csv 文件（AppPath\Export 下），并告诉用户文件位置
        /// </summary>
        public static void DataToExcel(string sTitle, DataGridView oGrd)
        {
            // Columns are taken in collection order, not display order, and hidden ones are left
            // out of both header and rows.
            List<DataGridViewColumn> oCols = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn oCol in oGrd.Columns)
            {
                if (oCol.Visible)
                    oCols.Add(oCol);
            }
            StringBuilder sb = new StringBuilder();
            List<string> oValues = new List<string>();
            foreach (DataGridViewColumn oCol in oCols)
                oValues.Add(CsvText(oCol.HeaderText));
            sb.AppendLine(string.Join(",", oValues));
            foreach (DataGridViewRow oRow in oGrd.Rows)
            {
                // Filtered-out rows and the empty new-row at the bottom are skipped.
                if (!oRow.Visible || oRow.IsNewRow)
                    continue;
                oValues.Clear();
                foreach (DataGridViewColumn oCol in oCols)
                    oValues.Add(CsvText(ClsPub.isStrNull(oRow.Cells[oCol.Index].Value)));
                sb.AppendLine(string.Join(",", oValues));
            }
            string sDir = Path.Combine(ClsPub.AppPath, "Export");
            Directory.CreateDirectory(sDir);
            // The name carries a timestamp to the second, so two exports with the same title in
            // one second write the same file.
            string sFile = Path.Combine(sDir, sTitle + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv");
            // The UTF-8 byte order mark lets Excel detect the encoding of non-ASCII headers and
            // cells.
            File.WriteAllText(sFile, sb.ToString(), new UTF8Encoding(true));
            MessageBox.Show("已引出到：" + sFile, "提示");
        }

        /// <summary>
        /// Only text holding a comma, quote or line break is quoted, with inner quotes doubled:
        /// a,"b" becomes "a,""b""".
        /// </summary>
        private static string CsvText(string s)
        {
            if (s.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) < 0)
                return s;
            return "\"" + s.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// 资源树：根节点为部门（lDeptID 为 0 时全部资源），其下按上级（HParentID）挂该部门的资源；
        /// 节点名为 s + 内码
        /// </summary>
        public static void LoadTree(TreeView oTree, ImageList oImage, string sDeptName, string sTable, long lDeptID)
        {
            oTree.Nodes.Clear();
            oTree.ImageList = oImage;
            TreeNode oRoot = oTree.Nodes.Add("s0", sDeptName.Trim() == "" ? "全部" : sDeptName, 0, 1);
            // Passing 0 for lDeptID makes the first test true for every row, so all resources
            // load.
            DataSet ds = new SQLHelper.ClsCN().RunProcReturn("select HItemID, HNumber, HName, HParentID from " + sTable +
                " where @p0 = 0 or HDeptID = @p0 order by HNumber", sTable, lDeptID);
            if (ds == null)
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // Two passes: every node is made first, so a child listed before its parent still
            // finds it; a row whose HParentID is not among the loaded IDs, such as 0 or a resource
            // in another department, goes under the root.
            Dictionary<long, TreeNode> oNodes = new Dictionary<long, TreeNode>();
            foreach (DataRow r in ds.Tables[0].Rows)
                oNodes[ClsPub.isLong(r["HItemID"])] = NewNode(r);
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                TreeNode oParent;
                if (!oNodes.TryGetValue(ClsPub.isLong(r["HParentID"]), out oParent))
                    oParent = oRoot;
                oParent.Nodes.Add(oNodes[ClsPub.isLong(r["HItemID"])]);
            }
            oRoot.Expand();
        }

        /// <summary>
        /// 在节点下加上它的下级资源
        /// </summary>
        public static void LoadAllNodes(TreeNode oNode, string sTable)
        {
            // Strips the leading "s" from names built by NewNode; the root "s0" gives 0 and loads
            // nothing.
            long lID = ClsPub.isLong(oNode.Name.Substring(1));
            if (lID == 0)
                return;
            DataSet ds = new SQLHelper.ClsCN().RunProcReturn("select HItemID, HNumber, HName, HParentID from " + sTable +
                " where HParentID = @p0 order by HNumber", sTable, lID);
            // A failed query adds nothing and shows no message.
            if (ds == null)
                return;
            // Rows are added without looking at the node's existing children.
            foreach (DataRow r in ds.Tables[0].Rows)
                oNode.Nodes.Add(NewNode(r));
        }

        private static TreeNode NewNode(DataRow r)
        {
            // Image 0 normally, 1 when selected, as for the root.
            TreeNode oNode = new TreeNode(ClsPub.isStrNull(r["HNumber"]) + " " + ClsPub.isStrNull(r["HName"]), 0, 1);
            oNode.Name = "s" + ClsPub.isLong(r["HItemID"]);
            return oNode;
        }
    }
}
