/*
 * Reads user favourites. GetEntity loads one favourite by key into a UserFav entity, and the
 * GetList overloads return all favourites, or those of one user id, as tables. Each method builds
 * and runs its own executor.
 */
using System.Data;
using ObraLio.DataLogic;
using ObraLio.DataEntity;
using ObraLio.BusEntity;

namespace ObraLio.BusFacade{
	/// <summary>
	///业务工厂类：UserFavInfo
	///</summary>
	public class UserFavFac
	{
		#region "Construction"
		public UserFavFac()
		{
		}
		#endregion
		#region " Method for Retrieving an entity. "
		/// <summary>
		///业务方法：通过主键值获取Entity
		///</summary>
		/// <param name="fav_ID">int必要参数</param>
		/// <returns>UserFav实体对象，字段详细参见表设计</returns>
		public static ObraLio.BusEntity.UserFav GetEntity(int fav_ID)
		{
			ObraLio.DataLogic.m2_UserFavByPK myExec = new ObraLio.DataLogic.m2_UserFavByPK();
			myExec.Fav_ID =fav_ID ;
			ObraLio.BusEntity.UserFav myEntity = new ObraLio.BusEntity.UserFav();
			// No row check is made, so an unknown key returns an entity with an empty table rather
			// than null.
			myEntity.MetaDataTable = myExec.ExecDataTable();	//this is loading entity data.
			return myEntity;
		}
		/// <summary>
		///业务方法：获取UserFav的List。
		///</summary>
		/// <returns>DataTable</returns>
		public static System.Data.DataTable GetList()
		{
			ObraLio.DataLogic.m2_UserFavByAll myExec = new ObraLio.DataLogic.m2_UserFavByAll();
			return myExec.ExecDataTable();
		}
		/// <summary>
		///业务方法：获取UserFav的List。
		///</summary>
		/// <returns>DataTable</returns>
		public static System.Data.DataTable GetList(int userid)
		{
			// Only the user filter is set, so every favourite of that user comes back in one
			// unpaged table.
			ObraLio.DataLogic.m2_UserFavByUser_ID myExec = new ObraLio.DataLogic.m2_UserFavByUser_ID();
			myExec.User_ID=userid ;
			return myExec.ExecDataTable();
		}
		#endregion
	}
}
