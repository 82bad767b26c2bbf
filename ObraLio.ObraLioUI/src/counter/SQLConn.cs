/*
 * Runs raw SQL text for the counter pages, using a new connection for each call; Fill opens and
 * closes the connection itself, while ExecuteSql opens it explicitly.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace counter
{
	/// <summary>
	/// 计数器页面执行 SQL 语句，连接串取自 strConn。
	/// </summary>
	public class SQLConn
	{
		public static DataSet ExecuteSqlForDataSet(string sql)
		{
			DataSet ds = new DataSet();
			using (SqlConnection conn = new SqlConnection(ObraLio.DataLogic.BaseGetSqlConn.GetSqlConnString()))
			{
				new SqlDataAdapter(sql, conn).Fill(ds);
			}
			return ds;
		}

		public static int ExecuteSql(string sql)
		{
			using (SqlConnection conn = new SqlConnection(ObraLio.DataLogic.BaseGetSqlConn.GetSqlConnString()))
			{
				conn.Open();
				return new SqlCommand(sql, conn).ExecuteNonQuery();
			}
		}
	}
}
