/*
 * Prepares a call to a stored procedure that takes two VarChar inputs, @TableName and @IdFiled,
 * each sized at 100 characters. InitCommand runs before ConfigParameter, which adds the parameters
 * to m_cmd. Both parameters start as DBNull and are filled through the TableName and IdFiled
 * properties.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	public class usp_comGetMaxID : BaseExecute
	{
		private SqlParameter parameterTableName;
		private SqlParameter parameterIdFiled;

		public usp_comGetMaxID()
		{
			InitCommand("usp_comGetMaxID");
			ConfigParameter();
		}

		public string TableName
		{
			// Casting DBNull to string throws InvalidCastException, so set the value before
			// reading it.
			get { return (string)parameterTableName.Value; }
			set { parameterTableName.Value = value; }
		}

		public string IdFiled
		{
			get { return (string)parameterIdFiled.Value; }
			set { parameterIdFiled.Value = value; }
		}
		public void ConfigParameter()
		{
			parameterTableName = new SqlParameter();
			parameterTableName.ParameterName = "@TableName";
			parameterTableName.SqlDbType = System.Data.SqlDbType.VarChar;
			parameterTableName.Size = 100;
			parameterTableName.Direction = ParameterDirection.Input;
			parameterTableName.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterTableName);

			parameterIdFiled = new SqlParameter();
			parameterIdFiled.ParameterName = "@IdFiled";
			parameterIdFiled.SqlDbType = System.Data.SqlDbType.VarChar;
			parameterIdFiled.Size = 100;
			parameterIdFiled.Direction = ParameterDirection.Input;
			parameterIdFiled.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterIdFiled);

		}
	}
}
