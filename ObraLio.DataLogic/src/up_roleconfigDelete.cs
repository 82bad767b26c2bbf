/*
 * Wraps the up_roleconfigDelete command with a single VarChar(50) input, @RoleKey, which stays
 * DBNull.Value until the RoleKey property sets it.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	/// <summary>
	///		存储过程上下文数据访问类
	/// </summary>
	public class up_roleconfigDelete : BaseExecute
	{
		private SqlParameter parameterRoleKey;

		public up_roleconfigDelete()
		{
			InitCommand("up_roleconfigDelete");
			ConfigParameter();
		}

		#region	属性访问方法

		/// <summary>
		/// The getter casts Value to string, so it throws InvalidCastException until a key has been
		/// assigned. Keys over 50 characters are cut when sent.
		/// </summary>
		public string RoleKey {
			get { return (string)(parameterRoleKey.Value); }
			set { parameterRoleKey.Value = value; }
		}
		#endregion

		public void ConfigParameter()
		{
			parameterRoleKey = new SqlParameter();
			parameterRoleKey.ParameterName = "@RoleKey";
			parameterRoleKey.SqlDbType = SqlDbType.VarChar;
			parameterRoleKey.Size = 50;
			parameterRoleKey.Direction = ParameterDirection.Input;
			parameterRoleKey.Value = System.DBNull.Value;
			m_cmd.Parameters.Add(parameterRoleKey); 			
		}
	}
}
