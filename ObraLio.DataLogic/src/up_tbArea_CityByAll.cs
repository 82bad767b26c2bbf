/*
 * Sets up the command named "up_tbArea_CityByAll"; ConfigParameter adds nothing, so the command is
 * sent with an empty parameter list.
 */
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
    /// <summary>
    /// 取区域所有记录
    /// </summary>
    public class up_tbArea_CityByAll : BaseExecute
    {
        #region 方法
        public up_tbArea_CityByAll()
        {
            InitCommand("up_tbArea_CityByAll");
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
