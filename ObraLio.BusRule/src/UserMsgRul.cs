/*
 * Inserts, updates and deletes short messages through m2_ commands via RulExec, which turns any
 * failure into false. Insert refuses only null; update and delete also refuse an entity whose
 * IsEmpty is true, so no command runs for it.
 */
using System;
using ObraLio.BusEntity;
using ObraLio.DataLogic;
using ObraLio.BusFacade;

namespace ObraLio.BusRule
{
    /// <summary>
    /// 短消息的业务规则：插入、更新、删除，成功返回 true，实体为空或出错返回 false。
    /// </summary>
    public class UserMsgRul
    {
        public static bool InsertEntity(UserMsg obj)
        {
            if (obj == null) return false;
            return RulExec.Run(new m2_UserMsgInsert(), obj);
        }

        public static bool UpdateEntity(UserMsg obj)
        {
            if (obj == null || obj.IsEmpty) return false;
            return RulExec.Run(new m2_UserMsgUpdate(), obj);
        }

        public static bool DeleteEntity(UserMsg obj)
        {
            if (obj == null || obj.IsEmpty) return false;
            return RulExec.Run(new m2_UserMsgDelete(), obj);
        }
    }
}
