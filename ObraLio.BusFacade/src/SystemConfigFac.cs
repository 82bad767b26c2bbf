/*
 * Reads system-wide settings and lookup lists: the configuration as an entity or raw table, the
 * module list, provinces, and the cities of one province. Each static method builds its own
 * executor and returns what it produces. GetCityList passes the province key on as a string.
 */
using ObraLio.BusEntity;
using ObraLio.DataEntity;
using ObraLio.DataLogic;
using System.Data;

namespace ObraLio.BusFacade
{
    /// <summary>
    ///业务工厂类：SystemConfigInfo
    ///</summary>
    public class SystemConfigFac
    {
        #region "Construction"

        public SystemConfigFac()
        {
        }
        #endregion

        #region " Method for Retrieving an entity. "

        /// <summary>
        ///业务方法：获取系统配置Entity
        ///</summary>
        /// <returns>实体对象，字段详细参见表设计</returns>
        public static ObraLio.BusEntity.SystemConfig GetSystemConfig()
        {
            ObraLio.DataLogic.up_SystemConfigByAll myExec = new ObraLio.DataLogic.up_SystemConfigByAll();
            ObraLio.BusEntity.SystemConfig myEntity = new ObraLio.BusEntity.SystemConfig();
            // The whole all-rows configuration table becomes the entity's data, and no key is
            // needed because the query takes none.
            myEntity.MetaDataTable = myExec.ExecDataTable();	//this is loading entity data.
            return myEntity;
        }
        /// <summary>
        /// Runs the same configuration query as the parameterless overload but returns the plain
        /// DataTable instead of an entity.
        /// </summary>
        public static System.Data.DataTable GetSystemConfig(bool t )
        {
            ObraLio.DataLogic.up_SystemConfigByAll myExec = new ObraLio.DataLogic.up_SystemConfigByAll();
            return myExec.ExecDataTable();
        }
        public static System.Data.DataTable GetSystemModel()
        {
            ObraLio.DataLogic.up_getSys_Module myExec = new ObraLio.DataLogic.up_getSys_Module();
            return myExec.ExecDataTable();
        }
        public static System.Data.DataTable getProvinceList()
        {
            ObraLio.DataLogic.up_tbArea_ProvinceByAll myExec = new ObraLio.DataLogic.up_tbArea_ProvinceByAll();
            return myExec.ExecDataTable();
        }
        public static System.Data.DataTable getCityList(string Province)
        {
            ObraLio.DataLogic.up_tbArea_CityByProvince myExec = new ObraLio.DataLogic.up_tbArea_CityByProvince();
            myExec.Province_ID = Province;
            return myExec.ExecDataTable();
        }
        #endregion
    }
}
