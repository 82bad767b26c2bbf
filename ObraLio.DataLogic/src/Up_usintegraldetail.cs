/*
 * Binds a command to a stored procedure and registers its one integer input, @Userid, which holds
 * DBNull until Userid is assigned.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	public class Up_usintegraldetail : BaseExecute
	{
		private SqlParameter parameterUserid;

		public Up_usintegraldetail()
		{
			InitCommand("Up_usintegraldetail");
			ConfigParameter();
		}

		public int Userid
		{
			// Reading before any assignment unboxes DBNull to int and throws InvalidCastException.
			get { return (int)parameterUserid.Value; }
			set { parameterUserid.Value = value; }
		}
		public void ConfigParameter()
		{
			parameterUserid = new SqlParameter();
			parameterUserid.ParameterName = "@Userid";
			parameterUserid.SqlDbType = System.Data.SqlDbType.Int;
			parameterUserid.Size = 4;
			parameterUserid.Direction = ParameterDirection.Input;
			parameterUserid.Value = DBNull.Value;
			m_cmd.Parameters.Add(parameterUserid);

		}
	}
}
