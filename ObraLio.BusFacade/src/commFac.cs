/*
 * Passes a caller-supplied SQL string to a data-logic executor and returns the table that running
 * it produces. The string reaches the executor exactly as given.
 */
using ObraLio.BusEntity;
using ObraLio.DataEntity;
using ObraLio.DataLogic;
using System.Data;

namespace ObraLio.BusFacade
{
    /// <summary>
    ///业务工厂类：commFac
    ///</summary>
    public class commFac
    {
        #region "Construction"

        public commFac()
        {
        }
        #endregion

        #region " Method for Retrieving an entity. "

        /// <summary>
        ///业务方法：执行通用SQL语句
        ///</summary>
        /// <returns>DataTable</returns>
        public static System.Data.DataTable GetCommonSQL(string sql)
        {
            ObraLio.DataLogic.up_commonexecSQL myExec = new ObraLio.DataLogic.up_commonexecSQL();
            myExec.Sql = sql;
            return myExec.ExecDataTable();
        }
        #endregion
    }
}
