/*
 * Wraps the up_ObraLioAnswerUCDelete procedure with one Int input, @RowID. InitCommand gets the
 * procedure name first, then ConfigParameter adds @RowID to m_cmd. It starts as DBNull, so it is
 * sent as SQL NULL until RowID is set.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	/// <summary>
    /// Database Object up_ObraLioAnswerUCDelete.<br />
	/// Created Date: 2007-5-21 15:35:49.<br />
	/// </summary>
	public class up_ObraLioAnswerUCDelete : BaseExecute
	{
		private SqlParameter parameterRowID;
		
		/// <summary>
		/// constructor.<br />
		/// </summary>
        public up_ObraLioAnswerUCDelete()
		{
            InitCommand("up_ObraLioAnswerUCDelete");
			ConfigParameter();			
		}
		
		public int RowID
		{
			// Reading RowID before assigning it throws InvalidCastException, because Value still
			// holds DBNull.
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
