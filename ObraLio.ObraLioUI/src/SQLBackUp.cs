/*
 * Backs up and restores the current database of the connection string by sending BACKUP or RESTORE
 * with the database name as a parameter; restore reports its outcome as text.
 */
using System;
using System.Data.SqlClient;
using System.Web;

namespace ObraLio.ObraLioUI
{
	/// <summary>
	/// 数据库备份与还原，备份文件放在 ~/sqlbackup/ 下。
	/// </summary>
	public class SQLBackUp
	{
		/// <summary>
		/// 最近一次备份的文件名
		/// </summary>
		public string path;

		private static void Exec(string sql, string file)
		{
			using (SqlConnection conn = new SqlConnection(ObraLio.DataLogic.BaseGetSqlConn.GetSqlConnString()))
			{
				SqlCommand cmd = new SqlCommand(sql, conn);
				cmd.Parameters.AddWithValue("@db", conn.Database);
				cmd.Parameters.AddWithValue("@path", file);
				conn.Open();
				cmd.ExecuteNonQuery();
			}
		}

		public bool DbBackup()
		{
			// A name built from the time to the second, such as yyyyMMddHHmmss.bak, is shared by
			// two backups taken within the same second.
			path = DateTime.Now.ToString("yyyyMMddHHmmss") + ".bak";
			try
			{
				Exec("BACKUP DATABASE @db TO DISK = @path", HttpContext.Current.Server.MapPath("~/sqlbackup/") + path);
				return true;
			}
			catch
			{
				return false;
			}
		}

		public string DbRestore(string file)
		{
			try
			{
				Exec("RESTORE DATABASE @db FROM DISK = @path", file);
				return "还原成功";
			}
			catch (Exception ex)
			{
				return "还原失败:" + ex.Message;
			}
		}
	}
}
