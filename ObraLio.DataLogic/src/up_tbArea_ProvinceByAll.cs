/*
 * Sets up the command named "up_tbArea_ProvinceByAll" with no parameters; ConfigParameter is empty
 * and the constructor needs nothing else.
 */
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
    /// <summary>
    /// 取省份所有记录
    /// </summary>
    public class up_tbArea_ProvinceByAll : BaseExecute
    {
        #region 方法
        public up_tbArea_ProvinceByAll()
        {
            InitCommand("up_tbArea_ProvinceByAll");
            ConfigParameter();
        }
        #endregion

        #region 参数
        #endregion

        #region ConfigInParameter
        public void ConfigParameter()
        {

        }
        #endregion
    }
}
