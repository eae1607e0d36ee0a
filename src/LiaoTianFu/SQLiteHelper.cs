/*
 * Runs SQL against the SQLite file named by dbName, opening a new connection for each call and
 * disposing it afterwards. Dp_info's columns come from Helper.Dp_Fields.
 */
using Mono.Data.Sqlite;
using System.Collections.Generic;
using System.Data;

namespace LiaoTianFu
{
    public class SQLiteHelper
    {
        /// <summary>
        /// 创建数据库（Dp_DbName）和 Dp_info 表，已存在时不变
        /// </summary>
        public static void CreateDataBase()
        {
            // With fields [a, b] the join gives "a TEXT, b" and the trailing " TEXT" completes it,
            // so every column except id is TEXT.
            CUDData("create table if not exists Dp_info (id INTEGER PRIMARY KEY AUTOINCREMENT, " + string.Join(" TEXT, ", Helper.Dp_Fields()) + " TEXT)", Helper.GetValue("Dp_DbName"));
        }

        /// <summary>
        /// 查询
        /// </summary>
        public static DataTable QueryData(string sql, string dbName)
        {
            DataTable dt = new DataTable();
            // QueryData binds no parameters, so any value in sql must already be quoted by the
            // caller; Fill opens and closes the connection itself.
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + dbName))
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(sql, conn))
            {
                adapter.Fill(dt);
            }
            return dt;
        }

        /// <summary>
        /// 增删改，返回受影响的行数；新的SQL用 parameters 传值
        /// </summary>
        public static int CUDData(string sql, string dbName, Dictionary<string, object> parameters = null)
        {
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + dbName))
            using (SqliteCommand cmd = new SqliteCommand(sql, conn))
            {
                if (parameters != null)
                {
                    foreach (KeyValuePair<string, object> p in parameters)
                    {
                        cmd.Parameters.AddWithValue(p.Key, p.Value);
                    }
                }
                // ExecuteNonQuery needs an open connection, unlike Fill, so CUDData opens it
                // explicitly after binding the parameters.
                conn.Open();
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
