/*
 * Wraps the m2_AdverUpdate stored procedure with eight input parameters: @AdID plus an advert's
 * title, URL, type, OverTime, default title, default URL and class ID. The constructor calls
 * InitCommand with the procedure name, then ConfigParameter adds all eight parameters to m_cmd in
 * declaration order. Each public property is a typed view over one parameter's Value, so callers
 * set the fields before the command runs. The parameter set matches m2_AdverInsert except that
 * @AdID is sent as an input here.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	public class m2_AdverUpdate : BaseExecute
	{
		/// <summary>
		/// Each parameter field is created once in ConfigParameter, so a value assigned through a
		/// property stays in its parameter until overwritten.
		/// </summary>
		private SqlParameter paraAdID; 
		private SqlParameter paraAdTitle; 
		private SqlParameter paraAdURL; 
		private SqlParameter paraAdType; 
		private SqlParameter paraOverTime; 
		private SqlParameter paraDefaultAdTitle; 
		private SqlParameter paraDefaultAdURL; 
		private SqlParameter paraClassID; 
		
        public m2_AdverUpdate() 
		{ 
			InitCommand("m2_AdverUpdate");		
			ConfigParameter();
		}
		
		public int AdID
        {
			// Setting AdID replaces DBNull.Value with a boxed int, and none of these properties
			// can put DBNull back.
			set { paraAdID.Value = value; }
			// All eight parameters start as DBNull.Value, so reading any property before assigning
			// it fails the cast with InvalidCastException.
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
			paraAdID.Direction = System.Data.ParameterDirection.Input;
			paraAdID.Value      = DBNull.Value;
			// SqlClient sends parameters by name, so each ParameterName must match the procedure's
			// declaration exactly.
			m_cmd.Parameters.Add(paraAdID);
			paraAdTitle = new SqlParameter();
			paraAdTitle.ParameterName = "@AdTitle";
			paraAdTitle.SqlDbType = System.Data.SqlDbType.VarChar;
			// Titles are capped at 50 characters and URLs at 100, with longer strings truncated
			// when sent.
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
