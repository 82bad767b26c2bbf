/*
 * Inserts, updates and deletes title types through up_ commands via RulExec. Each method refuses
 * only null, so an empty entity still reaches the stored procedure; an exception while filling the
 * parameters or executing comes back as false.
 */
using System;
using ObraLio.BusEntity;
using ObraLio.DataLogic;
using ObraLio.BusFacade;

namespace ObraLio.BusRule
{
    /// <summary>
    /// 头衔类别的业务规则：插入、更新、删除，成功返回 true，实体为空或出错返回 false。
    /// </summary>
    public class UserTitleTypeRul
    {
        public static bool InsertUserTitleTypeEntity(UserTitleType obj)
        {
            if (obj == null) return false;
            return RulExec.Run(new up_UserTitleTypeInsert(), obj);
        }

        public static bool UpdateUserTitleTypeEntity(UserTitleType obj)
        {
            if (obj == null) return false;
            return RulExec.Run(new up_UserTitleTypeUpdate(), obj);
        }

        public static bool DeleteUserTitleTypeEntity(UserTitleType obj)
        {
            if (obj == null) return false;
            return RulExec.Run(new up_UserTitleTypeDelete(), obj);
        }
    }
}
