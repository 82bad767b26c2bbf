/*
 * Sets up the command up_ObraLioContentByPK with a single integer input, @RowID, exposed as the
 * RowID property. The constructor names the command through InitCommand, and ConfigParameter then
 * attaches the parameter to m_cmd.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
    public class up_ObraLioContentByPK : BaseExecute
    {
        private SqlParameter parameterRowID;

        public up_ObraLioContentByPK()
        {
            InitCommand("up_ObraLioContentByPK");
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
                // Reading RowID before assigning it throws InvalidCastException, because Value
                // still holds DBNull.Value.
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
            parameterRowID.Value = DBNull.Value;
            m_cmd.Parameters.Add(parameterRowID);
        }
    }
}
