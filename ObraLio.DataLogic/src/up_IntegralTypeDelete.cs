/*
 * Prepares a call to the up_IntegralTypeDelete stored procedure, passing the row to remove as the
 * integer @RowID. The constructor names the procedure and then attaches the parameter through
 * ConfigParameter. RowID reads and writes that parameter's value.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic {
    public class up_IntegralTypeDelete:BaseExecute {
        public up_IntegralTypeDelete() : base() {
            InitCommand("up_IntegralTypeDelete");
            ConfigParameter();
        }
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
            // Until RowID is assigned, the procedure receives SQL NULL for @RowID, and reading the
            // RowID getter throws InvalidCastException.
            this.parameterRowID.Value = DBNull.Value;
            this.m_cmd.Parameters.Add(this.parameterRowID);
        }
        private SqlParameter parameterRowID;
    }
}
