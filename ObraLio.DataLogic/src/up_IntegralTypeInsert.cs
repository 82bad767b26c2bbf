/*
 * Prepares a call to the up_IntegralTypeInsert stored procedure with four inputs: @RowID,
 * @IntTypeName, @IntNum and @BaseRemark. The constructor names the procedure and then calls
 * ConfigParameter, which creates each SqlParameter, sets it to DBNull and adds it to m_cmd. Each
 * public property is a typed view over one of these parameters, so a caller sets the properties
 * and then runs the command through BaseExecute. A parameter left unset reaches the procedure as
 * SQL NULL.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic {
    public class up_IntegralTypeInsert:BaseExecute {
        public up_IntegralTypeInsert() : base() {
            InitCommand("up_IntegralTypeInsert");
            ConfigParameter();
        }
        /// <summary>
        /// RowID is sent as an ordinary input, in the same way as the other three values.
        /// </summary>
        public int RowID {
            get { return (int)parameterRowID.Value; }
            set { parameterRowID.Value = value; }
        }
        /// <summary>
        /// The getter casts the parameter value back to string, so it throws InvalidCastException
        /// while the value is still DBNull.
        /// </summary>
        public string IntTypeName {
            get { return (string)parameterIntTypeName.Value; }
            set { parameterIntTypeName.Value = value; }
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
        /// This runs after InitCommand in the constructor and adds to m_cmd's parameter collection,
        /// so m_cmd must already exist by then. Calling it a second time would add a second set of
        /// parameters with the same names.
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
            // Input strings longer than this size are cut to 100 characters before they are sent,
            // so no error is raised for an overlong name.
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
            // Remarks are capped at 2000 characters in the same way, for example a 2500-character
            // remark loses its last 500 characters.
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
