/*
 * Wraps the up_presentorderUpdate command with twelve input parameters: RowID followed by the same
 * eleven that up_presentorderInsert sends. The constructor passes the command name to InitCommand
 * and then ConfigParameter builds the parameters, so m_cmd is named before anything is added to
 * it. Each property reads or writes the Value of one stored SqlParameter, which is the same object
 * held in m_cmd.Parameters. Every parameter begins as DBNull.Value, so fields the caller leaves
 * unset reach the procedure as SQL NULL. What the procedure does with those NULLs depends on its
 * own SQL.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	/// <summary>
	///		存储过程上下文数据访问类
	/// </summary>
	public class up_presentorderUpdate : BaseExecute
	{
		/// <summary>
		/// RowID is the only decimal parameter here; the others are int, DateTime, byte or string.
		/// </summary>
		private SqlParameter parameterRowID;
		private SqlParameter parameterPresentID;
		private SqlParameter parameterUserID;
		private SqlParameter parameterUseDate;
		private SqlParameter parameterPassDate;
		private SqlParameter parameterState_flag;
		private SqlParameter parameterRealName;
		private SqlParameter parameterAddress;
		private SqlParameter parameterPostCode;
		private SqlParameter parameterTel;
		private SqlParameter parameterEmail;
		private SqlParameter parameterIntNum;

		public up_presentorderUpdate()
		{
			// Reversing these two calls would add parameters before InitCommand has run on m_cmd.
			InitCommand("up_presentorderUpdate");
			ConfigParameter();
		}

		#region	属性访问方法

		/// <summary>
		/// The getter unboxes Value as decimal, so it works only after a decimal has been assigned
		/// through the setter. On a fresh instance it throws InvalidCastException.
		/// </summary>
		public decimal RowID {
			get { return (decimal)(parameterRowID.Value); }
			set { parameterRowID.Value = value; }
		}
		public int PresentID {
			get { return (int)(parameterPresentID.Value); }
			set { parameterPresentID.Value = value; }
		}
		public int UserID {
			get { return (int)(parameterUserID.Value); }
			set { parameterUserID.Value = value; }
		}
		/// <summary>
		/// DateTime values outside the SQL datetime range are accepted here, but the command
		/// rejects them when it runs.
		/// </summary>
		public DateTime UseDate {
			get { return (DateTime)(parameterUseDate.Value); }
			set { parameterUseDate.Value = value; }
		}
		/// <summary>
		/// PassDate is text (VarChar 1000) despite its name, so no date check or conversion happens
		/// here.
		/// </summary>
		public string PassDate {
			get { return (string)(parameterPassDate.Value); }
			set { parameterPassDate.Value = value; }
		}
		/// <summary>
		/// TinyInt and Byte share the 0 to 255 range, so any byte assigned is valid for the
		/// parameter.
		/// </summary>
		public Byte State_flag {
			get { return (Byte)(parameterState_flag.Value); }
			set { parameterState_flag.Value = value; }
		}
		public string RealName {
			get { return (string)(parameterRealName.Value); }
			set { parameterRealName.Value = value; }
		}
		public string Address {
			get { return (string)(parameterAddress.Value); }
			set { parameterAddress.Value = value; }
		}
		public string PostCode {
			get { return (string)(parameterPostCode.Value); }
			set { parameterPostCode.Value = value; }
		}
		public string Tel {
			get { return (string)(parameterTel.Value); }
			set { parameterTel.Value = value; }
		}
		public string Email {
			get { return (string)(parameterEmail.Value); }
			set { parameterEmail.Value = value; }
		}
		public int IntNum {
			get { return (int)(parameterIntNum.Value); }
			set { parameterIntNum.Value = value; }
		}
		#endregion

		/// <summary>
		/// Creates the parameters in the same order and with the same settings as the insert
		/// command, with RowID added first. Each name must match the procedure's declared parameter
		/// name.
		/// </summary>
		public void ConfigParameter()
		{
			parameterRowID = new SqlParameter();
			parameterRowID.ParameterName = "@RowID";
			parameterRowID.SqlDbType = SqlDbType.Decimal;
			// Size does not apply to fixed-length types such as Int, TinyInt and DateTime; it
			// limits only the VarChar parameters.
			parameterRowID.Size = 14;
			parameterRowID.Direction = ParameterDirection.Input;
			parameterRowID.Value = System.DBNull.Value;
			m_cmd.Parameters.Add(parameterRowID); 			
			parameterPresentID = new SqlParameter();
			parameterPresentID.ParameterName = "@PresentID";
			parameterPresentID.SqlDbType = SqlDbType.Int;
			parameterPresentID.Size = 4;
			parameterPresentID.Direction = ParameterDirection.Input;
			parameterPresentID.Value = System.DBNull.Value;
			m_cmd.Parameters.Add(parameterPresentID); 			
			parameterUserID = new SqlParameter();
			parameterUserID.ParameterName = "@UserID";
			parameterUserID.SqlDbType = SqlDbType.Int;
			parameterUserID.Size = 4;
			parameterUserID.Direction = ParameterDirection.Input;
			parameterUserID.Value = System.DBNull.Value;
			m_cmd.Parameters.Add(parameterUserID); 			
			parameterUseDate = new SqlParameter();
			parameterUseDate.ParameterName = "@UseDate";
			parameterUseDate.SqlDbType = SqlDbType.DateTime;
			parameterUseDate.Size = 16;
			parameterUseDate.Direction = ParameterDirection.Input;
			parameterUseDate.Value = System.DBNull.Value;
			m_cmd.Parameters.Add(parameterUseDate); 			
			parameterPassDate = new SqlParameter();
			parameterPassDate.ParameterName = "@PassDate";
			parameterPassDate.SqlDbType = SqlDbType.VarChar;
			parameterPassDate.Size = 1000;
			parameterPassDate.Direction = ParameterDirection.Input;
			parameterPassDate.Value = System.DBNull.Value;
			m_cmd.Parameters.Add(parameterPassDate); 			
			parameterState_flag = new SqlParameter();
			parameterState_flag.ParameterName = "@State_flag";
			parameterState_flag.SqlDbType = SqlDbType.TinyInt;
			parameterState_flag.Size = 1;
			parameterState_flag.Direction = ParameterDirection.Input;
			parameterState_flag.Value = System.DBNull.Value;
			m_cmd.Parameters.Add(parameterState_flag); 			
			parameterRealName = new SqlParameter();
			parameterRealName.ParameterName = "@RealName";
			parameterRealName.SqlDbType = SqlDbType.VarChar;
			parameterRealName.Size = 200;
			parameterRealName.Direction = ParameterDirection.Input;
			parameterRealName.Value = System.DBNull.Value;
			m_cmd.Parameters.Add(parameterRealName); 			
			parameterAddress = new SqlParameter();
			parameterAddress.ParameterName = "@Address";
			parameterAddress.SqlDbType = SqlDbType.VarChar;
			parameterAddress.Size = 200;
			parameterAddress.Direction = ParameterDirection.Input;
			parameterAddress.Value = System.DBNull.Value;
			m_cmd.Parameters.Add(parameterAddress); 			
			parameterPostCode = new SqlParameter();
			parameterPostCode.ParameterName = "@PostCode";
			parameterPostCode.SqlDbType = SqlDbType.VarChar;
			// PostCode keeps at most 6 characters. For example, "1234567" is sent as "123456".
			parameterPostCode.Size = 6;
			parameterPostCode.Direction = ParameterDirection.Input;
			parameterPostCode.Value = System.DBNull.Value;
			m_cmd.Parameters.Add(parameterPostCode); 			
			parameterTel = new SqlParameter();
			parameterTel.ParameterName = "@Tel";
			parameterTel.SqlDbType = SqlDbType.VarChar;
			// Tel, Email, RealName and Address are cut at 50, 100, 200 and 200 characters
			// respectively when sent.
			parameterTel.Size = 50;
			parameterTel.Direction = ParameterDirection.Input;
			parameterTel.Value = System.DBNull.Value;
			m_cmd.Parameters.Add(parameterTel); 			
			parameterEmail = new SqlParameter();
			parameterEmail.ParameterName = "@Email";
			parameterEmail.SqlDbType = SqlDbType.VarChar;
			parameterEmail.Size = 100;
			parameterEmail.Direction = ParameterDirection.Input;
			parameterEmail.Value = System.DBNull.Value;
			m_cmd.Parameters.Add(parameterEmail); 			
			parameterIntNum = new SqlParameter();
			parameterIntNum.ParameterName = "@IntNum";
			parameterIntNum.SqlDbType = SqlDbType.Int;
			parameterIntNum.Size = 4;
			parameterIntNum.Direction = ParameterDirection.Input;
			parameterIntNum.Value = System.DBNull.Value;
			m_cmd.Parameters.Add(parameterIntNum); 			
		}
	}
}
