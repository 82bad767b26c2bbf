/*
 * Maps a flag string to a display mark: "0" gives a cross and "1" gives a check mark. Any other
 * value, including null or an empty string, gives an empty string.
 */
using System.Web;
using System.Web.Security;
using ObraLio.BusEntity;
using ObraLio.BusFacade;

namespace ObraLio.Common
{
    /// <summary>
    /// 字符读取方法
    /// </summary>
    public class CharReplace
    {

        public CharReplace()
        {
        }

        #region 加载标题是否
        /// <summary>
        /// 设置热点，推荐字符
        /// </summary>
        public static string chkTitle(string Tstate)
        {
            if(Tstate == "0")
            {
                return "×";
            }else if(Tstate == "1")
            {
                return "√";
            }
            else
            {
                return "";
            }
        }
        #endregion

    }

}
