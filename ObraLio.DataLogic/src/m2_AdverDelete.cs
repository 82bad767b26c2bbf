/*
 * Wraps the m2_AdverDelete stored procedure. InitCommand names it, then ConfigParameter adds one
 * integer input, @AdID, to m_cmd.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	public class m2_AdverDelete : BaseExecute
	{
		private SqlParameter paraAdID; 
		
        public m2_AdverDelete() 
		{ 
			InitCommand("m2_AdverDelete");		
			ConfigParameter();
		}
		
		public int AdID
        {
			set { paraAdID.Value = value; }
			// @AdID stays DBNull.Value until set, so reading AdID first throws
			// InvalidCastException, and an unset @AdID is sent as NULL.
			get { return (int)paraAdID.Value; }
		}
		
		public void ConfigParameter()
        {
			 paraAdID = new SqlParameter();
			paraAdID.ParameterName = "@AdID";
			paraAdID.SqlDbType = System.Data.SqlDbType.Int;
			paraAdID.Size = 4;
			paraAdID.Direction = System.Data.ParameterDirection.Input;
			paraAdID.Value      = DBNull.Value;
			m_cmd.Parameters.Add(paraAdID);
			
		}
	}

}
