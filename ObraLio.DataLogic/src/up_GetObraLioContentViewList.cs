/*
 * Wraps the up_GetObraLioContentViewList stored procedure. The constructor passes the procedure
 * name to InitCommand, and ConfigParameter then adds two inputs to m_cmd: an Int @TopNum and a
 * VarChar(1000) @Type. Both start as DBNull, so any one the caller leaves unset reaches the server
 * as SQL NULL.
 */
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	/// <summary>
	/// Database Object up_GetObraLioContentViewList.<br />
	/// Created Date: 2007-5-22 8:59:14.<br />
	/// </summary>
	public class up_GetObraLioContentViewList : BaseExecute
	{
		private SqlParameter parameterTopNum;
		private SqlParameter parameterType;
		
		/// <summary>
		/// constructor.<br />
		/// </summary>
		public up_GetObraLioContentViewList()
		{
            InitCommand("up_GetObraLioContentViewList");
			ConfigParameter();			
		}
		
		public int TopNum
		{
			// The cast unboxes Value, so reading TopNum before assigning it throws
			// InvalidCastException while Value still holds DBNull.
			get{ return (int)parameterTopNum.Value; }
			set{ parameterTopNum.Value = value; }
        }
        public string Type
        {
            get { return (string)parameterType.Value; }
            set { parameterType.Value = value; }
        }
        public void ConfigParameter()
        {	
            parameterTopNum = new SqlParameter();
			parameterTopNum.ParameterName = "@TopNum";
			parameterTopNum.SqlDbType = SqlDbType.Int;
			parameterTopNum.Size = 4;
			parameterTopNum.Direction = ParameterDirection.Input;
			parameterTopNum.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterTopNum);

            parameterType = new SqlParameter();
            parameterType.ParameterName = "@Type";
            parameterType.SqlDbType = SqlDbType.VarChar;
            // A Type string longer than 1000 characters is cut to that length by ADO.NET before
            // sending.
            parameterType.Size = 1000;
            parameterType.Direction = ParameterDirection.Input;
            parameterType.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterType);	
		}
	}
}
