/*
 * Reads ObraLioIntegral rows. GetObraLioIntegral runs a by-key executor and wraps its table in an
 * entity, and GetObraLioIntegralList returns the table of all rows. Each static call builds its
 * own executor, so nothing is shared between calls.
 */
using System.Data;
using ObraLio.DataLogic;
using ObraLio.DataEntity;
using ObraLio.BusEntity;

namespace ObraLio.BusFacade{
	/// <summary>
	///业务工厂类：ObraLioIntegralInfo
	///</summary>
	public class ObraLioIntegralFac
	{
		#region "Construction"
		public ObraLioIntegralFac()
		{
		}
		#endregion
		#region " Method for Retrieving an entity. "
		/// <summary>
		///业务方法：通过主键值获取Entity
		///</summary>
		/// <param name="rowID">int必要参数</param>
		/// <returns>ObraLioIntegral实体对象，字段详细参见表设计</returns>
		public static ObraLio.BusEntity.ObraLioIntegral GetObraLioIntegral(int rowID)
		{
			ObraLio.DataLogic.up_ObraLioIntegralByPK myExec = new ObraLio.DataLogic.up_ObraLioIntegralByPK();
			myExec.RowID =rowID ;
			ObraLio.BusEntity.ObraLioIntegral myEntity = new ObraLio.BusEntity.ObraLioIntegral();
			// An unknown key is not detected here; the entity simply holds an empty table.
			myEntity.MetaDataTable = myExec.ExecDataTable();	//this is loading entity data.
			return myEntity;
		}
		/// <summary>
		///业务方法：获取IAskIntegral的List。
		///</summary>
		/// <returns>DataTable</returns>
		public static System.Data.DataTable GetObraLioIntegralList()
		{
			ObraLio.DataLogic.up_ObraLioIntegralByAll myExec = new ObraLio.DataLogic.up_ObraLioIntegralByAll();
			return myExec.ExecDataTable();
		}
		#endregion

	}
}
