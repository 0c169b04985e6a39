using System.Collections.Generic;

namespace Pub_Class
{
    /// <summary>
    /// 表格的单元格位置
    /// </summary>
    public class Cell
    {
        public int Row;
        public int Col;
    }

    /// <summary>
    /// 单据表体的合计行：在列表合计行之外记下序号列、不可编辑列和离开的单元格
    /// </summary>
    public class ClsGridViewSum : ClsGridListSum
    {
        /// <summary>
        /// 序号列
        /// </summary>
        public int NoCol;
        /// <summary>
        /// 为真时成批写入行，暂不重算合计（见 Xt_BaseBillFun.SetSumGrid）
        /// </summary>
        public bool Changelock;
        /// <summary>
        /// 正在表格中录入
        /// </summary>
        public bool EditStatus;
        /// <summary>
        /// 最近离开的单元格
        /// </summary>
        public Cell OldCell = new Cell();
        /// <summary>
        /// 不可编辑列的列号
        /// </summary>
        public List<int> NoEditCols = new List<int>();

        /// <summary>
        /// 记下当前单元格为离开的单元格
        /// </summary>
        public void LeaveCell()
        {
            if (ogrdMain.CurrentCell == null)
                return;
            OldCell.Row = ogrdMain.CurrentCell.RowIndex;
            OldCell.Col = ogrdMain.CurrentCell.ColumnIndex;
        }

        /// <summary>
        /// 主表滚动后，合计行跟着横向滚动到同一位置
        /// </summary>
        public void DisplayCurRow()
        {
            if (oGridsum.ColumnCount > 0)
                oGridsum.HorizontalScrollingOffset = ogrdMain.HorizontalScrollingOffset;
        }
    }
}
