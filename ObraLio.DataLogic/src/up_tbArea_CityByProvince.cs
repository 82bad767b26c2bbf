/*
 * Sets up the "up_tbArea_CityByProvince" command with one input, @Province_ID, read and written
 * through the Province_ID property. Until set, it holds DBNull.Value and goes out as SQL NULL.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
    /// <summary>
    /// 取省份取区域记录
    /// </summary>
    public class up_tbArea_CityByProvince : BaseExecute
    {
        #region 方法
        public up_tbArea_CityByProvince()
        {
            InitCommand("up_tbArea_CityByProvince");
            ConfigParameter();
        }
        #endregion

        #region 参数
        private SqlParameter parameterProvince_ID;
        public string Province_ID
        {
            get { return (string)parameterProvince_ID.Value; }
            // Province_ID is a string sent as VarChar with Size 6, so text past six characters is
            // cut off, and reading it before it is set throws InvalidCastException.
            set { parameterProvince_ID.Value = value; }
        }
        #endregion

        #region ConfigInParameter
        public void ConfigParameter()
        {
            parameterProvince_ID = new SqlParameter();
            parameterProvince_ID.ParameterName = "@Province_ID";
            parameterProvince_ID.SqlDbType = System.Data.SqlDbType.VarChar;
            parameterProvince_ID.Size = 6;
            parameterProvince_ID.Direction = System.Data.ParameterDirection.Input;
            parameterProvince_ID.Value = System.DBNull.Value;
            m_cmd.Parameters.Add(parameterProvince_ID);
        }
        #endregion
    }
}
