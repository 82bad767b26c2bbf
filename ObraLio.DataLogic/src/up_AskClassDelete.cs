/*
 * Prepares the up_AskClassDelete command with one int input, @RowID, exposed as the RowID
 * property. The constructor calls InitCommand, then ConfigParameter adds the parameter to m_cmd,
 * starting as DBNull.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	public class up_AskClassDelete : BaseExecute
	{
		public up_AskClassDelete()
		{
			InitCommand("up_AskClassDelete");
			ConfigParameter();
		}

		SqlParameter parameterRowID;
		public int RowID
		{
			// Reading before a set unboxes DBNull to int and throws.
			get{ return (int)parameterRowID.Value; }
			set{ parameterRowID.Value = value; }
		}
		public void ConfigParameter()
		{
			//OK read parameter in SP: RowID
			//data=int,datatype=int,RefAlias=[IN]RowID
			parameterRowID = new SqlParameter();
			parameterRowID.ParameterName = "@RowID";
			parameterRowID.SqlDbType = SqlDbType.Int;
			parameterRowID.Size = 4;
			parameterRowID.Direction = ParameterDirection.Input;
			parameterRowID.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterRowID);
		}
	}
}
