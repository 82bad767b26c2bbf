/*
 * Reads and checks user accounts: lookups by key or by user name into a User_Mst entity, full and
 * paged lists, per-type counts, a name-in-use check, a login check and a top-N list. Lookups wrap
 * the executor's table in an entity. Searches copy a search-key object onto a paged executor and
 * pass the total back through an out parameter, and the two checks turn a scalar count into a
 * bool.
 */
using System;
using System.Data;
using ObraLio.DataLogic;
using ObraLio.DataEntity;
using ObraLio.BusEntity;

namespace ObraLio.BusFacade{
	/// <summary>
	///业务工厂类：User_MstInfo
	///</summary>
	public class User_MstFac
	{
		#region "Construction"
		public User_MstFac()
		{
		}
		#endregion
		#region " Method for Retrieving an entity. "
		/// <summary>
		///业务方法：通过主键值获取Entity
		///</summary>
		/// <param name="rowID">int必要参数</param>
		/// <returns>User_Mst实体对象，字段详细参见表设计</returns>
		public static ObraLio.BusEntity.User_Mst GetUser_Mst(int rowID)
		{
			ObraLio.DataLogic.up_User_MstByPK myExec = new ObraLio.DataLogic.up_User_MstByPK();
			myExec.RowID =rowID ;
			ObraLio.BusEntity.User_Mst myEntity = new ObraLio.BusEntity.User_Mst();
			// No row check is made, so an unknown key returns an entity with an empty table.
			myEntity.MetaDataTable = myExec.ExecDataTable();	//this is loading entity data.
			return myEntity;
		}
		/// <summary>
        ///业务方法：通过用户名获取Entity
		///</summary>
		/// <param name="userName">string必要参数</param>
        /// <returns>User_Mst实体对象，字段详细参见表设计</returns>
        public static ObraLio.BusEntity.User_Mst GetUser_Mst(string userName)
        {
            ObraLio.DataLogic.up_User_MstByName myExec = new ObraLio.DataLogic.up_User_MstByName();
            myExec.Name = userName;
            ObraLio.BusEntity.User_Mst myEntity = new ObraLio.BusEntity.User_Mst();
            // Works the same way as the key lookup: an unknown name gives an entity with an empty
            // table, so callers should test its rows before use.
            myEntity.MetaDataTable = myExec.ExecDataTable();	//this is loading entity data.
            return myEntity;
        }
		/// <summary>
		///业务方法：获取User_Mst的List。
		///</summary>
		/// <returns>DataTable</returns>
		public static System.Data.DataTable GetUser_MstList()
		{
			ObraLio.DataLogic.up_User_MstByAll myExec = new ObraLio.DataLogic.up_User_MstByAll();
			return myExec.ExecDataTable();
		}
		/// <summary>
		///业务方法：按类型统计用户数量。
		///</summary>
		/// <returns>DataTable</returns>
		public static System.Data.DataTable CountUserbyType()
		{
			ObraLio.DataLogic.up_CountUserbyType myExec = new ObraLio.DataLogic.up_CountUserbyType();
			return myExec.ExecDataTable();
		}
		#endregion
		#region "Method For Retriveing LIST from database."

		/// <summary>
		///业务方法：按分页大小返回User_Mst的List。
		///</summary>
		/// <returns>DataTable</returns>
		public static System.Data.DataTable GetUser_MstList(ObraLio.BusEntity.UsUserSearchKey obj,out long recordCount)
		{
			System.Data.DataTable dt = new System.Data.DataTable();
			ObraLio.DataLogic.up_User_MstAsPage myExec = new ObraLio.DataLogic.up_User_MstAsPage();
			// Each filter and the page settings are copied from obj without checks, so obj must
			// not be null.
			myExec.IsAudit_Flag= obj.IsAuditFlag ;
			myExec.LoginLastTimeBegin= obj.LoginLastTimeBegin ;
			myExec.LoginLastTimeEnd= obj.LoginLastTimeEnd ;
			myExec.LoginTimes= obj.LoginTimes ;
			myExec.PageIndex = obj.PageIndex;
			myExec.PageSize=obj.PageSize;
			myExec.Type_ID= obj.TypeID ;
			myExec.Username= obj.UserName ;
			myExec.Del_Flag = obj.DelFlag;
			myExec.RegTimeBegin = obj.RegTimeBegin;
			myExec.RegTimeEnd = obj.RegTimeEnd;
			dt = myExec.ExecDataTable();
			recordCount = myExec.RecordCount;
			return dt;
		}

		public static bool CheckUserUsed(string username)
		{
			ObraLio.DataLogic.up_checkUserUsed myExec = new ObraLio.DataLogic.up_checkUserUsed();
			myExec.UserName = username;
			// The scalar is parsed as an int, and any value above zero means the name is taken.
			// For example, 1 gives true and 0 gives false, while a null scalar throws.
			if(int.Parse((myExec.ExecScalar()).ToString())>0)
				return true;
			else
				return false;
		}
		
		#endregion
		#region "UserLogin Action"
		public static bool checkLogin(string username,string password)
		{
			ObraLio.DataLogic.up_checkUserLogin myExec = new ObraLio.DataLogic.up_checkUserLogin();
			myExec.UserName = username;
			myExec.Pasword = password;
			// Works like CheckUserUsed: the credentials go to the executor as given, and a parsed
			// count above zero means success. A scalar of 0 returns false.
			if(int.Parse((myExec.ExecScalar()).ToString())>0)
				return true;
			else
				return false;
		}
		#endregion
		#region "获取用户"
		public static DataTable gettopUser(int topNum)
		{
			ObraLio.DataLogic.gettopUser myExec = new ObraLio.DataLogic.gettopUser();
			myExec.TopNum = topNum;
			return myExec.ExecDataTable();
		}
		#endregion
	}
}
