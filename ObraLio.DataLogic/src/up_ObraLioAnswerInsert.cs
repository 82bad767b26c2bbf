/*
 * Prepares a call to up_ObraLioAnswerInsert. After InitCommand names the procedure,
 * ConfigParameter adds one Decimal output, @RowID, and thirteen inputs to m_cmd. Each input begins
 * as DBNull, so any property left unset goes to the server as SQL NULL. Callers assign the input
 * properties before the command runs and read RowID afterwards to get the value the procedure
 * writes back.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	/// <summary>
    /// Database Object up_ObraLioAnswerInsert.<br />
	/// Created Date: 2007-5-18 11:39:52.<br />
	/// </summary>
	public class up_ObraLioAnswerInsert : BaseExecute
	{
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
		/// constructor.<br />
		/// </summary>
        public up_ObraLioAnswerInsert()
		{
            InitCommand("up_ObraLioAnswerInsert");
			ConfigParameter();			
		}
		
		public decimal RowID
		{
			// SqlDbType.Decimal comes back as System.Decimal, so this cast matches once the output
			// has been filled.
			get{ return (decimal)parameterRowID.Value; }
			set{ parameterRowID.Value = value; }
        }
        public string Username
        {
            get { return (string)parameterUsername.Value; }
            set { parameterUsername.Value = value; }
        }
        public int ObraLioID
        {
            get { return (int)parameterObraLioID.Value; }
            set { parameterObraLioID.Value = value; }
        }
        /// <summary>
        /// Here AnswerUser is an int bound to an Int parameter, while up_ObraLioAnswerAsPage
        /// exposes AnswerUser as a string bound to VarChar(50).
        /// </summary>
        public int AnswerUser
        {
            get { return (int)parameterAnswerUser.Value; }
            set { parameterAnswerUser.Value = value; }
        }
        public DateTime AnserDate
        {
            // A DateTime earlier than SQL datetime's lowest value, such as DateTime.MinValue,
            // passes this setter but makes the command fail with an overflow when it executes.
            get { return (DateTime)parameterAnserDate.Value; }
            set { parameterAnserDate.Value = value; }
        }
        public DateTime LastUpdateTime
        {
            get { return (DateTime)parameterLastUpdateTime.Value; }
            set { parameterLastUpdateTime.Value = value; }
        }
		public string AnswerTitle
		{
            get { return (string)parameterAnswerTitle.Value; }
            set { parameterAnswerTitle.Value = value; }
        }
		public string AnswerContent
		{
            // A direct string cast throws InvalidCastException on DBNull, so AnswerContent can
            // only be read back after it has been set.
            get { return (string)parameterAnswerContent.Value; }
            set { parameterAnswerContent.Value = value; }
        }
		public byte DelFlag
		{
            // DelFlag, AlloVote and IsBest are bytes bound to TinyInt, so each holds 0–255.
            get { return (byte)parameterDelFlag.Value; }
            set { parameterDelFlag.Value = value; }
        }
        public DateTime DelTime
        {
            get { return (DateTime)parameterDelTime.Value; }
            set { parameterDelTime.Value = value; }
        }
        public string RefURL
        {
            get { return (string)parameterRefURL.Value; }
            set { parameterRefURL.Value = value; }
        }
        public int VotesNum
        {
            // Unboxing to int throws while Value is still DBNull, the same as the other value-type
            // getters here.
            get { return (int)parameterVotesNum.Value; }
            set { parameterVotesNum.Value = value; }
        }
        public byte AlloVote
        {
            get { return (byte)parameterAlloVote.Value; }
            set { parameterAlloVote.Value = value; }
        }
        public byte IsBest
        {
            get { return (byte)parameterIsBest.Value; }
            set { parameterIsBest.Value = value; }
        }
        public void ConfigParameter()
        {	
            parameterRowID = new SqlParameter();
			parameterRowID.ParameterName = "@RowID";
			parameterRowID.SqlDbType = SqlDbType.Decimal;
			// Size has no effect on a fixed-length type such as Decimal.
			parameterRowID.Size = 14;
			// No initial Value is assigned, because an Output parameter sends nothing to the
			// server.
			parameterRowID.Direction = ParameterDirection.Output;
            m_cmd.Parameters.Add(parameterRowID);

            parameterUsername = new SqlParameter();
			parameterUsername.ParameterName = "@Username";
            parameterUsername.SqlDbType = SqlDbType.VarChar;
            // Usernames longer than 50 characters are cut to 50 by ADO.NET before sending.
            parameterUsername.Size = 50;
			parameterUsername.Direction = ParameterDirection.Input;
			parameterUsername.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterUsername);

            parameterObraLioID = new SqlParameter();
			parameterObraLioID.ParameterName = "@ObraLioID";
			parameterObraLioID.SqlDbType = SqlDbType.Int;
			parameterObraLioID.Size = 4;
			parameterObraLioID.Direction = ParameterDirection.Input;
			parameterObraLioID.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterObraLioID);

            parameterAnswerUser = new SqlParameter();
			parameterAnswerUser.ParameterName = "@AnswerUser";
			parameterAnswerUser.SqlDbType = SqlDbType.Int;
			parameterAnswerUser.Size = 4;
			parameterAnswerUser.Direction = ParameterDirection.Input;
			parameterAnswerUser.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterAnswerUser);

            parameterAnserDate = new SqlParameter();
			parameterAnserDate.ParameterName = "@AnserDate";
			parameterAnserDate.SqlDbType = SqlDbType.DateTime;
			parameterAnserDate.Size = 16;
			parameterAnserDate.Direction = ParameterDirection.Input;
			parameterAnserDate.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterAnserDate);

            parameterLastUpdateTime = new SqlParameter();
			parameterLastUpdateTime.ParameterName = "@LastUpdateTime";
			parameterLastUpdateTime.SqlDbType = SqlDbType.DateTime;
			parameterLastUpdateTime.Size = 16;
			parameterLastUpdateTime.Direction = ParameterDirection.Input;
			parameterLastUpdateTime.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterLastUpdateTime);

			parameterAnswerTitle = new SqlParameter();
			parameterAnswerTitle.ParameterName = "@AnswerTitle";
            parameterAnswerTitle.SqlDbType = SqlDbType.VarChar;
            parameterAnswerTitle.Size = 100;
			parameterAnswerTitle.Direction = ParameterDirection.Input;
			parameterAnswerTitle.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterAnswerTitle);

			parameterAnswerContent = new SqlParameter();
			parameterAnswerContent.ParameterName = "@AnswerContent";
            parameterAnswerContent.SqlDbType = SqlDbType.VarChar;
            // Answer text beyond 2000 characters is cut at 2000, so longer content is stored
            // incomplete.
            parameterAnswerContent.Size = 2000;
			parameterAnswerContent.Direction = ParameterDirection.Input;
			parameterAnswerContent.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterAnswerContent);

			parameterDelFlag = new SqlParameter();
			parameterDelFlag.ParameterName = "@DelFlag";
			parameterDelFlag.SqlDbType = SqlDbType.TinyInt;
			parameterDelFlag.Size = 1;
			parameterDelFlag.Direction = ParameterDirection.Input;
			parameterDelFlag.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterDelFlag);

            parameterDelTime = new SqlParameter();
            parameterDelTime.ParameterName = "@DelTime";
            parameterDelTime.SqlDbType = SqlDbType.DateTime;
            parameterDelTime.Size = 16;
            parameterDelTime.Direction = ParameterDirection.Input;
            parameterDelTime.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterDelTime);

            parameterRefURL = new SqlParameter();
            parameterRefURL.ParameterName = "@RefURL";
            parameterRefURL.SqlDbType = SqlDbType.VarChar;
            // A URL longer than 200 characters is cut to 200 before sending.
            parameterRefURL.Size = 200;
            parameterRefURL.Direction = ParameterDirection.Input;
            parameterRefURL.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterRefURL);

            parameterVotesNum = new SqlParameter();
            parameterVotesNum.ParameterName = "@VotesNum";
            parameterVotesNum.SqlDbType = SqlDbType.Int;
            parameterVotesNum.Size = 4;
            parameterVotesNum.Direction = ParameterDirection.Input;
            parameterVotesNum.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterVotesNum);

            parameterAlloVote = new SqlParameter();
            parameterAlloVote.ParameterName = "@AlloVote";
            parameterAlloVote.SqlDbType = SqlDbType.TinyInt;
            parameterAlloVote.Size = 1;
            parameterAlloVote.Direction = ParameterDirection.Input;
            parameterAlloVote.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterAlloVote);

            parameterIsBest = new SqlParameter();
            parameterIsBest.ParameterName = "@IsBest";
            parameterIsBest.SqlDbType = SqlDbType.TinyInt;
            parameterIsBest.Size = 1;
            parameterIsBest.Direction = ParameterDirection.Input;
            parameterIsBest.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterIsBest);	
		}
	}
}
