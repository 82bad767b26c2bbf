/*
 * Inserts, updates and deletes member types through up_User_Type commands via RulExec. Only null
 * is refused before the database is touched, and any exception from the parameters or the
 * procedure comes back as false.
 */
using System;
using ObraLio.BusEntity;
using ObraLio.DataLogic;
using ObraLio.BusFacade;

namespace ObraLio.BusRule
{
    /// <summary>
    /// 会员类型的业务规则：插入、更新、删除，成功返回 true，实体为空或出错返回 false。
    /// </summary>
    public class User_TypeRul
    {
        public static bool InsertUser_TypeEntity(User_Type obj)
        {
            if (obj == null) return false;
            return RulExec.Run(new up_User_TypeInsert(), obj);
        }

        public static bool UpdateUser_TypeEntity(User_Type obj)
        {
            if (obj == null) return false;
            return RulExec.Run(new up_User_TypeUpdate(), obj);
        }

        public static bool DeleteUser_TypeEntity(User_Type obj)
        {
            if (obj == null) return false;
            return RulExec.Run(new up_User_TypeDelete(), obj);
        }
    }
}
