/*
 * Prepares a call to the up_presentorderByPK stored procedure with a single decimal @RowID input.
 * The constructor names the procedure and then attaches the parameter to m_cmd through
 * ConfigParameter. RowID reads and writes the parameter's value.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic {
    public class up_presentorderByPK:BaseExecute {
        public up_presentorderByPK() : base() {
            InitCommand("up_presentorderByPK");
            ConfigParameter();
        }
        /// <summary>
        /// Reading this before it is assigned throws InvalidCastException, because the value starts
        /// as DBNull.
        /// </summary>
        public decimal RowID {
            get { return (decimal)parameterRowID.Value; }
            set { parameterRowID.Value = value; }
        }
        public void ConfigParameter() {
            this.parameterRowID = new SqlParameter();
            this.parameterRowID.ParameterName = "@RowID";
            this.parameterRowID.SqlDbType = SqlDbType.Decimal;
            this.parameterRowID.Size = 14;
            this.parameterRowID.Direction = ParameterDirection.Input;
            this.parameterRowID.Value = DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterRowID);
        }
        private SqlParameter parameterRowID;
    }
}
