/*
 * Wraps the get_iaskcontentcount stored procedure. After InitCommand names the procedure,
 * ConfigParameter attaches a single integer input, @Askstate, to m_cmd.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	public class get_iaskcontentcount : BaseExecute
	{
		private SqlParameter parameterAskstate; 
		
        public get_iaskcontentcount() 
		{ 
			InitCommand("get_iaskcontentcount");		
			ConfigParameter();
		}
		
		public int Askstate
        {
			set { parameterAskstate.Value = value; }
			// The parameter defaults to DBNull.Value, so reading Askstate before assigning it
			// throws InvalidCastException; left unset, it reaches the procedure as NULL.
			get { return (int)parameterAskstate.Value; }
		}
		
		public void ConfigParameter()
        {
			 parameterAskstate = new SqlParameter();
			parameterAskstate.ParameterName = "@Askstate";
			parameterAskstate.SqlDbType = System.Data.SqlDbType.Int;
			parameterAskstate.Size = 4;
			parameterAskstate.Direction = System.Data.ParameterDirection.Input;
			parameterAskstate.Value      = DBNull.Value;
			m_cmd.Parameters.Add(parameterAskstate);
			
		}
	}

}
