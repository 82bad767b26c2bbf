/*
 * Reads role configuration entries in three forms: as an entity by role key, as a table of all
 * entries, or as a Hashtable mapping each RoleKey to its RoleValue. GetroleconfigListArray builds
 * that map from the rows of GetroleconfigList.
 */
using ObraLio.BusEntity;
using ObraLio.DataEntity;
using ObraLio.DataLogic;
using System.Collections;
using System.Data;

namespace ObraLio.BusFacade
{
    /// <summary>
    ///业务工厂类：roleconfigInfo
    ///</summary>
    public class roleconfigFac
    {
        #region "Construction"

        public roleconfigFac()
        {
        }
        #endregion

        #region " Method for Retrieving an entity. "

        /// <summary>
        ///业务方法：通过主键值获取Entity
        ///</summary>
        /// <returns>实体对象，字段详细参见表设计</returns>
        public static ObraLio.BusEntity.roleconfig Getroleconfig(string roleKey)
        {
            ObraLio.DataLogic.up_roleconfigByPK myExec = new ObraLio.DataLogic.up_roleconfigByPK();
            myExec.RoleKey = roleKey;
            ObraLio.BusEntity.roleconfig myEntity = new ObraLio.BusEntity.roleconfig();
            myEntity.MetaDataTable = myExec.ExecDataTable();	//this is loading entity data.
            return myEntity;
        }

        public static System.Data.DataTable GetroleconfigList()
        {
            ObraLio.DataLogic.up_roleconfigByAll myExec = new ObraLio.DataLogic.up_roleconfigByAll();
            return myExec.ExecDataTable();
        }
        public static Hashtable GetroleconfigListArray()
        {
            Hashtable hashTable = new Hashtable();
            // Each call reruns the all-rows query and builds a new map. Hashtable.Add throws
            // ArgumentException if two rows share a RoleKey, and database nulls are stored as
            // DBNull.Value.
            foreach (DataRow dr in GetroleconfigList().Rows)
                hashTable.Add(dr["RoleKey"], dr["RoleValue"]);
            return hashTable;
        }
        #endregion
    }
}
