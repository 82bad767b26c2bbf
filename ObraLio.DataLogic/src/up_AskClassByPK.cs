/*
 * Prepares the up_AskClassByPK command with a single int input, @RowID. The RowID property reads
 * and writes that parameter's Value. The constructor names the command before ConfigParameter
 * attaches the parameter to m_cmd, starting as DBNull.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	public class up_AskClassByPK : BaseExecute
	{
		public up_AskClassByPK()
		{
			InitCommand("up_AskClassByPK");
			ConfigParameter();
		}

		SqlParameter parameterRowID;
		public int RowID
		{
			// Unboxing the initial DBNull to int throws, so set RowID before reading it.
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
