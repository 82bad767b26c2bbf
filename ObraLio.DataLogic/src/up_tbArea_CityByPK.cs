/*
 * Sets up the "up_tbArea_CityByPK" command; its ConfigParameter is empty, so no parameter can be
 * set through this class.
 */
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
    /// <summary>
    /// 取区域记录
    /// </summary>
    public class up_tbArea_CityByPK : BaseExecute
    {
        #region 方法
        public up_tbArea_CityByPK()
        {
            InitCommand("up_tbArea_CityByPK");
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
