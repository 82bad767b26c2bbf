/*
 * Base of the stored-procedure command classes: ReceiveParameter copies an entity's properties
 * into the inputs, then one of the Exec methods runs the command. Each Exec opens the command's
 * own connection and closes it in finally, so the same command can be run again.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;

namespace ObraLio.DataLogic
{
	/// <summary>
	/// 存储过程命令的基类：每个命令类在构造时调用 InitCommand，再把参数加入 m_cmd。
	/// 每次执行都打开连接、执行并关闭，执行后即可读取输出参数。
	/// </summary>
	public class BaseExecute
	{
		protected SqlCommand m_cmd;

		public BaseExecute()
		{
		}

		/// <summary>
		/// 建立调用存储过程 procName 的命令，连接串取自 BaseGetSqlConn。
		/// </summary>
		protected void InitCommand(string procName)
		{
			m_cmd = new SqlCommand(procName, new SqlConnection(BaseGetSqlConn.GetSqlConnString()));
			m_cmd.CommandType = CommandType.StoredProcedure;
		}

		/// <summary>
		/// 把实体中与输入参数同名的属性值填入参数；未设置的日期（DateTime.MinValue）按 NULL 传送。
		/// </summary>
		public void ReceiveParameter(ObraLio.DataEntity.BaseEntity obj)
		{
			foreach (SqlParameter p in m_cmd.Parameters)
			{
				// Only pure Output parameters are skipped; InputOutput ones are filled from the
				// entity like inputs.
				if (p.Direction == ParameterDirection.Output) continue;
				// Matching ignores case and the leading @, so @UserName takes a property named
				// username or UserName; a parameter with no matching property keeps the value it
				// already had.
				PropertyInfo pi = obj.GetType().GetProperty(p.ParameterName.TrimStart('@'), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
				if (pi == null) continue;
				object v = pi.GetValue(obj, null);
				p.Value = v == null || (v is DateTime && (DateTime)v == DateTime.MinValue) ? DBNull.Value : v;
			}
		}

		private void Open()
		{
			try
			{
				m_cmd.Connection.Open();
			}
			catch (Exception ex)
			{
				// A failure to open comes out as DBOpenException, with the original as its inner
				// exception; errors during execution pass through unwrapped.
				throw new DBOpenException(ex.Message, ex);
			}
		}

		/// <summary>
		/// 执行并返回第一个结果集；过程没有结果集时返回空表。
		/// </summary>
		public DataTable ExecDataTable()
		{
			DataTable dt = new DataTable();
			Open();
			try
			{
				// Fill is given a connection that is already open and leaves it open, which is why
				// the finally below closes it.
				new SqlDataAdapter(m_cmd).Fill(dt);
			}
			finally
			{
				m_cmd.Connection.Close();
			}
			return dt;
		}

		/// <summary>
		/// 执行并返回受影响的行数。
		/// </summary>
		public int ExecNoQuery()
		{
			Open();
			try
			{
				return m_cmd.ExecuteNonQuery();
			}
			finally
			{
				m_cmd.Connection.Close();
			}
		}

		/// <summary>
		/// 执行并返回第一行第一列。
		/// </summary>
		public object ExecScalar()
		{
			Open();
			try
			{
				return m_cmd.ExecuteScalar();
			}
			finally
			{
				m_cmd.Connection.Close();
			}
		}
	}
}
