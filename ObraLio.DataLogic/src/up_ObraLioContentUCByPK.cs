/*
 * Wraps up_ObraLioContentUCByPK with a single input, @RowID. The constructor names the procedure
 * and then adds that parameter to m_cmd.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace ObraLio.DataLogic
{
	/// <summary>
	/// Fetches one question by its RowID key through up_ObraLioContentUCByPK.
	/// </summary>
	public class up_ObraLioContentUCByPK: BaseExecute
	{
		private System.Data.SqlClient.SqlParameter parameterRowID;

		public up_ObraLioContentUCByPK() : base()
		{
			InitCommand("up_ObraLioContentUCByPK");
			ConfigParameter();
		}
		/// <summary>
		/// An unset RowID is sent as NULL. Reading the property before setting it throws
		/// InvalidCastException, because Value still holds DBNull.Value.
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
