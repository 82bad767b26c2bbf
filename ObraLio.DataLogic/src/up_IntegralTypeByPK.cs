/*
 * Prepares a call to the up_IntegralTypeByPK stored procedure with a single integer @RowID input.
 * The constructor names the procedure and then runs ConfigParameter, which attaches the parameter
 * to m_cmd. The RowID property reads and writes that parameter's value directly.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic {
    public class up_IntegralTypeByPK:BaseExecute {
        public up_IntegralTypeByPK() : base() {
            InitCommand("up_IntegralTypeByPK");
            ConfigParameter();
        }
        /// <summary>
        /// Reading this before any assignment throws InvalidCastException, because the parameter's
        /// value starts as DBNull.
        /// </summary>
        public int RowID {
            get { return (int)parameterRowID.Value; }
            set { parameterRowID.Value = value; }
        }
        public void ConfigParameter() {
            this.parameterRowID = new SqlParameter();
            this.parameterRowID.ParameterName = "@RowID";
            this.parameterRowID.SqlDbType = SqlDbType.Int;
            this.parameterRowID.Size = 4;
            this.parameterRowID.Direction = ParameterDirection.Input;
            this.parameterRowID.Value = DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterRowID);
        }
        private SqlParameter parameterRowID;
    }
}
