/*
 * Wraps the getParent_sp stored procedure. ConfigParameter adds its one integer input, @ParID, to
 * m_cmd after InitCommand has named the procedure.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	public class getParent_sp : BaseExecute
	{
		private SqlParameter parameterParID; 
		
        public getParent_sp() 
		{ 
			InitCommand("getParent_sp");		
			ConfigParameter();
		}
		
		public int ParID
        {
			set { parameterParID.Value = value; }
			// ParID holds DBNull.Value until set, so reading it first throws InvalidCastException,
			// and an unset parameter is sent as SQL NULL.
			get { return (int)parameterParID.Value; }
		}
		
		public void ConfigParameter()
        {
			 parameterParID = new SqlParameter();
			parameterParID.ParameterName = "@ParID";
			parameterParID.SqlDbType = System.Data.SqlDbType.Int;
			parameterParID.Size = 4;
			parameterParID.Direction = System.Data.ParameterDirection.Input;
			parameterParID.Value      = DBNull.Value;
			m_cmd.Parameters.Add(parameterParID);
			
		}
	}

}
