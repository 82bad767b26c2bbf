/*
 * Builds a paged, filtered answer query for the up_ObraLioAnswerAsPage procedure. InitCommand
 * names the procedure, then ConfigParameter adds ten input parameters and one output parameter to
 * m_cmd. Every input starts as DBNull, so a caller sets only the filters it needs and the rest
 * arrive as SQL NULL. The typed properties read and write each parameter's Value directly.
 * RecordCount returns whatever the procedure writes to @RecordCount once the command has run.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
	/// <summary>
    /// Database Object up_ObraLioAnswerAsPage.<br />
	/// Created Date: 2007-5-18 11:39:03.<br />
	/// </summary>
	public class up_ObraLioAnswerAsPage : BaseExecute
	{
		/// <summary>
		/// Each field is created once in ConfigParameter and kept, so the properties reach the same
		/// SqlParameter object that sits in m_cmd.Parameters.
		/// </summary>
		private SqlParameter parameterRowID;
		private SqlParameter parameterObraLioID;
		private SqlParameter parameterAnswerUser;
        private SqlParameter parameterAnswerTitle;
		private SqlParameter parameterDelFlag;
		private SqlParameter parameterPageIndex;
		private SqlParameter parameterPageSize;
		private SqlParameter parameterRecordCount;
        private SqlParameter parameterObraLioClass;
        private SqlParameter parameterAskTimeBegin;
        private SqlParameter parameterAskTimeEnd;
		
		/// <summary>
		/// constructor.<br />
		/// </summary>
        public up_ObraLioAnswerAsPage()
		{
            InitCommand("up_ObraLioAnswerAsPage");
			ConfigParameter();			
		}
        public DateTime AskTimeBegin
        {
            // A value earlier than SQL datetime's lowest date, such as DateTime.MinValue, is
            // accepted by this setter. It only fails when the command is sent to the server.
            get { return (DateTime)parameterAskTimeBegin.Value; }
            set { parameterAskTimeBegin.Value = value; }
        }
        public DateTime AskTimeEnd
        {
            get { return (DateTime)parameterAskTimeEnd.Value; }
            set { parameterAskTimeEnd.Value = value; }
        }
		public string ObraLioClass
		{
            // Unlike the other getters, this one calls ToString(), so an unset value (DBNull)
            // comes back as an empty string instead of throwing.
            get { return parameterObraLioClass.Value.ToString(); }
			set{ parameterObraLioClass.Value = value; }
        }

		public int RowID
		{
			// The cast unboxes Value, so it throws InvalidCastException while Value is still
			// DBNull. The same holds for every other int, byte and DateTime getter here.
			get{ return (int)parameterRowID.Value; }
			set{ parameterRowID.Value = value; }
        }
        public int ObraLioID
        {
            get { return (int)parameterObraLioID.Value; }
            set { parameterObraLioID.Value = value; }
        }
        public string AnswerUser
        {
            // A direct string cast also fails on DBNull, so read this only after assigning it.
            get { return (string)parameterAnswerUser.Value; }
            set { parameterAnswerUser.Value = value; }
        }
		public string AnswerTitle
		{
            get { return (string)parameterAnswerTitle.Value; }
            set { parameterAnswerTitle.Value = value; }
        }

		public byte DelFlag
		{
            // TinyInt maps to byte, so the setter's type already limits the flag to 0–255.
            get { return (byte)parameterDelFlag.Value; }
            set { parameterDelFlag.Value = value; }
        }
        public int PageIndex
        {
            get { return (int)parameterPageIndex.Value; }
            set { parameterPageIndex.Value = value; }
        }
        public int PageSize
        {
            get { return (int)parameterPageSize.Value; }
            set { parameterPageSize.Value = value; }
        }
        public long RecordCount
        {
            // Before execution, this output parameter's Value is null, and unboxing null to long
            // throws NullReferenceException. ADO.NET fills Value after the command runs; with a
            // data reader, only after the reader is closed. Setting it sends nothing, because the
            // parameter is Output only.
            get { return (long)parameterRecordCount.Value; }
            set { parameterRecordCount.Value = value; }
        }
        public void ConfigParameter()
        {	
            parameterRowID = new SqlParameter();
			parameterRowID.ParameterName = "@RowID";
			parameterRowID.SqlDbType = SqlDbType.Int;
			parameterRowID.Size = 4;
			parameterRowID.Direction = ParameterDirection.Input;
			parameterRowID.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterRowID);

            parameterObraLioID = new SqlParameter();
			parameterObraLioID.ParameterName = "@ObraLioID";
			parameterObraLioID.SqlDbType = SqlDbType.Int;
			parameterObraLioID.Size = 4;
			parameterObraLioID.Direction = ParameterDirection.Input;
			parameterObraLioID.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterObraLioID);

            parameterAnswerUser = new SqlParameter();
			parameterAnswerUser.ParameterName = "@AnswerUser";
            parameterAnswerUser.SqlDbType = SqlDbType.VarChar;
            // ADO.NET cuts strings longer than 50 characters down to Size before sending.
            parameterAnswerUser.Size = 50;
			parameterAnswerUser.Direction = ParameterDirection.Input;
			parameterAnswerUser.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterAnswerUser);

            parameterObraLioClass = new SqlParameter();
			parameterObraLioClass.ParameterName = "@ObraLioClass";
            parameterObraLioClass.SqlDbType = SqlDbType.VarChar;
            // @ObraLioClass allows up to 4000 characters, and a longer value is truncated.
            parameterObraLioClass.Size = 4000;
			parameterObraLioClass.Direction = ParameterDirection.Input;
			parameterObraLioClass.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterObraLioClass);

			parameterAnswerTitle = new SqlParameter();
			parameterAnswerTitle.ParameterName = "@AnswerTitle";
            parameterAnswerTitle.SqlDbType = SqlDbType.VarChar;
            // Titles beyond 100 characters are cut to 100 before they reach the procedure.
            parameterAnswerTitle.Size = 100;
			parameterAnswerTitle.Direction = ParameterDirection.Input;
			parameterAnswerTitle.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterAnswerTitle);

            parameterAskTimeBegin = new SqlParameter();
            parameterAskTimeBegin.ParameterName = "@AskTimeBegin";
            parameterAskTimeBegin.SqlDbType = SqlDbType.DateTime;
            // Size is ignored for fixed-length types such as DateTime, Int, TinyInt and BigInt.
            // The server type decides the width.
            parameterAskTimeBegin.Size = 16;
            parameterAskTimeBegin.Direction = ParameterDirection.Input;
            parameterAskTimeBegin.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterAskTimeBegin);

            parameterAskTimeEnd = new SqlParameter();
            parameterAskTimeEnd.ParameterName = "@AskTimeEnd";
            parameterAskTimeEnd.SqlDbType = SqlDbType.DateTime;
            parameterAskTimeEnd.Size = 16;
            parameterAskTimeEnd.Direction = ParameterDirection.Input;
            parameterAskTimeEnd.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterAskTimeEnd);

            parameterDelFlag = new SqlParameter();
			parameterDelFlag.ParameterName = "@DelFlag";
			parameterDelFlag.SqlDbType = SqlDbType.TinyInt;
			parameterDelFlag.Size = 1;
			parameterDelFlag.Direction = ParameterDirection.Input;
			parameterDelFlag.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterDelFlag);

			parameterPageIndex  = new SqlParameter();
			parameterPageIndex.ParameterName = "@PageIndex";
			parameterPageIndex.SqlDbType = SqlDbType.Int;
			parameterPageIndex.Size = 4;
			parameterPageIndex.Direction = ParameterDirection.Input;
			parameterPageIndex.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterPageIndex);

			parameterPageSize  = new SqlParameter();
			parameterPageSize.ParameterName = "@PageSize";
			parameterPageSize.SqlDbType = SqlDbType.Int;
			parameterPageSize.Size = 4;
			parameterPageSize.Direction = ParameterDirection.Input;
			parameterPageSize.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterPageSize);

			parameterRecordCount  = new SqlParameter();
			parameterRecordCount.ParameterName = "@RecordCount";
			parameterRecordCount.SqlDbType = SqlDbType.BigInt;
			parameterRecordCount.Size = 8;
			// No initial DBNull is assigned, because an Output parameter sends no value. The
			// procedure's assignment to @RecordCount is copied back into Value.
			parameterRecordCount.Direction = ParameterDirection.Output;
            m_cmd.Parameters.Add(parameterRecordCount);			
		}
	}
}
