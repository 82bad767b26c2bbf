/*
 * Prepares a call to a stored procedure that takes an integer ID and a VarChar name. The
 * constructor names the procedure first, and then ConfigParameter adds both parameters to m_cmd in
 * that order. Each property reads or writes its parameter's Value, which starts as DBNull.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	public class up_UserTitleTypeUpdate : BaseExecute
	{
		private SqlParameter parameterUserTitleID;
		private SqlParameter parameterUserTitleName;

		public up_UserTitleTypeUpdate()
		{
			InitCommand("up_UserTitleTypeUpdate");
			ConfigParameter();
		}

		public int UserTitleID
		{
			get { return (int)parameterUserTitleID.Value; }
			set { parameterUserTitleID.Value = value; }
		}

		public string UserTitleName
		{
			// Casting DBNull to string throws InvalidCastException, so reading this before it is
			// set fails.
			get { return (string)parameterUserTitleName.Value; }
			set { parameterUserTitleName.Value = value; }
		}
		public void ConfigParameter()
		{
			parameterUserTitleID = new SqlParameter();
			parameterUserTitleID.ParameterName = "@UserTitleID";
			parameterUserTitleID.SqlDbType = System.Data.SqlDbType.Int;
			parameterUserTitleID.Size = 4;
			parameterUserTitleID.Direction = ParameterDirection.Input;
			parameterUserTitleID.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterUserTitleID);

			parameterUserTitleName = new SqlParameter();
			parameterUserTitleName.ParameterName = "@UserTitleName";
			parameterUserTitleName.SqlDbType = System.Data.SqlDbType.VarChar;
			// Size caps the name at 50 characters for this VarChar parameter.
			parameterUserTitleName.Size = 50;
			parameterUserTitleName.Direction = ParameterDirection.Input;
			parameterUserTitleName.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterUserTitleName);

		}
	}
}
