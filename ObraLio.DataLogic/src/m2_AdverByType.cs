/*
 * Wraps the m2_AdverByType stored procedure. After InitCommand names the procedure,
 * ConfigParameter adds a single integer input, @AdType, to m_cmd.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	public class m2_AdverByType : BaseExecute
	{
		private SqlParameter paraAdType; 
		
        public m2_AdverByType() 
		{ 
			InitCommand("m2_AdverByType");		
			ConfigParameter();
		}
		
		public int AdType
        {
			set { paraAdType.Value = value; }
			// AdType reads back only after assignment; before that Value is DBNull.Value and the
			// cast throws InvalidCastException, and NULL is what gets sent.
			get { return (int)paraAdType.Value; }
		}
		
		public void ConfigParameter()
        {
			 paraAdType = new SqlParameter();
			paraAdType.ParameterName = "@AdType";
			paraAdType.SqlDbType = System.Data.SqlDbType.Int;
			paraAdType.Size = 4;
			paraAdType.Direction = System.Data.ParameterDirection.Input;
			paraAdType.Value      = DBNull.Value;
			m_cmd.Parameters.Add(paraAdType);
			
		}
	}

}
