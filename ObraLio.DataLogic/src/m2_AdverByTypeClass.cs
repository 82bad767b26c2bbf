/*
 * Wraps the m2_AdverByTypeClass stored procedure, which takes two integer inputs, @AdType and
 * @AdClass. After InitCommand names the procedure, ConfigParameter adds them to m_cmd in that
 * order.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	public class m2_AdverByTypeClass : BaseExecute
	{
		private SqlParameter paraAdType; 
		private SqlParameter paraAdClass; 
		
        public m2_AdverByTypeClass() 
		{ 
			InitCommand("m2_AdverByTypeClass");		
			ConfigParameter();
		}
		
		public int AdType
        {
			set { paraAdType.Value = value; }
			get { return (int)paraAdType.Value; }
		}
		
		public int AdClass
        {
			set { paraAdClass.Value = value; }
			// Both parameters hold DBNull.Value until assigned, so reading AdType or AdClass first
			// throws InvalidCastException.
			get { return (int)paraAdClass.Value; }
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
			paraAdClass = new SqlParameter();
			paraAdClass.ParameterName = "@AdClass";
			paraAdClass.SqlDbType = System.Data.SqlDbType.Int;
			paraAdClass.Size = 4;
			paraAdClass.Direction = System.Data.ParameterDirection.Input;
			paraAdClass.Value      = DBNull.Value;
			// Each parameter is set on its own, and leaving one unassigned sends NULL for it while
			// the other keeps its value.
			m_cmd.Parameters.Add(paraAdClass);
			
		}
	}

}
