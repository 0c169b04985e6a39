/*
 * Keeps a one-row totals grid under a main DataGridView. BuildTotalCols turns column names into
 * indexes, SetGridsum shapes the totals grid to match the main grid's columns and scroll position,
 * and Total fills in the totals row. SetGridsum must run before Total, because Total does nothing
 * while the totals grid has no row. TotalCols holds indexes, so it has to be rebuilt whenever the
 * main grid's columns change.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Pub_Class
{
    /// <summary>
    /// 列表的合计行：oGridsum 放在 ogrdMain 下面，一行，各列与主表对齐，合计列显示合计数
    /// </summary>
    public class ClsGridListSum
    {
        public DataGridView ogrdMain;
        public DataGridView oGridsum;
        /// <summary>
        /// 合计列的列号
        /// </summary>
        public List<int> TotalCols = new List<int>();

        /// <summary>
        /// 按列名设置合计列（主表已绑定数据），找不到的列名忽略
        /// </summary>
        public void BuildTotalCols(string[] sCols)
        {
            TotalCols.Clear();
            foreach (string sCol in sCols)
            {
                // A negative result means the name was not found, and that name is skipped, so a
                // misspelled name simply drops its total.
                int i = DBUtility.Xt_BaseBillFun.Fun_GetCol(sCol.Trim(), ogrdMain);
                if (i >= 0)
                    TotalCols.Add(i);
            }
        }

        /// <summary>
        /// 合计行的列数、列宽、隐藏与主表一致，并随主表横向滚动
        /// </summary>
        public void SetGridsum()
        {
            if (ogrdMain.ColumnCount == 0)
                return;
            oGridsum.ColumnHeadersVisible = false;
            oGridsum.RowHeadersVisible = ogrdMain.RowHeadersVisible;
            oGridsum.RowHeadersWidth = ogrdMain.RowHeadersWidth;
            // ColumnCount is set first so that every index used in the loop below exists in the
            // totals grid.
            oGridsum.ColumnCount = ogrdMain.ColumnCount;
            foreach (DataGridViewColumn oCol in ogrdMain.Columns)
            {
                oGridsum.Columns[oCol.Index].Width = oCol.Width;
                oGridsum.Columns[oCol.Index].Visible = oCol.Visible;
            }
            if (oGridsum.Rows.Count == 0)
                oGridsum.Rows.Add();
            oGridsum.Rows[0].HeaderCell.Value = "合计";
            oGridsum.CurrentCell = null;
            oGridsum.HorizontalScrollingOffset = ogrdMain.HorizontalScrollingOffset;
        }

        /// <summary>
        /// 计算合计列的合计数，其余列为空
        /// </summary>
        public void Total()
        {
            if (oGridsum.Rows.Count == 0)
                return;
            // Every cell is blanked first, so a column that is no longer in TotalCols does not
            // keep an old sum.
            for (int j = 0; j < oGridsum.ColumnCount; j++)
                oGridsum.Rows[0].Cells[j].Value = "";
            foreach (int j in TotalCols)
            {
                double dSum = 0;
                foreach (DataGridViewRow oRow in ogrdMain.Rows)
                {
                    if (!oRow.IsNewRow)
                        dSum += ClsPub.isDoule(oRow.Cells[j].Value);
                }
                // The sum is rounded to 4 decimals and stored as text; for example, 1.23456 plus 2
                // is shown as "3.2346".
                oGridsum.Rows[0].Cells[j].Value = ClsPub.isDoule(dSum, 4);
            }
        }
    }
}
