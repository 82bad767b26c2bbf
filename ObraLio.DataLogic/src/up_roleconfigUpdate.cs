/*
 * Wraps the up_roleconfigUpdate command with the same three VarChar inputs as up_roleconfigInsert:
 * @RoleKey, @RoleValue and @Comment. InitCommand names the command before ConfigParameter adds its
 * parameters to m_cmd. Each property reads or writes the Value of one of those stored parameters,
 * and any parameter not set stays DBNull.Value and is sent as SQL NULL.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	/// <summary>
	///		存储过程上下文数据访问类
	/// </summary>
	public class up_roleconfigUpdate : BaseExecute
	{
		/// <summary>
		/// These fields are the same objects added to m_cmd.Parameters, so setting a property
		/// changes what the command sends.
		/// </summary>
		private SqlParameter parameterRoleKey;
		private SqlParameter parameterRoleValue;
		private SqlParameter parameterComment;

		public up_roleconfigUpdate()
		{
			InitCommand("up_roleconfigUpdate");
			ConfigParameter();
		}

		#region	属性访问方法

		/// <summary>
		/// Getters cast Value to string and throw InvalidCastException while the parameter still
		/// holds DBNull.Value.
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
		/// RoleKey is capped at 50 characters, and RoleValue and Comment at 4000 each. A string
		/// over its cap is cut when sent, so a 60-character key goes as its first 50 characters.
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
