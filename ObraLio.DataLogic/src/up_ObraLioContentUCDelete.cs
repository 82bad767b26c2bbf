/*
 * Wraps up_ObraLioContentUCDelete with a single input, @RowID. The constructor names the procedure
 * and then adds that parameter to m_cmd.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace ObraLio.DataLogic
{
	/// <summary>
	/// Deletes one question by its RowID key through up_ObraLioContentUCDelete.
	/// </summary>
	public class up_ObraLioContentUCDelete: BaseExecute
	{
		private System.Data.SqlClient.SqlParameter parameterRowID;

		public up_ObraLioContentUCDelete() : base()
		{
			InitCommand("up_ObraLioContentUCDelete");
			ConfigParameter();
		}
		/// <summary>
		/// The key starts as DBNull.Value, so running the command without setting RowID passes NULL
		/// to the procedure, and reading it first throws InvalidCastException.
		/// </summary>
		public Int32 RowID
		{
				get {return (Int32)parameterRowID.Value;}
				set {parameterRowID.Value = value;}
		}

		public void ConfigParameter()
		{
			parameterRowID = new System.Data.SqlClient.SqlParameter();
			parameterRowID.ParameterName = "@RowID";
			parameterRowID.SqlDbType = System.Data.SqlDbType.Int;
			parameterRowID.Size = 4;
			parameterRowID.Direction = System.Data.ParameterDirection.Input;
			parameterRowID.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterRowID);

		}
	}
}
