/*
 * Reads and writes page templates through stored-procedure commands; each write goes through
 * RulExec, so failures return false instead of throwing.
 */
using System;
using System.Data;
using ObraLio.DataLogic;

namespace ObraLio.BusRule
{
    /// <summary>
    /// 页面模板的业务规则
    /// </summary>
    public class SystemTemplate
    {
        /// <summary>
        /// 正在使用的模板目录名
        /// </summary>
        public static string getInUsefloar()
        {
            DataTable dt = new SystemTemplateByUse().ExecDataTable();
            // Row 0 is read without a check, so when no template is in use this throws instead of
            // returning.
            return dt.Rows[0]["TemplateName"].ToString();
        }

        /// <summary>
        /// 取消其它模板的使用，改用此模板
        /// </summary>
        public static bool SetInUse(ObraLio.BusEntity.SystemTemplate obj)
        {
            if (obj == null || obj.IsEmpty) return false;
            // The cancel command and the update run as separate executions, so when the update
            // fails, false comes back after the cancel has already run.
            new SystemTemplateByCancelInUse().ExecNoQuery();
            obj.InUse = true;
            return UpdateEntity(obj);
        }

        /// <summary>
        /// Only null is refused here; update and delete also refuse an entity whose IsEmpty is
        /// true.
        /// </summary>
        public static bool InsertEntity(ObraLio.BusEntity.SystemTemplate obj)
        {
            if (obj == null) return false;
            return RulExec.Run(new SystemTemplateInsert(), obj);
        }

        public static bool UpdateEntity(ObraLio.BusEntity.SystemTemplate obj)
        {
            if (obj == null || obj.IsEmpty) return false;
            return RulExec.Run(new SystemTemplateUpdate(), obj);
        }

        public static bool DeleteEntity(ObraLio.BusEntity.SystemTemplate obj)
        {
            if (obj == null || obj.IsEmpty) return false;
            return RulExec.Run(new SystemTemplateDelete(), obj);
        }
    }
}
