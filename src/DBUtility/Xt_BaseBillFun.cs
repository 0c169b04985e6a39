/*
 * Shared grid helpers for bill and list windows. They set up grids, restore or save column widths
 * through ClsPub layout files, hide H-prefixed key columns, and keep a bill body's row numbers and
 * totals current. A bill body is set up with initGridFst after its columns exist, then
 * initGridLast. Later row changes go through AddRow or DelRow, and both end in SetSumGrid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pub_Class;

namespace DBUtility
{
    /// <summary>
    /// 单据与列表表格的公用函数：表格初始化、列宽保存与恢复、合计行、增删行、编辑控制
    /// </summary>
    public static class Xt_BaseBillFun
    {
        /// <summary>
        /// 列表表格：只读、整行选择
        /// </summary>
        public static void initGridRpt(DataGridView oGrd, string sName)
        {
            oGrd.ReadOnly = true;
            oGrd.AllowUserToAddRows = false;
            oGrd.AllowUserToDeleteRows = false;
            oGrd.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        /// <summary>
        /// 单据表体（调用前已设好列数）：清空行，默认列宽，再恢复保存的列宽与隐藏列
        /// </summary>
        public static void initGridFst(DataGridView oGrd, string sName)
        {
            // Clears any rows left over from a previous bill before the widths are applied.
            oGrd.Rows.Clear();
            oGrd.ReadOnly = false;
            oGrd.AllowUserToAddRows = false;
            oGrd.SelectionMode = DataGridViewSelectionMode.CellSelect;
            // Sorting is turned off so the row order, and the sequence numbers SetSumGrid writes,
            // stay as entered.
            foreach (DataGridViewColumn oCol in oGrd.Columns)
                oCol.SortMode = DataGridViewColumnSortMode.NotSortable;
            // Order matters: default widths first, then saved widths override them, then the saved
            // hidden columns are applied last.
            ClsPub.DefaultGridView(oGrd);
            GetGrid(oGrd, sName);
            ClsPub.HideGridView(oGrd, sName, ClsPub.AppPath);
        }

        /// <summary>
        /// 单据表体：不可编辑列、合计列（逗号分隔的列号），并刷新合计行
        /// </summary>
        public static void initGridLast(string sNoEditCols, string sTotalCols, ClsGridViewSum oSumGrid)
        {
            // Both lists are rebuilt from scratch, so columns from an earlier call do not carry
            // over.
            oSumGrid.NoEditCols = ToCols(sNoEditCols);
            oSumGrid.TotalCols = ToCols(sTotalCols);
            SetSumGrid(oSumGrid);
        }

        private static List<int> ToCols(string sCols)
        {
            List<int> oCols = new List<int>();
            foreach (string s in sCols.Split(','))
            {
                // Blank pieces are skipped: "1,3,,5" gives three column numbers and "" gives an
                // empty list.
                if (s.Trim() != "")
                    oCols.Add((int)ClsPub.isLong(s));
            }
            return oCols;
        }

        /// <summary>
        /// 列表显示：默认列宽；sHideKey 为“是”时隐藏以 H 开头的内码列；冻结前 iFrozenCols 列
        /// </summary>
        public static void DisplayGrid(DataGridView oGrd, string sName, string sHideKey, int iFrozenCols)
        {
            ClsPub.DefaultGridView(oGrd);
            foreach (DataGridViewColumn oCol in oGrd.Columns)
            {
                // Only the exact text "是" hides the key columns; any other value leaves visibility
                // untouched.
                if (sHideKey == "是")
                    oCol.Visible = !oCol.Name.StartsWith("H", StringComparison.OrdinalIgnoreCase);
                // Column Index is zero-based, so iFrozenCols = 2 freezes columns 0 and 1, and 0
                // unfreezes all of them.
                oCol.Frozen = oCol.Index < iFrozenCols;
            }
        }

        /// <summary>
        /// 恢复保存的列宽
        /// </summary>
        public static void GetGrid(DataGridView oGrd, string sName)
        {
            Dictionary<string, string> oWidths = ClsPub.ReadLayout(ClsPub.LayoutFile(ClsPub.AppPath, sName, "grd"));
            foreach (DataGridViewColumn oCol in oGrd.Columns)
            {
                string s;
                // A width is applied only when the layout holds an entry for the column and it
                // parses above 0; otherwise the column keeps its current width.
                if (oWidths.TryGetValue(ClsPub.ColKey(oCol), out s) && ClsPub.isLong(s) > 0)
                    oCol.Width = (int)ClsPub.isLong(s);
            }
        }

        /// <summary>
        /// 保存列宽
        /// </summary>
        public static void SaveGrid(DataGridView oGrd, string sName)
        {
            ClsPub.SaveGridView(oGrd, sName, ClsPub.AppPath);
        }

        /// <summary>
        /// 恢复默认列宽并保存，下次打开也是默认列宽
        /// </summary>
        public static void DefaultGridView(DataGridView oGrd, string sName)
        {
            ClsPub.DefaultGridView(oGrd);
            SaveGrid(oGrd, sName);
        }

        /// <summary>
        /// 在行头显示行号（只处理显示出来的行）
        /// </summary>
        public static void GraphicsGrid(DataGridView oGrd)
        {
            // Returns -1 when no row is on screen, for example on an empty grid.
            if (oGrd.FirstDisplayedScrollingRowIndex < 0)
                return;
            // DisplayedRowCount(true) counts partly visible rows, so the end is clamped to
            // RowCount. With row 10 first, 25 shown and 30 rows, iEnd = min(30, 35) = 30, and rows
            // 10 to 29 get the labels "11" to "30".
            int iEnd = Math.Min(oGrd.RowCount, oGrd.FirstDisplayedScrollingRowIndex + oGrd.DisplayedRowCount(true));
            for (int i = oGrd.FirstDisplayedScrollingRowIndex; i < iEnd; i++)
            {
                string sNo = (i + 1).ToString();
                // A header is written only when its text differs, so unchanged headers are not
                // reassigned on every call.
                if (ClsPub.isStrNull(oGrd.Rows[i].HeaderCell.Value) != sNo)
                    oGrd.Rows[i].HeaderCell.Value = sNo;
            }
        }

        /// <summary>
        /// 按列名找列号，不分大小写；没有时为 -1
        /// </summary>
        public static int Fun_GetCol(string sCol, DataGridView oGrd)
        {
            foreach (DataGridViewColumn oCol in oGrd.Columns)
            {
                // The first column whose name matches wins; a name held by no column returns -1.
                if (string.Equals(oCol.Name, sCol, StringComparison.OrdinalIgnoreCase))
                    return oCol.Index;
            }
            return -1;
        }

        /// <summary>
        /// 重排序号、刷新合计行，并记下当前单元格；成批写入时（Changelock）不做
        /// </summary>
        public static void SetSumGrid(ClsGridViewSum oSumGrid)
        {
            // While Changelock is set, callers can write many cells without the grid being
            // renumbered and totalled after each one.
            if (oSumGrid.Changelock)
                return;
            DataGridView oGrd = oSumGrid.ogrdMain;
            // Sequence numbers are rewritten 1..n on every call, so they close up after a delete
            // and run on after an add, before the totals are refreshed.
            for (int i = 0; i < oGrd.RowCount; i++)
                oGrd.Rows[i].Cells[oSumGrid.NoCol].Value = i + 1;
            oSumGrid.SetGridsum();
            oSumGrid.Total();
            oSumGrid.LeaveCell();
        }

        /// <summary>
        /// 表体增加一行
        /// </summary>
        public static void AddRow(ClsGridViewSum oSumGrid)
        {
            // The new row goes at the end and gets its number from SetSumGrid.
            oSumGrid.ogrdMain.Rows.Add();
            SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// 删除表体当前行
        /// </summary>
        public static void DelRow(ClsGridViewSum oSumGrid)
        {
            // With no current cell nothing is removed and the totals are not refreshed.
            if (oSumGrid.ogrdMain.CurrentRow == null)
                return;
            oSumGrid.ogrdMain.Rows.RemoveAt(oSumGrid.ogrdMain.CurrentRow.Index);
            SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// 为真时不允许编辑：单据不在编辑状态，或该列不可编辑
        /// </summary>
        public static bool AllowEdit(bool bEditStatus, ClsGridViewSum oSumGrid, int iCol)
        {
            // Returns true (editing refused) whenever the bill is not in edit state, whatever the
            // column.
            return !bEditStatus || oSumGrid.NoEditCols.Contains(iCol);
        }

        /// <summary>
        /// 该行的关键列（内码列）为空或 0 时是空行
        /// </summary>
        public static bool IsNullRow(int iRow, int iCol, DataGridView oGrd)
        {
            string s = ClsPub.isStrNull(oGrd.Rows[iRow].Cells[iCol].Value).Trim();
            // Only blank or the exact text "0" counts as empty; "0.0" does not.
            return s == "" || s == "0";
        }

        /// <summary>
        /// 清空表头：文本框（内码 Tag 为 0）、下拉框，日期为今天
        /// </summary>
        public static void Sub_ClearBill(Control oBox)
        {
            foreach (Control oCtl in oBox.Controls)
            {
                // The Tag of each TextBox is reset to "0" because bill headers keep the selected
                // record's key there.
                if (oCtl is TextBox)
                {
                    oCtl.Text = "";
                    oCtl.Tag = "0";
                }
                else if (oCtl is ComboBox)
                    ((ComboBox)oCtl).SelectedIndex = -1;
                else if (oCtl is DateTimePicker)
                    ((DateTimePicker)oCtl).Value = DateTime.Today;
                else
                    Sub_ClearBill(oCtl);
            }
        }
    }
}
