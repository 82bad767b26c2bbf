/*
 * Prepares a paged query through the up_presentAsPage stored procedure. The filter values
 * @PresentTitle, @IntNum, @BaseRemark, @IsUp_flag and @Isdelete are sent together with @PageIndex
 * and @PageSize. @RecordCount comes back as an output. The constructor names the procedure and
 * then runs ConfigParameter, which creates every parameter and adds it to m_cmd. Inputs start as
 * DBNull, so unset filters reach the procedure as SQL NULL. The paging itself and the count are
 * computed by the procedure. This class only carries PageIndex and PageSize in and RecordCount
 * back.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic {
    public class up_presentAsPage:BaseExecute {
        public up_presentAsPage() : base() {
            InitCommand("up_presentAsPage");
            ConfigParameter();
        }
        /// <summary>
        /// Values over 100 characters are truncated to 100 before they are sent.
        /// </summary>
        public string PresentTitle {
            get { return (string)parameterPresentTitle.Value; }
            set { parameterPresentTitle.Value = value; }
        }
        public int IntNum {
            get { return (int)parameterIntNum.Value; }
            set { parameterIntNum.Value = value; }
        }
        public string BaseRemark {
            get { return (string)parameterBaseRemark.Value; }
            set { parameterBaseRemark.Value = value; }
        }
        /// <summary>
        /// The byte type matches SqlDbType.TinyInt, whose range is 0 to 255, so any byte value
        /// fits.
        /// </summary>
        public byte IsUp_flag {
            get { return (byte)parameterIsUp_flag.Value; }
            set { parameterIsUp_flag.Value = value; }
        }
        /// <summary>
        /// As with IsUp_flag, reading this before assigning it throws InvalidCastException, because
        /// the value is still DBNull.
        /// </summary>
        public byte Isdelete {
            get { return (byte)parameterIsdelete.Value; }
            set { parameterIsdelete.Value = value; }
        }
        /// <summary>
        /// This is passed through unchanged. Whether pages count from 0 or from 1 is decided by the
        /// stored procedure, not here.
        /// </summary>
        public int PageIndex {
            get { return (int)parameterPageIndex.Value; }
            set { parameterPageIndex.Value = value; }
        }
        /// <summary>
        /// Together with PageIndex, this picks which slice of rows comes back; no range check is
        /// made on either value here.
        /// </summary>
        public int PageSize {
            get { return (int)parameterPageSize.Value; }
            set { parameterPageSize.Value = value; }
        }
        /// <summary>
        /// RecordCount holds a value only after the procedure has run. If the results are read
        /// through a data reader, ADO.NET fills it only once that reader is closed.
        /// </summary>
        public long RecordCount {
            get { return (long)parameterRecordCount.Value; }
            // Because the parameter's direction is Output, a value set here is not passed to the
            // procedure and is replaced when the command runs.
            set { parameterRecordCount.Value = value; }
        }
        /// <summary>
        /// Must run after InitCommand, since it adds to m_cmd.Parameters; the constructor calls it
        /// in that order.
        /// </summary>
        public void ConfigParameter() {
            this.parameterPresentTitle = new SqlParameter();
            this.parameterPresentTitle.ParameterName = "@PresentTitle";
            this.parameterPresentTitle.SqlDbType = SqlDbType.VarChar;
            this.parameterPresentTitle.Size = 100;
            this.parameterPresentTitle.Direction = ParameterDirection.Input;
            this.parameterPresentTitle.Value = DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterPresentTitle);
            this.parameterIntNum = new SqlParameter();
            this.parameterIntNum.ParameterName = "@IntNum";
            this.parameterIntNum.SqlDbType = SqlDbType.Int;
            this.parameterIntNum.Size = 4;
            this.parameterIntNum.Direction = ParameterDirection.Input;
            this.parameterIntNum.Value = DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterIntNum);
            this.parameterBaseRemark = new SqlParameter();
            this.parameterBaseRemark.ParameterName = "@BaseRemark";
            this.parameterBaseRemark.SqlDbType = SqlDbType.VarChar;
            // The remark filter is capped at 2000 characters; longer input is truncated.
            this.parameterBaseRemark.Size = 2000;
            this.parameterBaseRemark.Direction = ParameterDirection.Input;
            this.parameterBaseRemark.Value = DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterBaseRemark);
            this.parameterIsUp_flag = new SqlParameter();
            this.parameterIsUp_flag.ParameterName = "@IsUp_flag";
            this.parameterIsUp_flag.SqlDbType = SqlDbType.TinyInt;
            this.parameterIsUp_flag.Size = 1;
            this.parameterIsUp_flag.Direction = ParameterDirection.Input;
            this.parameterIsUp_flag.Value = DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterIsUp_flag);
            this.parameterIsdelete = new SqlParameter();
            this.parameterIsdelete.ParameterName = "@Isdelete";
            this.parameterIsdelete.SqlDbType = SqlDbType.TinyInt;
            this.parameterIsdelete.Size = 1;
            this.parameterIsdelete.Direction = ParameterDirection.Input;
            this.parameterIsdelete.Value = DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterIsdelete);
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
            // Unlike the inputs, this parameter gets no initial Value. Reading RecordCount before
            // execution therefore throws when the null is unboxed to long.
            this.parameterRecordCount = new SqlParameter();
            this.parameterRecordCount.ParameterName = "@RecordCount";
            // BigInt matches the 64-bit long that the RecordCount getter unboxes to.
            this.parameterRecordCount.SqlDbType = SqlDbType.BigInt;
            this.parameterRecordCount.Size = 8;
            // Output means the procedure writes this value back into the parameter after the call.
            this.parameterRecordCount.Direction = ParameterDirection.Output;
            this.m_cmd.Parameters.Add(this.parameterRecordCount);
        }
        private SqlParameter parameterPresentTitle;
        private SqlParameter parameterIntNum;
        private SqlParameter parameterBaseRemark;
        private SqlParameter parameterIsUp_flag;
        private SqlParameter parameterIsdelete;
        private SqlParameter parameterPageIndex;
        private SqlParameter parameterPageSize;
        private SqlParameter parameterRecordCount;
    }
}
