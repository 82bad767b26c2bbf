/*
 * Reads user types. GetUser_Type loads one type, keyed by a string id, into a User_Type entity,
 * and GetUser_TypeList returns the table of all types. Each call builds its own executor.
 */
using System.Data;
using ObraLio.DataLogic;
using ObraLio.DataEntity;
using ObraLio.BusEntity;

namespace ObraLio.BusFacade{
	/// <summary>
	///业务工厂类：User_TypeInfo
	///</summary>
	public class User_TypeFac
	{
		#region "Construction"
		public User_TypeFac()
		{
		}
		#endregion
		#region " Method for Retrieving an entity. "
		/// <summary>
		///业务方法：通过主键值获取Entity
		///</summary>
		/// <param name="type_ID">string必要参数</param>
		/// <returns>User_Type实体对象，字段详细参见表设计</returns>
		public static ObraLio.BusEntity.User_Type GetUser_Type(string type_ID)
		{
			ObraLio.DataLogic.up_User_TypeByPK myExec = new ObraLio.DataLogic.up_User_TypeByPK();
			myExec.Type_ID =type_ID ;
			ObraLio.BusEntity.User_Type myEntity = new ObraLio.BusEntity.User_Type();
			// An unknown id is not detected; the entity holds an empty table rather than being
			// null.
			myEntity.MetaDataTable = myExec.ExecDataTable();	//this is loading entity data.
			return myEntity;
		}
		/// <summary>
		///业务方法：获取User_Type的List。
		///</summary>
		/// <returns>DataTable</returns>
		public static System.Data.DataTable GetUser_TypeList()
		{
			ObraLio.DataLogic.up_User_TypeByAll myExec = new ObraLio.DataLogic.up_User_TypeByAll();
			return myExec.ExecDataTable();
		}
		#endregion

	}
}
