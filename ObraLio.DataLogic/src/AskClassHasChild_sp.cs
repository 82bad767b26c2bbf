/*
 * Wraps the AskClassHasChild_sp stored procedure. The constructor names the procedure through
 * InitCommand, then ConfigParameter adds one integer input, @RowID, to the inherited m_cmd.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	public class AskClassHasChild_sp : BaseExecute
	{
		private SqlParameter parameterRowID; 
		
        public AskClassHasChild_sp() 
		{ 
			InitCommand("AskClassHasChild_sp");		
			ConfigParameter();
		}
		
		public int RowID
        {
			set { parameterRowID.Value = value; }
			// @RowID starts as DBNull.Value, so reading RowID before setting it throws
			// InvalidCastException.
			get { return (int)parameterRowID.Value; }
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
			
		}
	}

}
