/*
 * Sets up the command up_ObraLioContentDelete with one integer input, @RowID, built the same way
 * as in up_ObraLioContentByPK; only the name passed to InitCommand differs.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
    public class up_ObraLioContentDelete : BaseExecute
    {
        private SqlParameter parameterRowID;

        public up_ObraLioContentDelete()
        {
            InitCommand("up_ObraLioContentDelete");
            ConfigParameter();
        }

        public int RowID
        {
            set
            {
                parameterRowID.Value = value;
            }
            get
            {
                return (int)parameterRowID.Value;
            }
        }
        public void ConfigParameter()
        {
            
            parameterRowID = new SqlParameter();
            parameterRowID.ParameterName = "@RowID";
            parameterRowID.SqlDbType = System.Data.SqlDbType.Int;
            parameterRowID.Size = 4;
            parameterRowID.Direction = System.Data.ParameterDirection.Input;
            // An unassigned RowID goes out as SQL NULL instead of failing on the client side, so
            // RowID has to be set before the command runs.
            parameterRowID.Value = DBNull.Value;
            m_cmd.Parameters.Add(parameterRowID);
        }
    }
}
