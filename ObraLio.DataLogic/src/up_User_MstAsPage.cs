/*
 * Prepares a paged user query by putting inputs onto the command the base class sets up. The
 * inputs are filters (user name, type id, login count, last-login and registration time ranges,
 * delete and audit flags), plus a page index, a page size and an output record count. Each
 * property reads and writes its own SqlParameter in m_cmd.Parameters, so callers set only the
 * filters they need and the rest go out as SQL NULL. RecordCount is the single Output parameter
 * and holds a value only after the command has run.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
    /// <summary>
    /// 取用户主记录
    /// </summary>
    public class up_User_MstAsPage : BaseExecute
    {
        #region 方法
        /// <summary>
        /// InitCommand comes before ConfigParameter because ConfigParameter adds to
        /// m_cmd.Parameters.
        /// </summary>
        public up_User_MstAsPage()
        {
            InitCommand("up_User_MstAsPage");
            ConfigParameter();
        }
        #endregion

        #region 参数
        private SqlParameter parameterUsername;
        public string Username
        {
            // Casting the starting DBNull.Value to string throws InvalidCastException, so Username
            // can be read only after it has been set.
            get { return (string)parameterUsername.Value; }
            set { parameterUsername.Value = value; }
        }
        private SqlParameter parameterType_ID;
        public int Type_ID
        {
            // Type_ID and the other int getters unbox Value, so they throw the same way until
            // their property has been set.
            get { return (int)parameterType_ID.Value; }
            set { parameterType_ID.Value = value; }
        }
        private SqlParameter parameterLoginTimes;
        public int LoginTimes
        {
            get { return (int)parameterLoginTimes.Value; }
            set { parameterLoginTimes.Value = value; }
        }
        private SqlParameter parameterLoginLastTimeBegin;
        /// <summary>
        /// SqlDbType.DateTime covers a narrower span than .NET DateTime, so default(DateTime)
        /// cannot be sent; leave a bound unset to pass SQL NULL instead.
        /// </summary>
        public DateTime LoginLastTimeBegin
        {
            get { return (DateTime)parameterLoginLastTimeBegin.Value; }
            set { parameterLoginLastTimeBegin.Value = value; }
        }
        private SqlParameter parameterLoginLastTimeEnd;
        /// <summary>
        /// Begin and End are separate parameters. Nothing here checks that Begin is earlier than
        /// End; the pair goes through as given.
        /// </summary>
        public DateTime LoginLastTimeEnd
        {
            get { return (DateTime)parameterLoginLastTimeEnd.Value; }
            set { parameterLoginLastTimeEnd.Value = value; }
        }
        private SqlParameter parameterRegTimeBegin;
        public DateTime RegTimeBegin
        {
            get { return (DateTime)parameterRegTimeBegin.Value; }
            set { parameterRegTimeBegin.Value = value; }
        }
        private SqlParameter parameterRegTimeEnd;
        public DateTime RegTimeEnd
        {
            get { return (DateTime)parameterRegTimeEnd.Value; }
            set { parameterRegTimeEnd.Value = value; }
        }
        private SqlParameter parameterDel_Flag;
        public int Del_Flag
        {
            get { return (int)parameterDel_Flag.Value; }
            set { parameterDel_Flag.Value = value; }
        }
        private SqlParameter parameterIsAudit_Flag;
        public int IsAudit_Flag
        {
            get { return (int)parameterIsAudit_Flag.Value; }
            set { parameterIsAudit_Flag.Value = value; }
        }
        private SqlParameter parameterPageIndex;
        /// <summary>
        /// PageIndex and PageSize are plain Int inputs; whether the first page is 0 or 1 is not
        /// decided by any code in this class.
        /// </summary>
        public int PageIndex
        {
            get { return (int)parameterPageIndex.Value; }
            set { parameterPageIndex.Value = value; }
        }
        private SqlParameter parameterPageSize;
        public int PageSize
        {
            get { return (int)parameterPageSize.Value; }
            set { parameterPageSize.Value = value; }
        }
        private SqlParameter parameterRecordCount;
        public long RecordCount
        {
            // Unboxes to long because the parameter is BigInt. Before execution Value is null and
            // this unbox throws NullReferenceException; if the procedure leaves it NULL, the
            // DBNull cast throws InvalidCastException.
            get { return (long)parameterRecordCount.Value; }
            set { parameterRecordCount.Value = value; }
        }
        #endregion

        #region ConfigInParameter
        /// <summary>
        /// Follows the same pattern as the other command classes: each input is created with a
        /// name, type, size and Input direction, starts as DBNull.Value and is added to m_cmd. The
        /// field is kept so its property can change Value later.
        /// </summary>
        public void ConfigParameter()
        {
            parameterUsername = new SqlParameter();
            parameterUsername.ParameterName = "@Username";
            parameterUsername.SqlDbType = System.Data.SqlDbType.VarChar;
            // VarChar(50): a Username longer than 50 characters is cut to 50 when sent.
            parameterUsername.Size = 50;
            parameterUsername.Direction = System.Data.ParameterDirection.Input;
            parameterUsername.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterUsername);
            parameterType_ID = new SqlParameter();
            parameterType_ID.ParameterName = "@Type_ID";
            parameterType_ID.SqlDbType = System.Data.SqlDbType.Int;
            parameterType_ID.Size = 4;
            parameterType_ID.Direction = System.Data.ParameterDirection.Input;
            parameterType_ID.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterType_ID);
            parameterLoginTimes = new SqlParameter();
            parameterLoginTimes.ParameterName = "@LoginTimes";
            parameterLoginTimes.SqlDbType = System.Data.SqlDbType.Int;
            parameterLoginTimes.Size = 4;
            parameterLoginTimes.Direction = System.Data.ParameterDirection.Input;
            parameterLoginTimes.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterLoginTimes);
            parameterLoginLastTimeBegin = new SqlParameter();
            parameterLoginLastTimeBegin.ParameterName = "@LoginLastTimeBegin";
            parameterLoginLastTimeBegin.SqlDbType = System.Data.SqlDbType.DateTime;
            // Size 16 has no effect on a DateTime parameter, since SqlClient ignores Size for
            // fixed-length types.
            parameterLoginLastTimeBegin.Size = 16;
            parameterLoginLastTimeBegin.Direction = System.Data.ParameterDirection.Input;
            parameterLoginLastTimeBegin.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterLoginLastTimeBegin);
            parameterLoginLastTimeEnd = new SqlParameter();
            parameterLoginLastTimeEnd.ParameterName = "@LoginLastTimeEnd";
            parameterLoginLastTimeEnd.SqlDbType = System.Data.SqlDbType.DateTime;
            parameterLoginLastTimeEnd.Size = 16;
            parameterLoginLastTimeEnd.Direction = System.Data.ParameterDirection.Input;
            parameterLoginLastTimeEnd.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterLoginLastTimeEnd);
            parameterRegTimeBegin = new SqlParameter();
            parameterRegTimeBegin.ParameterName = "@RegTimeBegin";
            parameterRegTimeBegin.SqlDbType = System.Data.SqlDbType.DateTime;
            parameterRegTimeBegin.Size = 16;
            parameterRegTimeBegin.Direction = System.Data.ParameterDirection.Input;
            parameterRegTimeBegin.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterRegTimeBegin);
            parameterRegTimeEnd = new SqlParameter();
            parameterRegTimeEnd.ParameterName = "@RegTimeEnd";
            parameterRegTimeEnd.SqlDbType = System.Data.SqlDbType.DateTime;
            parameterRegTimeEnd.Size = 16;
            parameterRegTimeEnd.Direction = System.Data.ParameterDirection.Input;
            parameterRegTimeEnd.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterRegTimeEnd);
            parameterDel_Flag = new SqlParameter();
            parameterDel_Flag.ParameterName = "@Del_Flag";
            parameterDel_Flag.SqlDbType = System.Data.SqlDbType.Int;
            parameterDel_Flag.Size = 4;
            parameterDel_Flag.Direction = System.Data.ParameterDirection.Input;
            parameterDel_Flag.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterDel_Flag);
            parameterIsAudit_Flag = new SqlParameter();
            parameterIsAudit_Flag.ParameterName = "@IsAudit_Flag";
            parameterIsAudit_Flag.SqlDbType = System.Data.SqlDbType.Int;
            parameterIsAudit_Flag.Size = 4;
            parameterIsAudit_Flag.Direction = System.Data.ParameterDirection.Input;
            parameterIsAudit_Flag.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterIsAudit_Flag);
            parameterPageIndex = new SqlParameter();
            parameterPageIndex.ParameterName = "@PageIndex";
            parameterPageIndex.SqlDbType = System.Data.SqlDbType.Int;
            parameterPageIndex.Size = 4;
            parameterPageIndex.Direction = System.Data.ParameterDirection.Input;
            parameterPageIndex.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterPageIndex);
            parameterPageSize = new SqlParameter();
            parameterPageSize.ParameterName = "@PageSize";
            parameterPageSize.SqlDbType = System.Data.SqlDbType.Int;
            parameterPageSize.Size = 4;
            parameterPageSize.Direction = System.Data.ParameterDirection.Input;
            parameterPageSize.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterPageSize);

            parameterRecordCount = new SqlParameter();
            parameterRecordCount.ParameterName = "@RecordCount";
            // BigInt is 64-bit, which is why RecordCount is a long rather than an int.
            parameterRecordCount.SqlDbType = System.Data.SqlDbType.BigInt;
            parameterRecordCount.Size = 8;
            // Output direction: the procedure fills this value when the command executes, and the
            // RecordCount getter reads it back afterwards.
            parameterRecordCount.Direction = System.Data.ParameterDirection.Output;
            // Unlike the inputs, this parameter gets no starting Value, so it stays null until
            // execution fills it.
            m_cmd.Parameters.Add(parameterRecordCount);
        }
        #endregion
    }
}
