/*
 * Reads user title entries: one entry by key as a UserTitleList entity, all entries, or the
 * entries of one type id. Each static method builds its own executor and returns its table or an
 * entity wrapping it.
 */
using System.Data;
using ObraLio.DataLogic;
using ObraLio.DataEntity;
using ObraLio.BusEntity;

namespace ObraLio.BusFacade{
	/// <summary>
	///业务工厂类：UserTitleListInfo
	///</summary>
	public class UserTitleListFac
	{
		#region "Construction"
		public UserTitleListFac()
		{
		}
		#endregion
		#region " Method for Retrieving an entity. "
		/// <summary>
		///业务方法：通过主键值获取Entity
		///</summary>
		/// <param name="rowID">int必要参数</param>
		/// <returns>UserTitleList实体对象，字段详细参见表设计</returns>
		public static ObraLio.BusEntity.UserTitleList GetUserTitleList(int rowID)
		{
			ObraLio.DataLogic.up_UserTitleListByPK myExec = new ObraLio.DataLogic.up_UserTitleListByPK();
			myExec.RowID =rowID ;
			ObraLio.BusEntity.UserTitleList myEntity = new ObraLio.BusEntity.UserTitleList();
			// The table is not checked for rows, so a missing key yields an entity with an empty
			// table.
			myEntity.MetaDataTable = myExec.ExecDataTable();	//this is loading entity data.
			return myEntity;
		}
		/// <summary>
		///业务方法：获取UserTitleList的List。
		///</summary>
		/// <returns>DataTable</returns>
		public static System.Data.DataTable GetUserTitleListList()
		{
			ObraLio.DataLogic.up_UserTitleListByAll myExec = new ObraLio.DataLogic.up_UserTitleListByAll();
			return myExec.ExecDataTable();
		}
		/// <summary>
		///业务方法：获取UserTitleList的List。
		///</summary>
		/// <returns>DataTable</returns>
		public static System.Data.DataTable GetUserTitleListbyType(int typeID)
		{
			ObraLio.DataLogic.up_UserTitleListByType myExec = new ObraLio.DataLogic.up_UserTitleListByType();
			// Only the type filter is set, and the matching rows come back in a single unpaged
			// table.
			myExec.TypeID=typeID ;
			return myExec.ExecDataTable();
		}
		#endregion

	}
}
