/*
 * Builds a reusable command for the up_ObraLioAnswerUCInsert stored procedure and exposes each of
 * its fourteen parameters as a typed property. The constructor passes the procedure name to
 * InitCommand, and then ConfigParameter creates every SqlParameter, adds it to the inherited m_cmd
 * and keeps a field reference to it. Property setters write straight into those shared parameter
 * objects, and getters cast their Value back. This class does not run the command itself; RowID is
 * the one output and is meant to be read after the command has run.
 */
using System;
using System.Data.SqlClient;
using ObraLio.DataLogic;
using System.Data;

namespace ObraLio.DataLogic
{
	/// <summary>
	/// up_ObraLioAnswerUCInsert 的摘要说明。
	/// </summary>
	public class up_ObraLioAnswerUCInsert : BaseExecute
	{
		/// <summary>
		/// Each parameter field refers to the very object added to m_cmd.Parameters, so the
		/// properties change the command itself, not a copy. The fields stay null until
		/// ConfigParameter assigns them.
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
		/// ConfigParameter adds to m_cmd.Parameters, so it runs after InitCommand. The fields that
		/// every property dereferences are assigned only inside ConfigParameter.
		/// </summary>
		public up_ObraLioAnswerUCInsert()
		{
			InitCommand("up_ObraLioAnswerUCInsert");
			ConfigParameter();
		}
		/// <summary>
		/// RowID is filled by the procedure because its parameter is Output. Before the command has
		/// run its Value is null, and unboxing null to decimal throws NullReferenceException.
		/// </summary>
		public decimal RowID
		{
			set
			{
				parameterRowID.Value = value;
			}
			get
			{
				// After execution the value written back is cast to decimal. If the procedure
				// returned NULL, Value is DBNull.Value and this cast throws InvalidCastException.
				return (decimal)parameterRowID.Value;
			}
		}
		public string Username
		{
			set
			{
				parameterUsername.Value = value;
			}
			get
			{
				// Getters cast Value directly, so reading any input property that was never set
				// meets DBNull.Value and throws InvalidCastException.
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
				// SQL Server datetime starts at 1753-01-01. Assigning default(DateTime), which is
				// year 1, is accepted here but fails with an overflow error when the command is
				// sent.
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
				// A byte covers exactly TinyInt's 0 to 255 range, so any DelFlag value fits;
				// AlloVote and IsBest use the same pairing.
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
			// RowID is the only parameter given Output direction, and the only one not given a
			// starting Value, since the procedure supplies it.
			parameterRowID=new SqlParameter();
			parameterRowID.ParameterName="@RowID";
			parameterRowID.SqlDbType=System.Data.SqlDbType.Decimal;
			parameterRowID.Size=14;
			parameterRowID.Direction=System.Data.ParameterDirection.Output;
			m_cmd.Parameters.Add(parameterRowID);
			parameterUsername=new SqlParameter();
			parameterUsername.ParameterName="@Username";
			parameterUsername.SqlDbType=System.Data.SqlDbType.VarChar;
			// For VarChar the Size is a character limit that SqlClient cuts longer input to, so a
			// 60-character user name is sent as its first 50.
			parameterUsername.Size=50;
			parameterUsername.Direction=System.Data.ParameterDirection.Input;
			// Starting at DBNull.Value means any input the caller never sets is sent to the
			// procedure as SQL NULL.
			parameterUsername.Value=System.DBNull.Value;
			m_cmd.Parameters.Add(parameterUsername);
			parameterObraLioID=new SqlParameter();
			parameterObraLioID.ParameterName="@ObraLioID";
			parameterObraLioID.SqlDbType=System.Data.SqlDbType.Int;
			// For fixed-length types such as Int, DateTime and TinyInt, SqlClient ignores Size and
			// goes by the SqlDbType.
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
			// Titles are limited to 100 characters: a 130-character title reaches the procedure as
			// its first 100, with no error from the parameter.
			parameterAnswerTitle.Size=100;
			parameterAnswerTitle.Direction=System.Data.ParameterDirection.Input;
			parameterAnswerTitle.Value=System.DBNull.Value;
			m_cmd.Parameters.Add(parameterAnswerTitle);
			parameterAnswerContent=new SqlParameter();
			parameterAnswerContent.ParameterName="@AnswerContent";
			parameterAnswerContent.SqlDbType=System.Data.SqlDbType.VarChar;
			// This is the longest field, and content beyond 2000 characters is cut the same way,
			// so 2500 characters arrive as 2000.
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
			// Calling ConfigParameter again would add a second set of same-named parameters to
			// m_cmd and repoint every field at the new objects, leaving the first set still on the
			// command.
			m_cmd.Parameters.Add(parameterIsBest);
		}
	}
}
