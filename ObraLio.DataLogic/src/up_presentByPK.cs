/*
 * Prepares a call to the up_presentByPK stored procedure with one @RowID input of type SQL
 * Decimal. The constructor names the procedure and then attaches the parameter through
 * ConfigParameter. RowID is a decimal here, while the IntegralType classes use an int RowID.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic {
    public class up_presentByPK:BaseExecute {
        public up_presentByPK() : base() {
            InitCommand("up_presentByPK");
            ConfigParameter();
        }
        /// <summary>
        /// Reading this before it is set throws InvalidCastException, because the value starts as
        /// DBNull.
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
