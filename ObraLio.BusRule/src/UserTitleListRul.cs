/*
 * Inserts, updates and deletes title list entries through up_ commands via RulExec. Each method
 * refuses only null, so an entity without a key still reaches the stored procedure; any exception
 * there, or while filling the parameters, comes back as false.
 */
using System;
using ObraLio.BusEntity;
using ObraLio.DataLogic;
using ObraLio.BusFacade;

namespace ObraLio.BusRule
{
    /// <summary>
    /// 头衔的业务规则：插入、更新、删除，成功返回 true，实体为空或出错返回 false。
    /// </summary>
    public class UserTitleListRul
    {
        public static bool InsertUserTitleListEntity(UserTitleList obj)
        {
            if (obj == null) return false;
            return RulExec.Run(new up_UserTitleListInsert(), obj);
        }

        public static bool UpdateUserTitleListEntity(UserTitleList obj)
        {
            if (obj == null) return false;
            return RulExec.Run(new up_UserTitleListUpdate(), obj);
        }

        public static bool DeleteUserTitleListEntity(UserTitleList obj)
        {
            if (obj == null) return false;
            return RulExec.Run(new up_UserTitleListDelete(), obj);
        }
    }
}
