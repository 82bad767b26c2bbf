/*
 * Wraps the m2_AdverInsert stored procedure with eight parameters: seven inputs carrying an
 * advert's title, URL, type, OverTime, default title, default URL and class ID, plus @AdID, which
 * comes back as output. The constructor calls InitCommand with the procedure name, then
 * ConfigParameter adds the eight parameters to m_cmd in declaration order. Callers assign the
 * input properties before the command runs and read AdID afterwards. Each property is a typed view
 * over its parameter's Value, and no value is checked here.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	public class m2_AdverInsert : BaseExecute
	{
		/// <summary>
		/// Unlike the other seven, this parameter is configured as Output and is never given a
		/// DBNull default.
		/// </summary>
		private SqlParameter paraAdID; 
		private SqlParameter paraAdTitle; 
		private SqlParameter paraAdURL; 
		private SqlParameter paraAdType; 
		private SqlParameter paraOverTime; 
		private SqlParameter paraDefaultAdTitle; 
		private SqlParameter paraDefaultAdURL; 
		private SqlParameter paraClassID; 
		
        public m2_AdverInsert() 
		{ 
			InitCommand("m2_AdverInsert");		
			ConfigParameter();
		}
		
		public int AdID
        {
			set { paraAdID.Value = value; }
			// Reading AdID before the command runs unboxes a null Value and throws
			// NullReferenceException, because @AdID has no DBNull default.
			get { return (int)paraAdID.Value; }
		}
		
		public string AdTitle
        {
			set { paraAdTitle.Value = value; }
			get { return (string)paraAdTitle.Value; }
		}
		
		public string AdURL
        {
			set { paraAdURL.Value = value; }
			get { return (string)paraAdURL.Value; }
		}
		
		public int AdType
        {
			set { paraAdType.Value = value; }
			get { return (int)paraAdType.Value; }
		}
		
		public DateTime OverTime
        {
			set { paraOverTime.Value = value; }
			// Inputs left unset stay DBNull.Value, so this cast, like the int and string getters
			// around it, throws InvalidCastException if read before assignment.
			get { return (DateTime)paraOverTime.Value; }
		}
		
		public string DefaultAdTitle
        {
			set { paraDefaultAdTitle.Value = value; }
			get { return (string)paraDefaultAdTitle.Value; }
		}
		
		public string DefaultAdURL
        {
			set { paraDefaultAdURL.Value = value; }
			get { return (string)paraDefaultAdURL.Value; }
		}
		
		public int ClassID
        {
			set { paraClassID.Value = value; }
			get { return (int)paraClassID.Value; }
		}
		
		public void ConfigParameter()
        {
			 paraAdID = new SqlParameter();
			paraAdID.ParameterName = "@AdID";
			paraAdID.SqlDbType = System.Data.SqlDbType.Int;
			paraAdID.Size = 4;
			// Output direction means SqlClient writes the procedure's @AdID into Value after the
			// command completes, so that value can then be read through AdID.
			paraAdID.Direction = System.Data.ParameterDirection.Output;
			m_cmd.Parameters.Add(paraAdID);
			paraAdTitle = new SqlParameter();
			paraAdTitle.ParameterName = "@AdTitle";
			paraAdTitle.SqlDbType = System.Data.SqlDbType.VarChar;
			// VarChar sizes bound what is sent: 50 characters for titles and 100 for URLs, with
			// longer strings truncated.
			paraAdTitle.Size = 50;
			paraAdTitle.Direction = System.Data.ParameterDirection.Input;
			paraAdTitle.Value      = DBNull.Value;
			m_cmd.Parameters.Add(paraAdTitle);
			paraAdURL = new SqlParameter();
			paraAdURL.ParameterName = "@AdURL";
			paraAdURL.SqlDbType = System.Data.SqlDbType.VarChar;
			paraAdURL.Size = 100;
			paraAdURL.Direction = System.Data.ParameterDirection.Input;
			paraAdURL.Value      = DBNull.Value;
			m_cmd.Parameters.Add(paraAdURL);
			paraAdType = new SqlParameter();
			paraAdType.ParameterName = "@AdType";
			paraAdType.SqlDbType = System.Data.SqlDbType.Int;
			paraAdType.Size = 4;
			paraAdType.Direction = System.Data.ParameterDirection.Input;
			paraAdType.Value      = DBNull.Value;
			m_cmd.Parameters.Add(paraAdType);
			paraOverTime = new SqlParameter();
			paraOverTime.ParameterName = "@OverTime";
			paraOverTime.SqlDbType = System.Data.SqlDbType.DateTime;
			paraOverTime.Size = 16;
			paraOverTime.Direction = System.Data.ParameterDirection.Input;
			paraOverTime.Value      = DBNull.Value;
			m_cmd.Parameters.Add(paraOverTime);
			paraDefaultAdTitle = new SqlParameter();
			paraDefaultAdTitle.ParameterName = "@DefaultAdTitle";
			paraDefaultAdTitle.SqlDbType = System.Data.SqlDbType.VarChar;
			paraDefaultAdTitle.Size = 50;
			paraDefaultAdTitle.Direction = System.Data.ParameterDirection.Input;
			paraDefaultAdTitle.Value      = DBNull.Value;
			m_cmd.Parameters.Add(paraDefaultAdTitle);
			paraDefaultAdURL = new SqlParameter();
			paraDefaultAdURL.ParameterName = "@DefaultAdURL";
			paraDefaultAdURL.SqlDbType = System.Data.SqlDbType.VarChar;
			paraDefaultAdURL.Size = 100;
			paraDefaultAdURL.Direction = System.Data.ParameterDirection.Input;
			paraDefaultAdURL.Value      = DBNull.Value;
			m_cmd.Parameters.Add(paraDefaultAdURL);
			paraClassID = new SqlParameter();
			paraClassID.ParameterName = "@ClassID";
			paraClassID.SqlDbType = System.Data.SqlDbType.Int;
			paraClassID.Size = 4;
			paraClassID.Direction = System.Data.ParameterDirection.Input;
			paraClassID.Value      = DBNull.Value;
			m_cmd.Parameters.Add(paraClassID);
			
		}
	}

}
