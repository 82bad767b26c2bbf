/*
 * Wraps the up_roleconfigInsert command with three VarChar inputs: @RoleKey, @RoleValue and
 * @Comment. The constructor names the command, and then ConfigParameter creates each parameter,
 * keeps it in a field and adds it to m_cmd. The properties read and write those same parameter
 * objects, and any left unset are sent as SQL NULL.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	/// <summary>
	///		存储过程上下文数据访问类
	/// </summary>
	public class up_roleconfigInsert : BaseExecute
	{
		private SqlParameter parameterRoleKey;
		/// <summary>
		/// Each field is the same object held in m_cmd.Parameters, so a property write changes what
		/// the command sends.
		/// </summary>
		private SqlParameter parameterRoleValue;
		private SqlParameter parameterComment;

		public up_roleconfigInsert()
		{
			InitCommand("up_roleconfigInsert");
			ConfigParameter();
		}

		#region	属性访问方法

		/// <summary>
		/// Every getter casts Value to string, so reading a property before it is set throws
		/// InvalidCastException on DBNull.Value.
		/// </summary>
		public string RoleKey {
			get { return (string)(parameterRoleKey.Value); }
			set { parameterRoleKey.Value = value; }
		}
		public string RoleValue {
			get { return (string)(parameterRoleValue.Value); }
			set { parameterRoleValue.Value = value; }
		}
		public string Comment {
			get { return (string)(parameterComment.Value); }
			set { parameterComment.Value = value; }
		}
		#endregion

		/// <summary>
		/// RoleKey allows 50 characters, while RoleValue and Comment allow 4000 each. Longer
		/// strings are cut to these lengths when sent, so a 4100-character value loses its last 100
		/// characters.
		/// </summary>
		public void ConfigParameter()
		{
			parameterRoleKey = new SqlParameter();
			parameterRoleKey.ParameterName = "@RoleKey";
			parameterRoleKey.SqlDbType = SqlDbType.VarChar;
			parameterRoleKey.Size = 50;
			parameterRoleKey.Direction = ParameterDirection.Input;
			parameterRoleKey.Value = System.DBNull.Value;
			m_cmd.Parameters.Add(parameterRoleKey); 			
			parameterRoleValue = new SqlParameter();
			parameterRoleValue.ParameterName = "@RoleValue";
			parameterRoleValue.SqlDbType = SqlDbType.VarChar;
			parameterRoleValue.Size = 4000;
			parameterRoleValue.Direction = ParameterDirection.Input;
			parameterRoleValue.Value = System.DBNull.Value;
			m_cmd.Parameters.Add(parameterRoleValue); 			
			parameterComment = new SqlParameter();
			parameterComment.ParameterName = "@Comment";
			parameterComment.SqlDbType = SqlDbType.VarChar;
			parameterComment.Size = 4000;
			parameterComment.Direction = ParameterDirection.Input;
			parameterComment.Value = System.DBNull.Value;
			m_cmd.Parameters.Add(parameterComment); 			
		}
	}
}
