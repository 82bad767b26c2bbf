/*
 * Reads integral types. GetIntegralType runs a by-key executor and loads its table into an
 * IntegralType entity, and GetIntegralTypeList returns the table of all rows. Each static call
 * builds a fresh executor, so no state is shared between calls.
 */
using System.Data;
using ObraLio.DataLogic;
using ObraLio.DataEntity;
using ObraLio.BusEntity;

namespace ObraLio.BusFacade{
	/// <summary>
	///业务工厂类：IntegralTypeInfo
	///</summary>
	public class IntegralTypeFac
	{
		#region "Construction"
		public IntegralTypeFac()
		{
		}
		#endregion
		#region " Method for Retrieving an entity. "
		/// <summary>
		///业务方法：通过主键值获取Entity
		///</summary>
		/// <param name="rowID">int必要参数</param>
		/// <returns>IntegralType实体对象，字段详细参见表设计</returns>
		public static ObraLio.BusEntity.IntegralType GetIntegralType(int rowID)
		{
			ObraLio.DataLogic.up_IntegralTypeByPK myExec = new ObraLio.DataLogic.up_IntegralTypeByPK();
			myExec.RowID =rowID ;
			ObraLio.BusEntity.IntegralType myEntity = new ObraLio.BusEntity.IntegralType();
			// The row count is not checked, so an unknown key returns an entity with an empty
			// table.
			myEntity.MetaDataTable = myExec.ExecDataTable();	//this is loading entity data.
			return myEntity;
		}
		/// <summary>
		///业务方法：获取IntegralType的List。
		///</summary>
		/// <returns>DataTable</returns>
		public static System.Data.DataTable GetIntegralTypeList()
		{
			ObraLio.DataLogic.up_IntegralTypeByAll myExec = new ObraLio.DataLogic.up_IntegralTypeByAll();
			return myExec.ExecDataTable();
		}
		#endregion

	}
}
