/*
 * Wraps the up_ObraLioAnswerDelete procedure with one Int input, @RowID. InitCommand receives the
 * procedure name first, then ConfigParameter adds @RowID to m_cmd. It holds DBNull, and so goes
 * out as SQL NULL, until RowID is assigned.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	/// <summary>
    /// Database Object up_ObraLioAnswerDelete.<br />
	/// Created Date: 2007-5-18 11:23:35.<br />
	/// </summary>
	public class up_ObraLioAnswerDelete : BaseExecute
	{
		private SqlParameter parameterRowID;
		
		/// <summary>
		/// constructor.<br />
		/// </summary>
        public up_ObraLioAnswerDelete()
		{
            InitCommand("up_ObraLioAnswerDelete");
			ConfigParameter();			
		}
		
		public int RowID
		{
			// Reading RowID before assigning it throws InvalidCastException, because Value is
			// still DBNull.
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
