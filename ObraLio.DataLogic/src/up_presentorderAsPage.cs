/*
 * Prepares a paged query through the up_presentorderAsPage stored procedure. The date range
 * @UseDateBegin to @UseDateEnd and the @State_flag filter are sent along with @PageIndex and
 * @PageSize. The total row count returns in the output @RecordCount. The constructor names the
 * procedure and then runs ConfigParameter to create the parameters in m_cmd. Inputs start as
 * DBNull, so an unset bound or flag arrives as SQL NULL.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic {
    public class up_presentorderAsPage:BaseExecute {
        public up_presentorderAsPage() : base() {
            InitCommand("up_presentorderAsPage");
            ConfigParameter();
        }
        /// <summary>
        /// SqlDbType.DateTime only holds dates from the year 1753 on. Leaving this at a default
        /// DateTime such as DateTime.MinValue makes the command fail when it runs.
        /// </summary>
        public DateTime UseDateBegin {
            get { return (DateTime)parameterUseDateBegin.Value; }
            set { parameterUseDateBegin.Value = value; }
        }
        /// <summary>
        /// Nothing here checks that the end date is after UseDateBegin; the procedure receives both
        /// bounds as given.
        /// </summary>
        public DateTime UseDateEnd {
            get { return (DateTime)parameterUseDateEnd.Value; }
            set { parameterUseDateEnd.Value = value; }
        }
        /// <summary>
        /// Byte maps exactly onto TinyInt's range of 0 to 255.
        /// </summary>
        public byte State_flag {
            get { return (byte)parameterState_flag.Value; }
            set { parameterState_flag.Value = value; }
        }
        /// <summary>
        /// Passed through unchanged; whether it counts from 0 or 1 is set by the stored procedure.
        /// </summary>
        public int PageIndex {
            get { return (int)parameterPageIndex.Value; }
            set { parameterPageIndex.Value = value; }
        }
        public int PageSize {
            get { return (int)parameterPageSize.Value; }
            set { parameterPageSize.Value = value; }
        }
        /// <summary>
        /// Holds the total only after the procedure has run. Through a data reader, the value is
        /// filled once the reader is closed.
        /// </summary>
        public long RecordCount {
            get { return (long)parameterRecordCount.Value; }
            // Because the direction is Output, a value assigned here is not sent to the procedure
            // and is overwritten on execution.
            set { parameterRecordCount.Value = value; }
        }
        /// <summary>
        /// Must follow InitCommand, since it adds to m_cmd.Parameters; the constructor calls them
        /// in that order.
        /// </summary>
        public void ConfigParameter() {
            this.parameterUseDateBegin = new SqlParameter();
            this.parameterUseDateBegin.ParameterName = "@UseDateBegin";
            this.parameterUseDateBegin.SqlDbType = SqlDbType.DateTime;
            this.parameterUseDateBegin.Size = 16;
            this.parameterUseDateBegin.Direction = ParameterDirection.Input;
            this.parameterUseDateBegin.Value = DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterUseDateBegin);
            this.parameterUseDateEnd = new SqlParameter();
            this.parameterUseDateEnd.ParameterName = "@UseDateEnd";
            this.parameterUseDateEnd.SqlDbType = SqlDbType.DateTime;
            this.parameterUseDateEnd.Size = 16;
            this.parameterUseDateEnd.Direction = ParameterDirection.Input;
            this.parameterUseDateEnd.Value = DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterUseDateEnd);
            this.parameterState_flag = new SqlParameter();
            this.parameterState_flag.ParameterName = "@State_flag";
            this.parameterState_flag.SqlDbType = SqlDbType.TinyInt;
            this.parameterState_flag.Size = 1;
            this.parameterState_flag.Direction = ParameterDirection.Input;
            this.parameterState_flag.Value = DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterState_flag);
            this.parameterPageIndex = new SqlParameter();
            this.parameterPageIndex.ParameterName = "@PageIndex";
            this.parameterPageIndex.SqlDbType = SqlDbType.Int;
            this.parameterPageIndex.Size = 4;
            this.parameterPageIndex.Direction = ParameterDirection.Input;
            this.parameterPageIndex.Value = DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterPageIndex);
            this.parameterPageSize = new SqlParameter();
            this.parameterPageSize.ParameterName = "@PageSize";
            this.parameterPageSize.SqlDbType = SqlDbType.Int;
            this.parameterPageSize.Size = 4;
            this.parameterPageSize.Direction = ParameterDirection.Input;
            this.parameterPageSize.Value = DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterPageSize);
            // This parameter gets no initial Value, so reading RecordCount before execution throws
            // when null is unboxed to long.
            this.parameterRecordCount = new SqlParameter();
            this.parameterRecordCount.ParameterName = "@RecordCount";
            // BigInt matches the 64-bit long that RecordCount unboxes to.
            this.parameterRecordCount.SqlDbType = SqlDbType.BigInt;
            this.parameterRecordCount.Size = 8;
            this.parameterRecordCount.Direction = ParameterDirection.Output;
            this.m_cmd.Parameters.Add(this.parameterRecordCount);
        }
        private SqlParameter parameterUseDateBegin;
        private SqlParameter parameterUseDateEnd;
        private SqlParameter parameterState_flag;
        private SqlParameter parameterPageIndex;
        private SqlParameter parameterPageSize;
        private SqlParameter parameterRecordCount;
    }
}
