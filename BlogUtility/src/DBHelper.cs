/*
 * Runs parameterized SQL against the connection string named "Blog" in the config file. GetScalar
 * opens and closes its own connection and returns the first cell as an int, while GetReader
 * returns an open reader that owns its connection.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace BlogUtility
{
    /// <summary>
    /// 数据库访问帮助类（连接字符串见配置文件 connectionStrings 的 Blog）
    /// </summary>
    public class DBHelper
    {
        /// <summary>
        /// Read once when the class is first used, so a missing "Blog" entry fails type
        /// initialization.
        /// </summary>
        private static readonly string connString = ConfigurationManager.ConnectionStrings["Blog"].ConnectionString;

        /// <summary>
        /// 执行SQL，返回第一行第一列
        /// </summary>
        public static int GetScalar(string sql, SqlParameter[] param)
        {
            using (SqlConnection conn = new SqlConnection(connString))
            {
                SqlCommand cmd = new SqlCommand(sql, conn);
                // Callers with no parameters pass an empty array.
                cmd.Parameters.AddRange(param);
                conn.Open();
                // A null result, as with no rows, becomes 0, but a DBNull cell throws.
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
        }

        /// <summary>
        /// 执行查询，返回SqlDataReader（关闭时关闭连接）
        /// </summary>
        public static SqlDataReader GetReader(string sql, SqlParameter[] param)
        {
            // Not disposed here: CloseConnection ties the connection to the reader, so the caller
            // must close or dispose it.
            SqlConnection conn = new SqlConnection(connString);
            SqlCommand cmd = new SqlCommand(sql, conn);
            cmd.Parameters.AddRange(param);
            conn.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }
    }
}
