/*
 * Sets up the "up_User_MstByPK" command with a single Int input, @RowID, exposed as the RowID
 * property. Until RowID is assigned, the parameter holds DBNull.Value and is sent as SQL NULL.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
    /// <summary>
    /// 取用户主记录
    /// </summary>
    public class up_User_MstByPK : BaseExecute
    {
        #region 方法
        public up_User_MstByPK()
        {
            InitCommand("up_User_MstByPK");
            ConfigParameter();
        }
        #endregion

        #region 参数
        private SqlParameter parameterRowID;
        public int RowID
        {
            // Unboxes Value to int, so reading RowID before it is set throws InvalidCastException.
            get { return (int)parameterRowID.Value; }
            set { parameterRowID.Value = value; }
        }
        #endregion

        #region ConfigInParameter
        public void ConfigParameter()
        {
            parameterRowID = new SqlParameter();
            parameterRowID.ParameterName = "@RowID";
            parameterRowID.SqlDbType = System.Data.SqlDbType.Int;
            parameterRowID.Size = 4;
            parameterRowID.Direction = System.Data.ParameterDirection.Input;
            parameterRowID.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterRowID);
        }
        #endregion
    }
}
