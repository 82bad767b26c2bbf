/*
 * Runs a data command for the rule classes: it fills the command's parameters from the entity,
 * executes it, and turns any exception from either step into false without logging it.
 */
using System;
using ObraLio.DataLogic;

namespace ObraLio.BusRule
{
    /// <summary>
    /// 各业务规则共用：把实体填入命令参数并执行，出错时返回 false。
    /// </summary>
    internal class RulExec
    {
        internal static bool Run(BaseExecute t, ObraLio.DataEntity.BaseEntity obj)
        {
            try
            {
                t.ReceiveParameter(obj);
                t.ExecNoQuery();
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
    }
}
