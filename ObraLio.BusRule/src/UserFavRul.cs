/*
 * Inserts and deletes favourites through m2_ commands via RulExec. Insert refuses only null, while
 * delete also refuses an entity whose IsEmpty is true, so no command runs for it.
 */
using System;
using ObraLio.BusEntity;
using ObraLio.DataLogic;
using ObraLio.BusFacade;

namespace ObraLio.BusRule
{
    /// <summary>
    /// 收藏的业务规则：插入、更新、删除，成功返回 true，实体为空或出错返回 false。
    /// </summary>
    public class UserFavRul
    {
        public static bool InsertEntity(UserFav obj)
        {
            if (obj == null) return false;
            return RulExec.Run(new m2_UserFavInsert(), obj);
        }

        public static bool DeleteEntity(UserFav obj)
        {
            if (obj == null || obj.IsEmpty) return false;
            return RulExec.Run(new m2_UserFavDelete(), obj);
        }
    }
}
