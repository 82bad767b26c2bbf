/*
 * Prepares a call to the up_presentorderDelete stored procedure, identifying the row by a decimal
 * @RowID. The constructor names the procedure and then runs ConfigParameter, which attaches the
 * parameter to m_cmd. RowID reads and writes it.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic {
    public class up_presentorderDelete:BaseExecute {
        public up_presentorderDelete() : base() {
            InitCommand("up_presentorderDelete");
            ConfigParameter();
        }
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
            // Until RowID is set, the procedure receives SQL NULL for @RowID, and the getter
            // throws InvalidCastException.
            this.parameterRowID.Value = DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterRowID);
        }
        private SqlParameter parameterRowID;
    }
}
