/*
 * Prepares a call to the up_IntegralTypeUpdate stored procedure, which identifies the row by
 * @RowID and carries the new @IntTypeName, @IntNum and @BaseRemark. The constructor names the
 * procedure and then runs ConfigParameter to create the four parameters, each starting as DBNull,
 * and add them to m_cmd. The properties read and write those parameter values, so any field the
 * caller does not assign is sent as SQL NULL.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic {
    public class up_IntegralTypeUpdate:BaseExecute {
        public up_IntegralTypeUpdate() : base() {
            InitCommand("up_IntegralTypeUpdate");
            ConfigParameter();
        }
        /// <summary>
        /// This value selects the row, while the other three properties carry the new values.
        /// </summary>
        public int RowID {
            get { return (int)parameterRowID.Value; }
            set { parameterRowID.Value = value; }
        }
        public string IntTypeName {
            get { return (string)parameterIntTypeName.Value; }
            set { parameterIntTypeName.Value = value; }
        }
        /// <summary>
        /// The int type matches SqlDbType.Int exactly, so any int value can be sent without
        /// overflow.
        /// </summary>
        public int IntNum {
            get { return (int)parameterIntNum.Value; }
            set { parameterIntNum.Value = value; }
        }
        /// <summary>
        /// Reading this before assigning it throws InvalidCastException, since DBNull cannot be
        /// cast to string.
        /// </summary>
        public string BaseRemark {
            get { return (string)parameterBaseRemark.Value; }
            set { parameterBaseRemark.Value = value; }
        }
        /// <summary>
        /// Must run after InitCommand, because it adds to m_cmd.Parameters. The constructor keeps
        /// that order.
        /// </summary>
        public void ConfigParameter() {
            this.parameterRowID = new SqlParameter();
            this.parameterRowID.ParameterName = "@RowID";
            this.parameterRowID.SqlDbType = SqlDbType.Int;
            this.parameterRowID.Size = 4;
            this.parameterRowID.Direction = ParameterDirection.Input;
            this.parameterRowID.Value = DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterRowID);
            this.parameterIntTypeName = new SqlParameter();
            this.parameterIntTypeName.ParameterName = "@IntTypeName";
            this.parameterIntTypeName.SqlDbType = SqlDbType.VarChar;
            // A name longer than 100 characters is truncated to 100 when sent, not rejected.
            this.parameterIntTypeName.Size = 100;
            this.parameterIntTypeName.Direction = ParameterDirection.Input;
            this.parameterIntTypeName.Value = DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterIntTypeName);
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
            // Remarks over 2000 characters are truncated to 2000 when sent.
            this.parameterBaseRemark.Size = 2000;
            this.parameterBaseRemark.Direction = ParameterDirection.Input;
            this.parameterBaseRemark.Value = DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterBaseRemark);
        }
        private SqlParameter parameterRowID;
        private SqlParameter parameterIntTypeName;
        private SqlParameter parameterIntNum;
        private SqlParameter parameterBaseRemark;
    }
}
