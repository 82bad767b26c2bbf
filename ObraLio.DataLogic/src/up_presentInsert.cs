/*
 * Prepares a call to the up_presentInsert stored procedure with five inputs: @PresentTitle,
 * @IntNum, @BaseRemark, @PresentPic and @IsUp_flag. The constructor names the procedure and then
 * runs ConfigParameter, which creates each parameter as DBNull and adds it to m_cmd. Each property
 * reads or writes one parameter value. Fields the caller leaves unset arrive at the procedure as
 * SQL NULL. No RowID is sent, unlike up_IntegralTypeInsert, so the new row's identifier is not
 * supplied by this class.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic {
    public class up_presentInsert:BaseExecute {
        public up_presentInsert() : base() {
            InitCommand("up_presentInsert");
            ConfigParameter();
        }
        /// <summary>
        /// Titles longer than 100 characters are truncated to 100 when sent.
        /// </summary>
        public string PresentTitle {
            get { return (string)parameterPresentTitle.Value; }
            set { parameterPresentTitle.Value = value; }
        }
        /// <summary>
        /// Reading this before setting it throws InvalidCastException, since DBNull cannot be cast
        /// to int.
        /// </summary>
        public int IntNum {
            get { return (int)parameterIntNum.Value; }
            set { parameterIntNum.Value = value; }
        }
        public string BaseRemark {
            get { return (string)parameterBaseRemark.Value; }
            set { parameterBaseRemark.Value = value; }
        }
        /// <summary>
        /// Sent as text of up to 1000 characters; the class only passes the string through and does
        /// not check what it refers to.
        /// </summary>
        public string PresentPic {
            get { return (string)parameterPresentPic.Value; }
            set { parameterPresentPic.Value = value; }
        }
        /// <summary>
        /// Byte matches SqlDbType.TinyInt exactly, so every value from 0 to 255 can be sent.
        /// </summary>
        public byte IsUp_flag {
            get { return (byte)parameterIsUp_flag.Value; }
            set { parameterIsUp_flag.Value = value; }
        }
        /// <summary>
        /// Adds to m_cmd.Parameters, so InitCommand must have run first, which the constructor
        /// guarantees.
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
            // A remark over 2000 characters is truncated to its first 2000 characters.
            this.parameterBaseRemark.Size = 2000;
            this.parameterBaseRemark.Direction = ParameterDirection.Input;
            this.parameterBaseRemark.Value = DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterBaseRemark);
            this.parameterPresentPic = new SqlParameter();
            this.parameterPresentPic.ParameterName = "@PresentPic";
            this.parameterPresentPic.SqlDbType = SqlDbType.VarChar;
            // A value longer than 1000 characters is truncated to its first 1000 when sent.
            this.parameterPresentPic.Size = 1000;
            this.parameterPresentPic.Direction = ParameterDirection.Input;
            this.parameterPresentPic.Value = DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterPresentPic);
            this.parameterIsUp_flag = new SqlParameter();
            this.parameterIsUp_flag.ParameterName = "@IsUp_flag";
            this.parameterIsUp_flag.SqlDbType = SqlDbType.TinyInt;
            this.parameterIsUp_flag.Size = 1;
            this.parameterIsUp_flag.Direction = ParameterDirection.Input;
            this.parameterIsUp_flag.Value = DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterIsUp_flag);
        }
        private SqlParameter parameterPresentTitle;
        private SqlParameter parameterIntNum;
        private SqlParameter parameterBaseRemark;
        private SqlParameter parameterPresentPic;
        private SqlParameter parameterIsUp_flag;
    }
}
