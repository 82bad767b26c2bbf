/*
 * Wraps the up_presentorderInsert command, which takes eleven input parameters: two ids, a date, a
 * text field, a state flag, contact texts and a count. The constructor names the command, and then
 * ConfigParameter creates every SqlParameter, stores it in a field and adds it to m_cmd, in that
 * order. Each property is a typed view over one parameter's Value. Callers set the properties they
 * need, and the rest stay DBNull.Value and are sent as SQL NULL. The parameter set matches
 * up_presentorderUpdate except that no RowID is passed here.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	/// <summary>
	///		存储过程上下文数据访问类
	/// </summary>
	public class up_presentorderInsert : BaseExecute
	{
		/// <summary>
		/// The fields share their objects with m_cmd.Parameters, so later property writes reach the
		/// command without being added again.
		/// </summary>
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

		public up_presentorderInsert()
		{
			// InitCommand comes first because ConfigParameter adds its parameters to m_cmd.
			InitCommand("up_presentorderInsert");
			ConfigParameter();
		}

		#region	属性访问方法

		/// <summary>
		/// Reading any property before it is set throws InvalidCastException, because unboxing or
		/// casting DBNull.Value to int, DateTime, byte or string fails.
		/// </summary>
		public int PresentID {
			get { return (int)(parameterPresentID.Value); }
			set { parameterPresentID.Value = value; }
		}
		public int UserID {
			get { return (int)(parameterUserID.Value); }
			set { parameterUserID.Value = value; }
		}
		public DateTime UseDate {
			get { return (DateTime)(parameterUseDate.Value); }
			set { parameterUseDate.Value = value; }
		}
		/// <summary>
		/// PassDate is a VarChar of up to 1000 characters, not a DateTime, so any text is sent
		/// unchanged up to that length.
		/// </summary>
		public string PassDate {
			get { return (string)(parameterPassDate.Value); }
			set { parameterPassDate.Value = value; }
		}
		/// <summary>
		/// Byte matches TinyInt exactly, so every value from 0 to 255 fits without conversion.
		/// </summary>
		public Byte State_flag {
			get { return (Byte)(parameterState_flag.Value); }
			set { parameterState_flag.Value = value; }
		}
		/// <summary>
		/// String properties accept null, but to send SQL NULL again after a value was set, the
		/// field's Value must go back to DBNull.Value.
		/// </summary>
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
		/// Each block sets a name, a type, a size and the Input direction, starts at DBNull.Value
		/// and then joins m_cmd. Adding a parameter to m_cmd without its field would leave it
		/// unreachable through the properties.
		/// </summary>
		public void ConfigParameter()
		{
			parameterPresentID = new SqlParameter();
			parameterPresentID.ParameterName = "@PresentID";
			parameterPresentID.SqlDbType = SqlDbType.Int;
			// For Int, DateTime and TinyInt the Size setting is ignored; it matters only for
			// VarChar.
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
			// PostCode holds at most 6 characters. For example, a 7-character value is sent as its
			// first 6 characters.
			parameterPostCode.Size = 6;
			parameterPostCode.Direction = ParameterDirection.Input;
			parameterPostCode.Value = System.DBNull.Value;
			m_cmd.Parameters.Add(parameterPostCode); 			
			parameterTel = new SqlParameter();
			parameterTel.ParameterName = "@Tel";
			parameterTel.SqlDbType = SqlDbType.VarChar;
			// Tel allows 50 characters, and Email and RealName allow 100 and 200 characters, each
			// cut at that length when sent.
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
