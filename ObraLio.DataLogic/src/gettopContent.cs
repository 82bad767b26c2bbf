/*
 * Wraps the gettopContent stored procedure. The constructor names it via InitCommand, then
 * ConfigParameter adds one integer input, @TopNum, to m_cmd.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	public class gettopContent : BaseExecute
	{
		private SqlParameter parameterTopNum; 
		
        public gettopContent() 
		{ 
			InitCommand("gettopContent");		
			ConfigParameter();
		}
		
		public int TopNum
        {
			set { parameterTopNum.Value = value; }
			// Until TopNum is assigned, Value is DBNull.Value, and this cast throws
			// InvalidCastException; an unassigned @TopNum is sent as NULL.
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
