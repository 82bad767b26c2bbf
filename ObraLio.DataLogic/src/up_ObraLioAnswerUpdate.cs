/*
 * Sets up a reusable command for the up_ObraLioAnswerUpdate stored procedure and wraps each of its
 * fourteen input parameters in a typed property. The constructor names the procedure via
 * InitCommand. ConfigParameter then creates each SqlParameter, starts it at DBNull.Value, adds it
 * to the inherited m_cmd and stores it in a field. Values set through the properties go directly
 * into those parameter objects. This class does not execute the command itself, and the values
 * stay on the instance between runs until overwritten.
 */
using System;
using System.Data.SqlClient;
using ObraLio.DataLogic;
using System.Data;

namespace ObraLio.DataLogic
{
	/// <summary>
	/// up_ObraLioAnswerUpdate 的摘要说明。
	/// </summary>
	public class up_ObraLioAnswerUpdate : BaseExecute
	{
		/// <summary>
		/// Fields and command share the same SqlParameter objects, so a setter changes what the
		/// next execution sends. The fields are null until ConfigParameter fills them.
		/// </summary>
		private SqlParameter parameterRowID;
		private SqlParameter parameterUsername;
		private SqlParameter parameterObraLioID;
		private SqlParameter parameterAnswerUser;
		private SqlParameter parameterAnserDate;
		private SqlParameter parameterLastUpdateTime;
		private SqlParameter parameterAnswerTitle;
		private SqlParameter parameterAnswerContent;
		private SqlParameter parameterDelFlag;
		private SqlParameter parameterDelTime;
		private SqlParameter parameterRefURL;
		private SqlParameter parameterVotesNum;
		private SqlParameter parameterAlloVote;
		private SqlParameter parameterIsBest;
		/// <summary>
		/// Wraps one call to the up_ObraLioAnswerUpdate stored procedure. It has the same fields,
		/// types and sizes as up_ObraLioAnswerUCUpdate, so a change to one parameter list usually has
		/// to be made in both.
		/// </summary>
		public up_ObraLioAnswerUpdate()
		{
			// ConfigParameter adds to m_cmd.Parameters, so it is placed after InitCommand.
			InitCommand("up_ObraLioAnswerUpdate");
			ConfigParameter();
		}
		public decimal RowID
		{
			set
			{
				parameterRowID.Value = value;
			}
			get
			{
				// The cast assumes RowID was set; while it is still DBNull.Value this throws
				// InvalidCastException.
				return (decimal)parameterRowID.Value;
			}
		}
		public string Username
		{
			set
			{
				// A null string is stored as null rather than DBNull.Value, so leaving Username
				// unset is what keeps DBNull.Value on the parameter.
				parameterUsername.Value = value;
			}
			get
			{
				return (string)parameterUsername.Value;
			}
		}
		public int ObraLioID
		{
			set
			{
				parameterObraLioID.Value = value;
			}
			get
			{
				// Reading ObraLioID, or any other value-type property, before it is set fails the
				// same way, since DBNull.Value cannot be unboxed to int, DateTime or byte.
				return (int)parameterObraLioID.Value;
			}
		}
		public int AnswerUser
		{
			set
			{
				parameterAnswerUser.Value = value;
			}
			get
			{
				return (int)parameterAnswerUser.Value;
			}
		}
		public DateTime AnserDate
		{
			set
			{
				// Dates before 1753-01-01, such as default(DateTime), lie outside SQL Server
				// datetime and make the command fail when it is sent, not when the value is set.
				parameterAnserDate.Value = value;
			}
			get
			{
				return (DateTime)parameterAnserDate.Value;
			}
		}
		public DateTime LastUpdateTime
		{
			set
			{
				parameterLastUpdateTime.Value = value;
			}
			get
			{
				return (DateTime)parameterLastUpdateTime.Value;
			}
		}
		public string AnswerTitle
		{
			set
			{
				parameterAnswerTitle.Value = value;
			}
			get
			{
				return (string)parameterAnswerTitle.Value;
			}
		}
		public string AnswerContent
		{
			set
			{
				parameterAnswerContent.Value = value;
			}
			get
			{
				return (string)parameterAnswerContent.Value;
			}
		}
		public byte DelFlag
		{
			set
			{
				// Any byte fits TinyInt's 0 to 255 range, so DelFlag, AlloVote and IsBest cannot
				// overflow their parameters.
				parameterDelFlag.Value = value;
			}
			get
			{
				return (byte)parameterDelFlag.Value;
			}
		}
		public DateTime DelTime
		{
			set
			{
				// DelTime obeys the same 1753 lower bound; if left unset, it is sent as NULL.
				parameterDelTime.Value = value;
			}
			get
			{
				return (DateTime)parameterDelTime.Value;
			}
		}
		public string RefURL
		{
			set
			{
				parameterRefURL.Value = value;
			}
			get
			{
				return (string)parameterRefURL.Value;
			}
		}
		public int VotesNum
		{
			set
			{
				// VotesNum left unset reaches the procedure as NULL, not 0.
				parameterVotesNum.Value = value;
			}
			get
			{
				return (int)parameterVotesNum.Value;
			}
		}
		public byte AlloVote
		{
			set
			{
				parameterAlloVote.Value = value;
			}
			get
			{
				return (byte)parameterAlloVote.Value;
			}
		}
		public byte IsBest
		{
			set
			{
				parameterIsBest.Value = value;
			}
			get
			{
				return (byte)parameterIsBest.Value;
			}
		}
		public void ConfigParameter()
		{
			parameterRowID=new SqlParameter();
			parameterRowID.ParameterName="@RowID";
			parameterRowID.SqlDbType=System.Data.SqlDbType.Decimal;
			parameterRowID.Size=14;
			parameterRowID.Direction=System.Data.ParameterDirection.Input;
			// DBNull.Value is the starting value for every parameter here, so an unset property is
			// sent as SQL NULL.
			parameterRowID.Value=System.DBNull.Value;
			m_cmd.Parameters.Add(parameterRowID);
			parameterUsername=new SqlParameter();
			parameterUsername.ParameterName="@Username";
			parameterUsername.SqlDbType=System.Data.SqlDbType.VarChar;
			// Size 50 caps the VarChar at 50 characters, and SqlClient cuts a longer name, so 65
			// characters arrive as the first 50.
			parameterUsername.Size=50;
			parameterUsername.Direction=System.Data.ParameterDirection.Input;
			parameterUsername.Value=System.DBNull.Value;
			m_cmd.Parameters.Add(parameterUsername);
			parameterObraLioID=new SqlParameter();
			parameterObraLioID.ParameterName="@ObraLioID";
			parameterObraLioID.SqlDbType=System.Data.SqlDbType.Int;
			// For fixed-length types (Int, DateTime, TinyInt), SqlClient ignores Size and uses the
			// SqlDbType.
			parameterObraLioID.Size=4;
			parameterObraLioID.Direction=System.Data.ParameterDirection.Input;
			parameterObraLioID.Value=System.DBNull.Value;
			m_cmd.Parameters.Add(parameterObraLioID);
			parameterAnswerUser=new SqlParameter();
			parameterAnswerUser.ParameterName="@AnswerUser";
			parameterAnswerUser.SqlDbType=System.Data.SqlDbType.Int;
			parameterAnswerUser.Size=4;
			parameterAnswerUser.Direction=System.Data.ParameterDirection.Input;
			parameterAnswerUser.Value=System.DBNull.Value;
			m_cmd.Parameters.Add(parameterAnswerUser);
			parameterAnserDate=new SqlParameter();
			parameterAnserDate.ParameterName="@AnserDate";
			parameterAnserDate.SqlDbType=System.Data.SqlDbType.DateTime;
			parameterAnserDate.Size=16;
			parameterAnserDate.Direction=System.Data.ParameterDirection.Input;
			parameterAnserDate.Value=System.DBNull.Value;
			m_cmd.Parameters.Add(parameterAnserDate);
			parameterLastUpdateTime=new SqlParameter();
			parameterLastUpdateTime.ParameterName="@LastUpdateTime";
			parameterLastUpdateTime.SqlDbType=System.Data.SqlDbType.DateTime;
			parameterLastUpdateTime.Size=16;
			parameterLastUpdateTime.Direction=System.Data.ParameterDirection.Input;
			parameterLastUpdateTime.Value=System.DBNull.Value;
			m_cmd.Parameters.Add(parameterLastUpdateTime);
			parameterAnswerTitle=new SqlParameter();
			parameterAnswerTitle.ParameterName="@AnswerTitle";
			parameterAnswerTitle.SqlDbType=System.Data.SqlDbType.VarChar;
			// A 140-character title reaches the procedure as its first 100.
			parameterAnswerTitle.Size=100;
			parameterAnswerTitle.Direction=System.Data.ParameterDirection.Input;
			parameterAnswerTitle.Value=System.DBNull.Value;
			m_cmd.Parameters.Add(parameterAnswerTitle);
			parameterAnswerContent=new SqlParameter();
			parameterAnswerContent.ParameterName="@AnswerContent";
			parameterAnswerContent.SqlDbType=System.Data.SqlDbType.VarChar;
			// Answer content keeps at most 2000 characters and is cut silently like the other
			// VarChar values.
			parameterAnswerContent.Size=2000;
			parameterAnswerContent.Direction=System.Data.ParameterDirection.Input;
			parameterAnswerContent.Value=System.DBNull.Value;
			m_cmd.Parameters.Add(parameterAnswerContent);
			parameterDelFlag=new SqlParameter();
			parameterDelFlag.ParameterName="@DelFlag";
			parameterDelFlag.SqlDbType=System.Data.SqlDbType.TinyInt;
			parameterDelFlag.Size=1;
			parameterDelFlag.Direction=System.Data.ParameterDirection.Input;
			parameterDelFlag.Value=System.DBNull.Value;
			m_cmd.Parameters.Add(parameterDelFlag);
			parameterDelTime=new SqlParameter();
			parameterDelTime.ParameterName="@DelTime";
			parameterDelTime.SqlDbType=System.Data.SqlDbType.DateTime;
			parameterDelTime.Size=16;
			parameterDelTime.Direction=System.Data.ParameterDirection.Input;
			parameterDelTime.Value=System.DBNull.Value;
			m_cmd.Parameters.Add(parameterDelTime);
			parameterRefURL=new SqlParameter();
			parameterRefURL.ParameterName="@RefURL";
			parameterRefURL.SqlDbType=System.Data.SqlDbType.VarChar;
			// RefURL is capped at 200 characters by the same rule.
			parameterRefURL.Size=200;
			parameterRefURL.Direction=System.Data.ParameterDirection.Input;
			parameterRefURL.Value=System.DBNull.Value;
			m_cmd.Parameters.Add(parameterRefURL);
			parameterVotesNum=new SqlParameter();
			parameterVotesNum.ParameterName="@VotesNum";
			parameterVotesNum.SqlDbType=System.Data.SqlDbType.Int;
			parameterVotesNum.Size=4;
			parameterVotesNum.Direction=System.Data.ParameterDirection.Input;
			parameterVotesNum.Value=System.DBNull.Value;
			m_cmd.Parameters.Add(parameterVotesNum);
			parameterAlloVote=new SqlParameter();
			parameterAlloVote.ParameterName="@AlloVote";
			parameterAlloVote.SqlDbType=System.Data.SqlDbType.TinyInt;
			parameterAlloVote.Size=1;
			parameterAlloVote.Direction=System.Data.ParameterDirection.Input;
			parameterAlloVote.Value=System.DBNull.Value;
			m_cmd.Parameters.Add(parameterAlloVote);
			parameterIsBest=new SqlParameter();
			parameterIsBest.ParameterName="@IsBest";
			parameterIsBest.SqlDbType=System.Data.SqlDbType.TinyInt;
			parameterIsBest.Size=1;
			parameterIsBest.Direction=System.Data.ParameterDirection.Input;
			parameterIsBest.Value=System.DBNull.Value;
			// Once IsBest is added, m_cmd holds all fourteen parameters. A second call to
			// ConfigParameter would add another set with the same names and repoint every field.
			m_cmd.Parameters.Add(parameterIsBest);
		}
	}
}
