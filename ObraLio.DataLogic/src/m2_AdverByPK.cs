/*
 * Wraps the m2_AdverByPK stored procedure. InitCommand names it, then ConfigParameter adds one
 * integer input, @AdID, to m_cmd.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	public class m2_AdverByPK : BaseExecute
	{
		private SqlParameter paraAdID; 
		
        public m2_AdverByPK() 
		{ 
			InitCommand("m2_AdverByPK");		
			ConfigParameter();
		}
		
		public int AdID
        {
			set { paraAdID.Value = value; }
			// @AdID defaults to DBNull.Value, so reading AdID before setting it throws
			// InvalidCastException; unset, it is passed as NULL.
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
