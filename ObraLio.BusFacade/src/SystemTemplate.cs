/*
 * Reads system templates keyed by name. GetEntity loads one template's table into the
 * SystemTemplate entity of the BusEntity namespace, and GetList returns every template as a table.
 * This facade class shares its name with that entity type, so the entity is always written fully
 * qualified to tell the two apart.
 */
using System.Data;
using ObraLio.DataLogic;
using ObraLio.DataEntity;
using ObraLio.BusEntity;

namespace ObraLio.BusFacade{
	/// <summary>
    ///业务工厂类：SystemTemplateInfo
	///</summary>
	public class SystemTemplate
	{
		#region "Construction"
		public SystemTemplate()
		{
		}
		#endregion
		#region " Method for Retrieving an entity. "
		/// <summary>
		///业务方法：通过主键值获取Entity
		///</summary>
		/// <param name="templateName">string必要参数</param>
		/// <returns>ObraLio.BusEntity.SystemTemplate实体对象，字段详细参见表设计</returns>
        public static ObraLio.BusEntity.SystemTemplate GetEntity(string templateName)
		{
            ObraLio.DataLogic.SystemTemplateByPK myExec = new ObraLio.DataLogic.SystemTemplateByPK();
			myExec.TemplateName =templateName ;
            ObraLio.BusEntity.SystemTemplate myEntity = new ObraLio.BusEntity.SystemTemplate();
			// A name with no match still returns an entity, holding an empty table.
			myEntity.MetaDataTable = myExec.ExecDataTable();	//this is loading entity data.
			return myEntity;
		}
		/// <summary>
        ///业务方法：获取IAsk.BusEntity.SystemTemplate的List。
		///</summary>
		/// <returns>DataTable</returns>
		public static System.Data.DataTable GetList()
		{
            ObraLio.DataLogic.SystemTemplateByAll myExec = new ObraLio.DataLogic.SystemTemplateByAll();
			return myExec.ExecDataTable();
		}
		#endregion
	}
}
