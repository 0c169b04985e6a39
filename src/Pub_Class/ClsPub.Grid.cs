/*
 * Saves a grid's column widths to a text file for each form and reapplies hidden-column settings
 * from another file, both kept in a Layout folder under sPath. Each file holds one key, tab, value
 * line per column. The key is the column name or, for an unnamed column, '#' plus its index.
 * SaveGridView writes the .grd file, HideGridView reads the .hide file, and DefaultGridView resets
 * widths without touching any file.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Pub_Class
{
    /// <summary>
    /// 表格列宽、隐藏列的保存与恢复；设置文件放在 sPath\Layout 下，按窗体名区分
    /// </summary>
    public static partial class ClsPub
    {
        /// <summary>
        /// 默认列宽
        /// </summary>
        internal const int DefaultColWidth = 100;

        /// <summary>
        /// 窗体的设置文件：sPath\Layout\窗体名.扩展名
        /// </summary>
        internal static string LayoutFile(string sPath, string sName, string sExt)
        {
            string sDir = Path.Combine(sPath, "Layout");
            // CreateDirectory does nothing when the folder already exists, so every call, reads
            // included, makes sure the folder is there.
            Directory.CreateDirectory(sDir);
            return Path.Combine(sDir, sName + "." + sExt);
        }

        /// <summary>
        /// 列的保存键：有列名用列名，否则用列号
        /// </summary>
        internal static string ColKey(DataGridViewColumn oCol)
        {
            // An unnamed third column gets the key "#2". Renaming a column leaves its saved entry
            // unused.
            return oCol.Name != "" ? oCol.Name : "#" + oCol.Index;
        }

        /// <summary>
        /// 读取设置文件：每行 键\t值
        /// </summary>
        internal static Dictionary<string, string> ReadLayout(string sFile)
        {
            Dictionary<string, string> oList = new Dictionary<string, string>();
            if (!File.Exists(sFile))
                return oList;
            foreach (string sLine in File.ReadAllLines(sFile))
            {
                int i = sLine.IndexOf('\t');
                // i > 0 rejects lines without a tab and lines with an empty key. A later line with
                // the same key overwrites an earlier one.
                if (i > 0)
                    oList[sLine.Substring(0, i)] = sLine.Substring(i + 1);
            }
            return oList;
        }

        /// <summary>
        /// 保存表格各列的列宽
        /// </summary>
        public static void SaveGridView(DataGridView oGrd, string sName, string sPath)
        {
            List<string> oLines = new List<string>();
            foreach (DataGridViewColumn oCol in oGrd.Columns)
                oLines.Add(ColKey(oCol) + "\t" + oCol.Width);
            // WriteAllLines replaces the whole file each time.
            File.WriteAllLines(LayoutFile(sPath, sName, "grd"), oLines);
        }

        /// <summary>
        /// 恢复默认列宽
        /// </summary>
        public static void DefaultGridView(DataGridView oGrd)
        {
            foreach (DataGridViewColumn oCol in oGrd.Columns)
                oCol.Width = DefaultColWidth;
        }

        /// <summary>
        /// 按隐藏列设置（Gy_GridView_Hide 保存）隐藏或显示列；设置里没有的列不变
        /// </summary>
        public static void HideGridView(DataGridView oGrd, string sName, string sPath)
        {
            Dictionary<string, string> oHide = ReadLayout(LayoutFile(sPath, sName, "hide"));
            foreach (DataGridViewColumn oCol in oGrd.Columns)
            {
                string s;
                if (oHide.TryGetValue(ColKey(oCol), out s))
                    oCol.Visible = s != "1";
            }
        }
    }
}
