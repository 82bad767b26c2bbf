/*
 * Prepares the up_AskClassByParID command with one int input, @ParID. The ParID property reads and
 * writes it. InitCommand runs first, then ConfigParameter adds the parameter to m_cmd with a
 * DBNull start.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	public class up_AskClassByParID : BaseExecute
	{
		public up_AskClassByParID()
		{
			InitCommand("up_AskClassByParID");
			ConfigParameter();
		}

		SqlParameter parameterParID;
		public int ParID
		{
			// Throws on read until a value is set, because Value begins as DBNull.
			get{ return (int)parameterParID.Value; }
			set{ parameterParID.Value = value; }
		}
		public void ConfigParameter()
		{
			//OK read parameter in SP: ParID
			//data=int,datatype=int,RefAlias=[IN]ParID
			parameterParID = new SqlParameter();
			parameterParID.ParameterName = "@ParID";
			parameterParID.SqlDbType = SqlDbType.Int;
			parameterParID.Size = 4;
			parameterParID.Direction = ParameterDirection.Input;
			parameterParID.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterParID);
		}
	}
}
