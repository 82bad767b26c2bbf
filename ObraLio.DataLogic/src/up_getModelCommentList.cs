/*
 * Wraps the up_getModelCommentList procedure with one VarChar(100) input, @Owner. InitCommand
 * names the procedure, then ConfigParameter adds @Owner to m_cmd, starting as DBNull so that an
 * unset Owner goes out as SQL NULL.
 */
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	/// <summary>
    /// Database Object up_getModelCommentList.<br />
	/// Created Date: 2007-5-31 20:24:28.<br />
	/// </summary>
	public class up_getModelCommentList : BaseExecute
	{
		private SqlParameter parameterOwner;
		
		/// <summary>
		/// constructor.<br />
		/// </summary>
		public up_getModelCommentList()
		{
            InitCommand("up_getModelCommentList");
			ConfigParameter();			
		}
		
		public string Owner
		{
			// A direct string cast throws InvalidCastException on DBNull.
			get{ return (string)parameterOwner.Value; }
			set{ parameterOwner.Value = value; }
        }
        public void ConfigParameter()
        {	
            parameterOwner = new SqlParameter();
			parameterOwner.ParameterName = "@Owner";
            parameterOwner.SqlDbType = SqlDbType.VarChar;
            // An owner string longer than 100 characters is cut to 100 before sending.
            parameterOwner.Size = 100;
			parameterOwner.Direction = ParameterDirection.Input;
			parameterOwner.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterOwner);	
		}
	}
}
