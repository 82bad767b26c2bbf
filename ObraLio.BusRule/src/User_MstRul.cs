/*
 * Inserts, updates and deletes members through up_User_Mst commands via RulExec. Only null is
 * refused before the database is touched, and any exception from the parameters or the procedure
 * comes back as false.
 */
using System;
using ObraLio.BusEntity;
using ObraLio.DataLogic;
using ObraLio.BusFacade;

namespace ObraLio.BusRule
{
    /// <summary>
    /// 会员的业务规则：插入、更新、删除，成功返回 true，实体为空或出错返回 false。
    /// </summary>
    public class User_MstRul
    {
        public static bool InsertUser_MstEntity(User_Mst obj)
        {
            if (obj == null) return false;
            return RulExec.Run(new up_User_MstInsert(), obj);
        }

        public static bool UpdateUser_MstEntity(User_Mst obj)
        {
            if (obj == null) return false;
            return RulExec.Run(new up_User_MstUpdate(), obj);
        }

        public static bool DeleteUser_MstEntity(User_Mst obj)
        {
            if (obj == null) return false;
            return RulExec.Run(new up_User_MstDelete(), obj);
        }
    }
}
