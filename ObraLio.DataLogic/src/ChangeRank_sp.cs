/*
 * Wraps the ChangeRank_sp stored procedure with two inputs, an integer @RowID and a varchar
 * @Action. The constructor calls InitCommand with the procedure name, and ConfigParameter then
 * adds both parameters to m_cmd in that order.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	public class ChangeRank_sp : BaseExecute
	{
		private SqlParameter parameterRowID; 
		private SqlParameter parameterAction; 
		
        public ChangeRank_sp() 
		{ 
			InitCommand("ChangeRank_sp");		
			ConfigParameter();
		}
		
		public int RowID
        {
			set { parameterRowID.Value = value; }
			get { return (int)parameterRowID.Value; }
		}
		
		public string Action
        {
			set { parameterAction.Value = value; }
			// Both parameters default to DBNull.Value, so reading RowID or Action before assigning
			// them throws InvalidCastException.
			get { return (string)parameterAction.Value; }
		}
		
		public void ConfigParameter()
        {
			 parameterRowID = new SqlParameter();
			parameterRowID.ParameterName = "@RowID";
			parameterRowID.SqlDbType = System.Data.SqlDbType.Int;
			parameterRowID.Size = 4;
			parameterRowID.Direction = System.Data.ParameterDirection.Input;
			parameterRowID.Value      = DBNull.Value;
			m_cmd.Parameters.Add(parameterRowID);
			parameterAction = new SqlParameter();
			parameterAction.ParameterName = "@Action";
			parameterAction.SqlDbType = System.Data.SqlDbType.VarChar;
			// Size caps @Action at 8 characters, and longer strings are truncated when sent.
			parameterAction.Size = 8;
			parameterAction.Direction = System.Data.ParameterDirection.Input;
			parameterAction.Value      = DBNull.Value;
			m_cmd.Parameters.Add(parameterAction);
			
		}
	}

}
