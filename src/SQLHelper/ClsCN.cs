/*
 * Wraps MySqlConnector so that callers can run statements either on a short-lived connection for
 * each call or inside one shared transaction. BeginTran opens a connection and a transaction,
 * which NewCommand then reuses; without it, each command opens its own connection and Done
 * disposes of it. Commit or RollBack must follow BeginTran so that the shared connection is
 * closed. Every statement passes through ToMySql and takes positional values as @p0, @p1 and so
 * on.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using MySqlConnector;
using Pub_Class;

namespace SQLHelper
{
    /// <summary>
    /// 数据库连接：把 SQL Server 写法的语句交给 MariaDB。
    /// 只改两处写法：exec 过程名 参数 改为 call 过程名(参数)，select top N ... 改为 ... limit N。
    /// 新写的语句用 @p0、@p1 ... 传参。
    /// </summary>
    public class ClsCN
    {
        private MySqlConnection oConn;
        private MySqlTransaction oTran;

        public static string ConnectionString()
        {
            // The string is rebuilt from ClsPub fields on each call, so values loaded by
            // SetIPAddress apply to the next connection. AllowUserVariables lets statements use
            // @name variables that are not command parameters.
            return "Server=" + ClsPub.ServerIP + ";Port=" + ClsPub.ServerPort + ";Database=" + ClsPub.DataBaseName +
                ";User ID=" + ClsPub.DataBaseUser + ";Password=" + ClsPub.DataBasePassword +
                ";CharSet=utf8mb4;AllowUserVariables=true";
        }

        /// <summary>
        /// exec name a,b -> call name(a,b); select top N rest -> select rest limit N
        /// </summary>
        public static string ToMySql(string sSql)
        {
            string s = sSql.Trim();
            // For example, "exec p_Save 1,'a'" becomes "call p_Save(1,'a')"; the argument text is
            // copied unchanged.
            Match m = Regex.Match(s, @"^exec\s+(\w+)\s*(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (m.Success)
                return "call " + m.Groups[1].Value + "(" + m.Groups[2].Value + ")";
            m = Regex.Match(s, @"^select\s+top\s+(\d+)\s+(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            // For example, "select top 5 * from T order by HDate" becomes "select * from T order
            // by HDate limit 5". Only a top at the very start of the statement is rewritten.
            if (m.Success)
                return "select " + m.Groups[2].Value + " limit " + m.Groups[1].Value;
            return s;
        }

        private MySqlCommand NewCommand(string sSql, object[] oValues)
        {
            MySqlConnection conn = oConn;
            // Outside a transaction a new connection is opened for each command. Inside one, oConn
            // is reused and the command is bound to oTran.
            if (oTran == null)
            {
                conn = new MySqlConnection(ConnectionString());
                conn.Open();
            }
            MySqlCommand cmd = new MySqlCommand(ToMySql(sSql), conn, oTran);
            for (int i = 0; i < oValues.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, oValues[i]);
            return cmd;
        }

        private void Done(MySqlCommand cmd)
        {
            // Only a per-call connection is disposed of here; the transaction's connection stays
            // open until Commit or RollBack.
            if (oTran == null)
                cmd.Connection.Dispose();
            cmd.Dispose();
        }

        /// <summary>
        /// 执行语句，出错抛出异常（事务中由调用者回滚）
        /// </summary>
        public int RunProc(string sSql, params object[] oValues)
        {
            MySqlCommand cmd = NewCommand(sSql, oValues);
            try
            {
                return cmd.ExecuteNonQuery();
            }
            finally
            {
                Done(cmd);
            }
        }

        private DataSet Fill(string sSql, string sTableName, object[] oValues)
        {
            MySqlCommand cmd = NewCommand(sSql, oValues);
            try
            {
                DataSet ds = new DataSet();
                new MySqlDataAdapter(cmd).Fill(ds, sTableName);
                return ds;
            }
            finally
            {
                Done(cmd);
            }
        }

        /// <summary>
        /// 返回数据集；出错返回 null，原因写入 sInfo
        /// </summary>
        public DataSet RunProcReturn(string sSql, string sTableName, ref string sInfo)
        {
            try
            {
                // This overload takes no values, so the SQL must be complete text.
                return Fill(sSql, sTableName, new object[0]);
            }
            catch (Exception e)
            {
                sInfo = e.Message;
                return null;
            }
        }

        /// <summary>
        /// 返回数据集；出错返回 null，原因写入 ClsPub.sExeReturnInfo
        /// </summary>
        public DataSet RunProcReturn(string sSql, string sTableName, params object[] oValues)
        {
            DataSet ds;
            try
            {
                ds = Fill(sSql, sTableName, oValues);
            }
            catch (Exception e)
            {
                // Errors are not thrown. The message goes to a shared static field, so a later
                // failure overwrites an earlier one.
                ClsPub.sExeReturnInfo = e.Message;
                ds = null;
            }
            return ds;
        }

        public void BeginTran()
        {
            oConn = new MySqlConnection(ConnectionString());
            oConn.Open();
            oTran = oConn.BeginTransaction();
        }

        public void Commit()
        {
            oTran.Commit();
            EndTran();
        }

        public void RollBack()
        {
            // The null check lets RollBack run even when BeginTran failed before a transaction was
            // created; EndTran still disposes of the connection.
            if (oTran != null)
                oTran.Rollback();
            EndTran();
        }

        private void EndTran()
        {
            oTran = null;
            if (oConn != null)
                oConn.Dispose();
            oConn = null;
        }
    }
}
