/*
 * Sets up the "up_User_MstByName" command with one VarChar(100) input, @Name, read and written
 * through the Name property. Left unset it goes out as SQL NULL, and longer names are cut to 100
 * characters.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
    /// <summary>
    /// 取用户主记录
    /// </summary>
    public class up_User_MstByName : BaseExecute
    {
        #region 方法
        public up_User_MstByName()
        {
            InitCommand("up_User_MstByName");
            ConfigParameter();
        }
        #endregion

        #region 参数
        private SqlParameter parameterName;
        public string Name
        {
            // Calling ToString on the starting DBNull.Value does not throw, so unlike the casting
            // getters, Name can be read before it is set.
            get { return parameterName.Value.ToString(); }
            set { parameterName.Value = value; }
        }
        #endregion

        #region ConfigInParameter
        public void ConfigParameter()
        {
            parameterName = new SqlParameter();
            parameterName.ParameterName = "@Name";
            parameterName.SqlDbType = System.Data.SqlDbType.VarChar;
            parameterName.Size = 100;
            parameterName.Direction = System.Data.ParameterDirection.Input;
            parameterName.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterName);
        }
        #endregion
    }
}
