/*
 * Sets up the command named "up_User_MstByAll" with no parameters at all, so there is nothing for
 * a caller to set before it runs.
 */
using System.Data.SqlClient;

namespace ObraLio.DataLogic
{
    /// <summary>
    /// 取用户主记录
    /// </summary>
    public class up_User_MstByAll : BaseExecute
    {
        #region 方法
        public up_User_MstByAll()
        {
            InitCommand("up_User_MstByAll");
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
