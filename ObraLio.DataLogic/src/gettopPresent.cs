/*
 * Wraps the gettopPresent stored procedure, with one integer input, @TopNum, added to m_cmd by
 * ConfigParameter once InitCommand has named the procedure.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	public class gettopPresent : BaseExecute
	{
		private SqlParameter parameterTopNum; 
		
        public gettopPresent() 
		{ 
			InitCommand("gettopPresent");		
			ConfigParameter();
		}
		
		public int TopNum
        {
			set { parameterTopNum.Value = value; }
			// Value starts as DBNull.Value, so reading TopNum before setting it throws
			// InvalidCastException, and leaving it unset passes NULL.
			get { return (int)parameterTopNum.Value; }
		}
		
		public void ConfigParameter()
        {
			 parameterTopNum = new SqlParameter();
			parameterTopNum.ParameterName = "@TopNum";
			parameterTopNum.SqlDbType = System.Data.SqlDbType.Int;
			parameterTopNum.Size = 4;
			parameterTopNum.Direction = System.Data.ParameterDirection.Input;
			parameterTopNum.Value      = DBNull.Value;
			m_cmd.Parameters.Add(parameterTopNum);
			
		}
	}

}
