/*
 * Wraps the up_presentUpdate command and exposes its nine input parameters as typed properties.
 * The constructor names the command through InitCommand, and then ConfigParameter builds each
 * SqlParameter, keeps it in a field and adds that same object to m_cmd. The properties read and
 * write the Value of those shared objects, so setting a property changes what the command will
 * send without rebuilding anything. Every parameter starts as DBNull.Value, so a property left
 * unset goes to the server as SQL NULL.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	/// <summary>
	///		存储过程上下文数据访问类
	/// </summary>
	public class up_presentUpdate : BaseExecute
	{
		/// <summary>
		/// Each field holds the same SqlParameter instance that sits in m_cmd.Parameters, and the
		/// properties below work on it directly.
		/// </summary>
		private SqlParameter parameterRowID;
		private SqlParameter parameterPresentTitle;
		private SqlParameter parameterIntNum;
		private SqlParameter parameterBaseRemark;
		private SqlParameter parameterPresentPic;
		private SqlParameter parameterIsUp_flag;
		private SqlParameter parameterPutDate;
		private SqlParameter parameterIsdelete;
		private SqlParameter parameterDeletetime;

		public up_presentUpdate()
		{
			// ConfigParameter adds to m_cmd, so it runs after InitCommand has named the command.
			InitCommand("up_presentUpdate");
			ConfigParameter();
		}

		#region	属性访问方法

		/// <summary>
		/// Getters unbox Value, so reading a property before it has been set throws
		/// InvalidCastException, because the parameter still holds DBNull.Value.
		/// </summary>
		public decimal RowID {
			get { return (decimal)(parameterRowID.Value); }
			set { parameterRowID.Value = value; }
		}
		public string PresentTitle {
			get { return (string)(parameterPresentTitle.Value); }
			set { parameterPresentTitle.Value = value; }
		}
		public int IntNum {
			get { return (int)(parameterIntNum.Value); }
			set { parameterIntNum.Value = value; }
		}
		public string BaseRemark {
			get { return (string)(parameterBaseRemark.Value); }
			set { parameterBaseRemark.Value = value; }
		}
		public string PresentPic {
			get { return (string)(parameterPresentPic.Value); }
			set { parameterPresentPic.Value = value; }
		}
		/// <summary>
		/// Byte matches the 0 to 255 range of TinyInt, so any byte assigned here fits the parameter
		/// type.
		/// </summary>
		public Byte IsUp_flag {
			get { return (Byte)(parameterIsUp_flag.Value); }
			set { parameterIsUp_flag.Value = value; }
		}
		/// <summary>
		/// SQL datetime has a narrower range than DateTime, so a value such as default(DateTime) is
		/// accepted here but fails when the command is sent.
		/// </summary>
		public DateTime PutDate {
			get { return (DateTime)(parameterPutDate.Value); }
			set { parameterPutDate.Value = value; }
		}
		public Byte Isdelete {
			get { return (Byte)(parameterIsdelete.Value); }
			set { parameterIsdelete.Value = value; }
		}
		public DateTime Deletetime {
			get { return (DateTime)(parameterDeletetime.Value); }
			set { parameterDeletetime.Value = value; }
		}
		#endregion

		/// <summary>
		/// Builds one input parameter for each property. The names must match the procedure's own
		/// parameter names, and Size caps the VarChar lengths.
		/// </summary>
		public void ConfigParameter()
		{
			parameterRowID = new SqlParameter();
			parameterRowID.ParameterName = "@RowID";
			parameterRowID.SqlDbType = SqlDbType.Decimal;
			// Size has no effect on fixed-length types such as Int, TinyInt and DateTime; it only
			// limits the variable-length VarChar parameters below.
			parameterRowID.Size = 14;
			parameterRowID.Direction = ParameterDirection.Input;
			parameterRowID.Value = System.DBNull.Value;
			m_cmd.Parameters.Add(parameterRowID); 			
			parameterPresentTitle = new SqlParameter();
			parameterPresentTitle.ParameterName = "@PresentTitle";
			parameterPresentTitle.SqlDbType = SqlDbType.VarChar;
			// A string longer than Size is cut when it is sent. For example, a 120-character title
			// goes as its first 100 characters.
			parameterPresentTitle.Size = 100;
			parameterPresentTitle.Direction = ParameterDirection.Input;
			parameterPresentTitle.Value = System.DBNull.Value;
			m_cmd.Parameters.Add(parameterPresentTitle); 			
			parameterIntNum = new SqlParameter();
			parameterIntNum.ParameterName = "@IntNum";
			parameterIntNum.SqlDbType = SqlDbType.Int;
			parameterIntNum.Size = 4;
			parameterIntNum.Direction = ParameterDirection.Input;
			parameterIntNum.Value = System.DBNull.Value;
			m_cmd.Parameters.Add(parameterIntNum); 			
			parameterBaseRemark = new SqlParameter();
			parameterBaseRemark.ParameterName = "@BaseRemark";
			parameterBaseRemark.SqlDbType = SqlDbType.VarChar;
			// BaseRemark allows up to 2000 characters and PresentPic up to 1000, so these two take
			// the longest texts in this command.
			parameterBaseRemark.Size = 2000;
			parameterBaseRemark.Direction = ParameterDirection.Input;
			parameterBaseRemark.Value = System.DBNull.Value;
			m_cmd.Parameters.Add(parameterBaseRemark); 			
			parameterPresentPic = new SqlParameter();
			parameterPresentPic.ParameterName = "@PresentPic";
			parameterPresentPic.SqlDbType = SqlDbType.VarChar;
			parameterPresentPic.Size = 1000;
			parameterPresentPic.Direction = ParameterDirection.Input;
			parameterPresentPic.Value = System.DBNull.Value;
			m_cmd.Parameters.Add(parameterPresentPic); 			
			parameterIsUp_flag = new SqlParameter();
			parameterIsUp_flag.ParameterName = "@IsUp_flag";
			parameterIsUp_flag.SqlDbType = SqlDbType.TinyInt;
			parameterIsUp_flag.Size = 1;
			parameterIsUp_flag.Direction = ParameterDirection.Input;
			parameterIsUp_flag.Value = System.DBNull.Value;
			m_cmd.Parameters.Add(parameterIsUp_flag); 			
			parameterPutDate = new SqlParameter();
			parameterPutDate.ParameterName = "@PutDate";
			parameterPutDate.SqlDbType = SqlDbType.DateTime;
			parameterPutDate.Size = 16;
			parameterPutDate.Direction = ParameterDirection.Input;
			parameterPutDate.Value = System.DBNull.Value;
			m_cmd.Parameters.Add(parameterPutDate); 			
			parameterIsdelete = new SqlParameter();
			parameterIsdelete.ParameterName = "@Isdelete";
			parameterIsdelete.SqlDbType = SqlDbType.TinyInt;
			parameterIsdelete.Size = 1;
			parameterIsdelete.Direction = ParameterDirection.Input;
			parameterIsdelete.Value = System.DBNull.Value;
			m_cmd.Parameters.Add(parameterIsdelete); 			
			parameterDeletetime = new SqlParameter();
			parameterDeletetime.ParameterName = "@Deletetime";
			parameterDeletetime.SqlDbType = SqlDbType.DateTime;
			parameterDeletetime.Size = 16;
			parameterDeletetime.Direction = ParameterDirection.Input;
			parameterDeletetime.Value = System.DBNull.Value;
			m_cmd.Parameters.Add(parameterDeletetime); 			
		}
	}
}
