/*
 * Saves a system configuration through the up_SystemConfigUpdate command; null is refused before
 * any database work, and failures come back as false from RulExec.
 */
using System;
using ObraLio.BusEntity;
using ObraLio.DataLogic;
using ObraLio.BusFacade;

namespace ObraLio.BusRule
{
    /// <summary>
    /// 系统配置的业务规则：插入、更新、删除，成功返回 true，实体为空或出错返回 false。
    /// </summary>
    public class SysconfigRul
    {
        public static bool UpdateSysconfigEntity(ObraLio.BusEntity.SystemConfig obj)
        {
            if (obj == null) return false;
            return RulExec.Run(new up_SystemConfigUpdate(), obj);
        }
    }
}
