/*
 * Wraps the up_ObraLioAnswerByPK procedure with one Int input, @RowID. The constructor calls
 * InitCommand with the procedure name, then ConfigParameter adds @RowID to m_cmd as DBNull, so it
 * is sent as SQL NULL unless RowID is set first.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	/// <summary>
    /// Database Object up_ObraLioAnswerByPK.<br />
	/// Created Date: 2007-5-18 11:37:49.<br />
	/// </summary>
	public class up_ObraLioAnswerByPK : BaseExecute
	{
		private SqlParameter parameterRowID;
		
		/// <summary>
		/// constructor.<br />
		/// </summary>
        public up_ObraLioAnswerByPK()
		{
            InitCommand("up_ObraLioAnswerByPK");
			ConfigParameter();			
		}
		
		public int RowID
		{
			// Unboxing throws InvalidCastException while Value is still DBNull.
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
