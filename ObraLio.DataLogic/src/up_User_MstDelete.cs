/*
 * Sets up the "up_User_MstDelete" command with one Int input, @RowID, through the RowID property;
 * unless RowID is assigned first, the command passes SQL NULL.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
    /// <summary>
    /// 删除用户主记录
    /// </summary>
    public class up_User_MstDelete : BaseExecute
    {
        #region 方法
        public up_User_MstDelete()
        {
            InitCommand("up_User_MstDelete");
            ConfigParameter();
        }
        #endregion

        #region 参数
        private SqlParameter parameterRowID;
        public int RowID
        {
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
