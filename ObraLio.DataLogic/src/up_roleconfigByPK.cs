/*
 * Wraps the up_roleconfigByPK command with one VarChar(50) input, @RoleKey. Its value starts as
 * DBNull.Value and is set through the RoleKey property.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	/// <summary>
	///		存储过程上下文数据访问类
	/// </summary>
	public class up_roleconfigByPK : BaseExecute
	{
		private SqlParameter parameterRoleKey;

		public up_roleconfigByPK()
		{
			InitCommand("up_roleconfigByPK");
			ConfigParameter();
		}

		#region	属性访问方法

		/// <summary>
		/// Reading RoleKey before setting it throws InvalidCastException, because DBNull.Value
		/// cannot be cast to string. A key longer than 50 characters is cut to 50 when sent.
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
