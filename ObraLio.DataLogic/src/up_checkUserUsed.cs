/*
 * Wraps the up_checkUserUsed procedure with one VarChar(100) input, @UserName. The constructor
 * names the procedure through InitCommand, then ConfigParameter adds @UserName to m_cmd as DBNull,
 * which is sent as SQL NULL if UserName is never set.
 */
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	/// <summary>
	/// Database Object up_checkUserUsed.<br />
	/// Created Date: 2007-5-15 17:33:43.<br />
	/// </summary>
	public class up_checkUserUsed : BaseExecute
	{
		private SqlParameter parameterUserName;
		
		/// <summary>
		/// constructor.<br />
		/// </summary>
		public up_checkUserUsed()
		{
            InitCommand("up_checkUserUsed");
			ConfigParameter();			
		}
		
		public string UserName
		{
			// A direct string cast throws InvalidCastException on DBNull.
			get{ return (string)parameterUserName.Value; }
			set{ parameterUserName.Value = value; }
        }
        public void ConfigParameter()
        {	
            parameterUserName = new SqlParameter();
			parameterUserName.ParameterName = "@UserName";
			parameterUserName.SqlDbType = SqlDbType.VarChar;
			// Names longer than 100 characters are cut to 100 before sending.
			parameterUserName.Size = 100;
			parameterUserName.Direction = ParameterDirection.Input;
			parameterUserName.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterUserName);	
		}
	}
}
