/*
 * Wraps the up_getModelComment procedure with one Int input, @RowID. The constructor calls
 * InitCommand with the procedure name, then ConfigParameter adds @RowID to m_cmd as DBNull, sent
 * as SQL NULL unless RowID is assigned.
 */
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	/// <summary>
	/// Database Object up_getModelComment.<br />
	/// Created Date: 2007-5-31 16:11:36.<br />
	/// </summary>
	public class up_getModelComment : BaseExecute
	{
		private SqlParameter parameterRowID;
		
		/// <summary>
		/// constructor.<br />
		/// </summary>
		public up_getModelComment()
		{
            InitCommand("up_getModelComment");
			ConfigParameter();			
		}
		
		public int RowID
		{
			// The cast throws InvalidCastException while Value is still DBNull.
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
