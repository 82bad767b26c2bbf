/*
 * Wraps the gettopUser stored procedure. InitCommand names it, then ConfigParameter adds the
 * single integer input @TopNum to m_cmd.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	public class gettopUser : BaseExecute
	{
		private SqlParameter parameterTopNum; 
		
        public gettopUser() 
		{ 
			InitCommand("gettopUser");		
			ConfigParameter();
		}
		
		public int TopNum
        {
			set { parameterTopNum.Value = value; }
			// Reading TopNum before any assignment casts DBNull.Value to int and throws
			// InvalidCastException; unset, it is sent as NULL.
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
