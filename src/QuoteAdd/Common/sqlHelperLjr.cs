/*
 * Runs SQL text against SQL Server through ADO.NET, with one static call per kind of result, each
 * taking the statement and a connection string. Every call except the reader opens its own
 * connection and closes it before returning. The reader hands its open connection to the caller,
 * who must close the reader to release it.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace SqlHelperLjr
{
    /// <summary>
    /// SQL Server 访问帮助类：每次调用按连接串新开连接
    /// </summary>
    public static class sqlHelperLjr
    {
        #region 查询
        /// <summary>
        /// The adapter builds its own connection from the string, and Fill opens and closes it. A
        /// query that returns no rows still gives a table with the result's columns but no rows.
        /// </summary>
        public static DataTable getDataTableBySql(string sql, string conn)
        {
            DataTable dt = new DataTable();
            using (SqlDataAdapter da = new SqlDataAdapter(sql, conn))
            {
                da.Fill(dt);
            }
            return dt;
        }

        /// <summary>
        /// 第一行第一列：无行为 null，值为 NULL 时为 DBNull
        /// </summary>
        public static object getObjBySql(string sql, string conn)
        {
            using (SqlConnection con = new SqlConnection(conn))
            using (SqlCommand cmd = new SqlCommand(sql, con))
            {
                con.Open();
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// 第一行第一列的字符串：无行或 NULL 时为空串
        /// </summary>
        public static string getValueByFiled(string sql, string conn)
        {
            // Convert.ToString turns both null and DBNull into an empty string, so the caller
            // can't tell a missing row from a NULL or an empty value.
            return Convert.ToString(getObjBySql(sql, conn));
        }

        /// <summary>
        /// 数据读取器：关闭读取器时连接随之关闭
        /// </summary>
        public static SqlDataReader getDataReaderBySql(string sql, string conn)
        {
            SqlConnection con = new SqlConnection(conn);
            SqlCommand cmd = new SqlCommand(sql, con);
            con.Open();
            // The caller owns the returned reader and must dispose it; until then the connection
            // stays open.
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }
        #endregion

        #region 执行
        /// <summary>
        /// 执行语句，返回受影响的行数
        /// </summary>
        public static int execNonQueryBySql(string sql, string conn)
        {
            using (SqlConnection con = new SqlConnection(conn))
            using (SqlCommand cmd = new SqlCommand(sql, con))
            {
                con.Open();
                // For a statement that changes no rows by count, such as a SELECT, this gives -1.
                return cmd.ExecuteNonQuery();
            }
        }
        #endregion
    }
}
