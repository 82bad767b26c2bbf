/*
 * Sets up the "up_tbArea_ProvinceByPK" command; ConfigParameter adds no parameters, so the command
 * goes out with none.
 */
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
    /// <summary>
    /// 取省份记录
    /// </summary>
    public class up_tbArea_ProvinceByPK : BaseExecute
    {
        #region 方法
        public up_tbArea_ProvinceByPK()
        {
            InitCommand("up_tbArea_ProvinceByPK");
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
