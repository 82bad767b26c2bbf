/*
 * Wraps up_ObraLioAnswerUCAsPage with paging parameters only. InitCommand names the procedure,
 * then ConfigParameter adds two Int inputs, @PageIndex and @PageSize, both starting as DBNull,
 * plus a BigInt @RecordCount output. Unlike up_ObraLioAnswerAsPage, it has no filter parameters.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	/// <summary>
    /// Database Object up_ObraLioAnswerUCAsPage.<br />
	/// Created Date: 2007-5-21 15:51:26.<br />
	/// </summary>
	public class up_ObraLioAnswerUCAsPage : BaseExecute
	{
		private SqlParameter parameterPageIndex;
		private SqlParameter parameterPageSize;
		private SqlParameter parameterRecordCount;
		
		/// <summary>
		/// constructor.<br />
		/// </summary>
        public up_ObraLioAnswerUCAsPage()
		{
            InitCommand("up_ObraLioAnswerUCAsPage");
			ConfigParameter();			
		}

        public int PageIndex
        {
            // Reading PageIndex or PageSize before setting them throws InvalidCastException on
            // DBNull.
            get { return (int)parameterPageIndex.Value; }
            set { parameterPageIndex.Value = value; }
        }
        public int PageSize
        {
            get { return (int)parameterPageSize.Value; }
            set { parameterPageSize.Value = value; }
        }
        public long RecordCount
        {
            // RecordCount is null until the command has executed; with a data reader, it stays
            // null until the reader is closed. Unboxing null to long throws
            // NullReferenceException. Its setter sends nothing, because the parameter is Output
            // only.
            get { return (long)parameterRecordCount.Value; }
            set { parameterRecordCount.Value = value; }
        }
        public void ConfigParameter()
        {	
			parameterPageIndex  = new SqlParameter();
			parameterPageIndex.ParameterName = "@PageIndex";
			parameterPageIndex.SqlDbType = SqlDbType.Int;
			parameterPageIndex.Size = 4;
			parameterPageIndex.Direction = ParameterDirection.Input;
			parameterPageIndex.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterPageIndex);

			parameterPageSize  = new SqlParameter();
			parameterPageSize.ParameterName = "@PageSize";
			parameterPageSize.SqlDbType = SqlDbType.Int;
			parameterPageSize.Size = 4;
			parameterPageSize.Direction = ParameterDirection.Input;
			parameterPageSize.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterPageSize);

			parameterRecordCount  = new SqlParameter();
			parameterRecordCount.ParameterName = "@RecordCount";
			parameterRecordCount.SqlDbType = SqlDbType.BigInt;
			parameterRecordCount.Size = 8;
			// Output direction with no initial Value, so the procedure's assignment to
			// @RecordCount is what fills it.
			parameterRecordCount.Direction = ParameterDirection.Output;
            m_cmd.Parameters.Add(parameterRecordCount);	
		}
	}
}
