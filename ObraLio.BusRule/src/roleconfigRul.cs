/*
 * Saves a permission configuration through the up_roleconfigUpdate command via RulExec; null and
 * any failure both give false.
 */
using System;
using ObraLio.BusEntity;
using ObraLio.DataLogic;
using ObraLio.BusFacade;

namespace ObraLio.BusRule
{
    /// <summary>
    /// 权限配置的业务规则：插入、更新、删除，成功返回 true，实体为空或出错返回 false。
    /// </summary>
    public class roleconfigRul
    {
        public static bool UpdateroleconfigEntity(roleconfig obj)
        {
            if (obj == null) return false;
            return RulExec.Run(new up_roleconfigUpdate(), obj);
        }
    }
}
