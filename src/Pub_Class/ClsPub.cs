/*
 * Holds process-wide settings: app path, version, user, last error text, colours and database
 * connection values. It also holds the converters the rest of the code uses to read loosely typed
 * cell and database values. The converters treat null and DBNull as 0, empty text or today's date.
 * SetIPAddress must run after AppPath is set and before ClsCN connects, because
 * ClsCN.ConnectionString reads these fields on every call.
 */
using System;
using System.Data;
using System.Drawing;

namespace Pub_Class
{
    /// <summary>
    /// 公用变量与转换函数
    /// </summary>
    public static partial class ClsPub
    {
        public enum Enum_BillStatus
        {
            BillAdd,
            BillEdit,
            BillShow
        }

        public static string AppPath = "";
        public static string VersionNum = "";
        public static string CurUserName = "";
        /// <summary>
        /// Receives the error message from ClsCN's params overload of RunProcReturn, and
        /// CreateBillCode passes it on.
        /// </summary>
        public static string sExeReturnInfo = "";
        public static Color EditColor = Color.White;
        public static Color ViewColor = Color.FromArgb(236, 233, 216);

        //数据库连接设置
        public static string ServerIP = "127.0.0.1";
        public static string ServerPort = "3306";
        public static string DataBaseName = "mes";
        public static string DataBaseUser = "mes";
        public static string DataBasePassword = "mes";

        public static long isLong(object o)
        {
            long l;
            if (o == null || o == DBNull.Value)
                return 0;
            // Whole-number text parses directly. Other text goes through isDoule, and the cast
            // drops the fraction toward zero, so "12.9" gives 12 and "abc" gives 0.
            if (long.TryParse(o.ToString().Trim(), out l))
                return l;
            return (long)isDoule(o);
        }

        public static double isDoule(object o)
        {
            double d;
            if (o == null || o == DBNull.Value)
                return 0;
            // TryParse uses the current culture, so which decimal separator is accepted depends on
            // the machine's settings.
            if (double.TryParse(o.ToString().Trim(), out d))
                return d;
            return 0;
        }

        /// <summary>
        /// 按小数位数四舍五入后的文本
        /// </summary>
        public static string isDoule(object o, int iDec)
        {
            // Math.Round rounds halves to even, so 2.5 with 0 decimals gives "2".
            return Math.Round(isDoule(o), iDec).ToString();
        }

        public static float isSingle(object o)
        {
            return (float)isDoule(o);
        }

        public static string isStrNull(object o)
        {
            if (o == null || o == DBNull.Value)
                return "";
            return o.ToString();
        }

        public static DateTime isDate(object o)
        {
            DateTime d;
            if (o != null && DateTime.TryParse(o.ToString(), out d))
                return d;
            // Null or unparsable input gives today's date at midnight instead of an error.
            return DateTime.Today;
        }

        /// <summary>
        /// 服务器时间文本；iDays 小于 0 时为日期加时间，否则为日期
        /// </summary>
        public static string GetServerDate(int iDays)
        {
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            DataSet ds = oCn.RunProcReturn("select getdate() as HNow", "HNow");
            // If the query fails, the local clock is used instead.
            DateTime d = ds == null ? DateTime.Now : Convert.ToDateTime(ds.Tables[0].Rows[0]["HNow"]);
            return iDays < 0 ? d.ToString() : d.ToShortDateString();
        }

        /// <summary>
        /// 从程序目录下的 Server.ini 读取数据库地址
        /// </summary>
        public static void SetIPAddress()
        {
            string sIni = AppPath + "\\Server.ini";
            ServerIP = Setting(sIni, "ServerIP", ServerIP);
            ServerPort = Setting(sIni, "ServerPort", ServerPort);
            DataBaseName = Setting(sIni, "DataBaseName", DataBaseName);
            DataBaseUser = Setting(sIni, "DataBaseUser", DataBaseUser);
            DataBasePassword = Setting(sIni, "DataBasePassword", DataBasePassword);
        }

        private static string Setting(string sIni, string sKey, string sDefault)
        {
            string s = ClsIni.ReadIni("Server", sKey, sIni);
            // The not-found text from ReadIni covers both a missing file and a missing key, and in
            // either case the current value is kept.
            return s == "没有找到！" ? sDefault : s;
        }

        /// <summary>
        /// 数据库中的版本号与本程序不同时需要更新
        /// </summary>
        public static bool CheckUpdate()
        {
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            DataSet ds = oCn.RunProcReturn("select HVersion from Xt_Version", "Xt_Version");
            // A failed query or an empty version table counts as no update needed.
            if (ds == null || ds.Tables[0].Rows.Count == 0)
                return false;
            // Any difference, older or newer, counts as needing an update; only surrounding spaces
            // are ignored.
            return isStrNull(ds.Tables[0].Rows[0]["HVersion"]).Trim() != VersionNum;
        }
    }
}
