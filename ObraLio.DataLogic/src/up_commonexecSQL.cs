/*
 * Passes one VarChar(2000) text, @Sql, to the up_commonexecSQL procedure. InitCommand names the
 * procedure, then ConfigParameter adds @Sql to m_cmd, holding DBNull until Sql is set.
 */
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	/// <summary>
	/// Database Object up_commonexecSQL.<br />
	/// Created Date: 2007-7-29 15:35:03.<br />
	/// </summary>
	public class up_commonexecSQL : BaseExecute
	{
		private SqlParameter parameterSql;
		
		/// <summary>
		/// constructor.<br />
		/// </summary>
		public up_commonexecSQL()
		{
            InitCommand("up_commonexecSQL");
			ConfigParameter();			
		}
		
		public string Sql
		{
			get{ return (string)parameterSql.Value; }
			set{ parameterSql.Value = value; }
        }
        public void ConfigParameter()
        {	
            parameterSql = new SqlParameter();
			parameterSql.ParameterName = "@Sql";
			parameterSql.SqlDbType = SqlDbType.VarChar;
			// A text longer than 2000 characters is cut at 2000 by ADO.NET, so a long statement
			// arrives incomplete.
			parameterSql.Size = 2000;
			parameterSql.Direction = ParameterDirection.Input;
			parameterSql.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterSql);	
		}
	}
}
