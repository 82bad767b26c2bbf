/*
 * Calls up_getUserType with two Int inputs, @TypeID and @Score. The constructor names the
 * procedure through InitCommand, then ConfigParameter adds both parameters to m_cmd as DBNull.
 * Either one left unset therefore reaches the procedure as SQL NULL, and setting only TypeID or
 * only Score leaves the other NULL.
 */
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	/// <summary>
    /// Database Object up_getUserType.<br />
	/// Created Date: 2007-5-21 15:32:36.<br />
	/// </summary>
	public class up_getUserType : BaseExecute
	{
		private SqlParameter parameterTypeID;
		private SqlParameter parameterScore;
		
		/// <summary>
		/// constructor.<br />
		/// </summary>
		public up_getUserType()
		{
            InitCommand("up_getUserType");
			ConfigParameter();			
		}
		
		public int TypeID
		{
			// Both getters unbox Value to int and throw InvalidCastException while it still holds
			// DBNull, so read them only after setting.
			get{ return (int)parameterTypeID.Value; }
			set{ parameterTypeID.Value = value; }
        }
        public int Score
        {
            get { return (int)parameterScore.Value; }
            set { parameterScore.Value = value; }
        }
        public void ConfigParameter()
        {	
            parameterTypeID = new SqlParameter();
			parameterTypeID.ParameterName = "@TypeID";
			parameterTypeID.SqlDbType = SqlDbType.Int;
			// Size 4 matches Int's width and is ignored for this fixed-length type.
			parameterTypeID.Size = 4;
			parameterTypeID.Direction = ParameterDirection.Input;
			parameterTypeID.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterTypeID);

            parameterScore = new SqlParameter();
            parameterScore.ParameterName = "@Score";
            parameterScore.SqlDbType = SqlDbType.Int;
            parameterScore.Size = 4;
            parameterScore.Direction = ParameterDirection.Input;
            parameterScore.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterScore);	
		}
	}
}
