/*
 * Wraps up_ObraLioContentUCAsPage with two input parameters, PageIndex and PageSize, and one
 * output parameter, RecordCount, all added to the inherited m_cmd by ConfigParameter after
 * InitCommand names the procedure. Callers set both inputs, run the command, then read
 * RecordCount.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace ObraLio.DataLogic
{
	/// <summary>
	/// Prepares a call to the stored procedure up_ObraLioContentUCAsPage, which returns one page of
	/// questions together with the total row count.
	/// </summary>
	public class up_ObraLioContentUCAsPage: BaseExecute
	{
		private System.Data.SqlClient.SqlParameter parameterPageIndex;
		private System.Data.SqlClient.SqlParameter parameterPageSize;
		private System.Data.SqlClient.SqlParameter parameterRecordCount;

		public up_ObraLioContentUCAsPage() : base()
		{
			InitCommand("up_ObraLioContentUCAsPage");
			ConfigParameter();
		}
		/// <summary>
		/// If left unset, either input goes to the procedure as NULL, since ConfigParameter seeds
		/// both with DBNull.Value. Reading one back before setting it throws InvalidCastException.
		/// </summary>
		public Int32 PageIndex
		{
				get {return (Int32)parameterPageIndex.Value;}
				set {parameterPageIndex.Value = value;}
		}
		public Int32 PageSize
		{
				get {return (Int32)parameterPageSize.Value;}
				set {parameterPageSize.Value = value;}
		}
		/// <summary>
		/// Read this only after execution; before that Value is null and unboxing to Int64 throws.
		/// BigInt maps onto Int64, so counts above 2,147,483,647 still fit.
		/// </summary>
		public Int64 RecordCount
		{
				get {return (Int64)parameterRecordCount.Value;}
				set {parameterRecordCount.Value = value;}
		}

		public void ConfigParameter()
		{
			parameterPageIndex = new System.Data.SqlClient.SqlParameter();
			parameterPageIndex.ParameterName = "@PageIndex";
			parameterPageIndex.SqlDbType = System.Data.SqlDbType.Int;
			parameterPageIndex.Size = 4;
			parameterPageIndex.Direction = System.Data.ParameterDirection.Input;
			parameterPageIndex.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterPageIndex);

			parameterPageSize = new System.Data.SqlClient.SqlParameter();
			parameterPageSize.ParameterName = "@PageSize";
			parameterPageSize.SqlDbType = System.Data.SqlDbType.Int;
			parameterPageSize.Size = 4;
			parameterPageSize.Direction = System.Data.ParameterDirection.Input;
			parameterPageSize.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterPageSize);

			// This is the only parameter given Output direction and no starting Value.
			parameterRecordCount = new System.Data.SqlClient.SqlParameter();
			parameterRecordCount.ParameterName = "@RecordCount";
			parameterRecordCount.SqlDbType = System.Data.SqlDbType.BigInt;
			parameterRecordCount.Size = 8;
			parameterRecordCount.Direction = System.Data.ParameterDirection.Output;
			m_cmd.Parameters.Add(parameterRecordCount);

		}
	}
}
