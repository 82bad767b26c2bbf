/*
 * Wraps the up_ObraLioAnswerUCByPK procedure with one Int input, @RowID. The constructor passes
 * the procedure name to InitCommand, then ConfigParameter adds @RowID to m_cmd holding DBNull, so
 * it reaches the server as SQL NULL unless RowID is assigned.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	/// <summary>
    /// Database Object up_ObraLioAnswerUCByPK.<br />
	/// Created Date: 2007-5-21 15:29:24.<br />
	/// </summary>
	public class up_ObraLioAnswerUCByPK : BaseExecute
	{
		private SqlParameter parameterRowID;
		
		/// <summary>
		/// constructor.<br />
		/// </summary>
        public up_ObraLioAnswerUCByPK()
		{
            InitCommand("up_ObraLioAnswerUCByPK");
			ConfigParameter();			
		}
		
		public int RowID
		{
			// The cast unboxes Value and throws InvalidCastException while it is still DBNull.
			get{ return (int)parameterRowID.Value; }
			set{ parameterRowID.Value = value; }
        }
        public void ConfigParameter()
        {	
            parameterRowID = new SqlParameter();
			parameterRowID.ParameterName = "@RowID";
			parameterRowID.SqlDbType = SqlDbType.Int;
			parameterRowID.Size = 4;
			parameterRowID.Direction = ParameterDirection.Input;
			parameterRowID.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterRowID);	
		}
	}
}
