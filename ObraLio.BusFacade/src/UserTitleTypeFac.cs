/*
 * Reads user title types and maps a type id plus a score to a title text. GetUserType asks a
 * scalar query for the title. The other two methods return one type as an entity or all types as a
 * table.
 */
using System.Data;
using ObraLio.DataLogic;
using ObraLio.DataEntity;
using ObraLio.BusEntity;

namespace ObraLio.BusFacade{
	/// <summary>
	///业务工厂类：UserTitleTypeInfo
	///</summary>
	public class UserTitleTypeFac
	{
		#region "Construction"
		public UserTitleTypeFac()
		{
		}
		#endregion
		#region " Method for Retrieving an entity. "
		/// <summary>
		///业务方法：通过主键值获取Entity
		///</summary>
		/// <param name="userTitleID">int必要参数</param>
		/// <returns>UserTitleType实体对象，字段详细参见表设计</returns>
		public static ObraLio.BusEntity.UserTitleType GetUserTitleType(int userTitleID)
		{
			ObraLio.DataLogic.up_UserTitleTypeByPK myExec = new ObraLio.DataLogic.up_UserTitleTypeByPK();
			myExec.UserTitleID =userTitleID ;
			ObraLio.BusEntity.UserTitleType myEntity = new ObraLio.BusEntity.UserTitleType();
			myEntity.MetaDataTable = myExec.ExecDataTable();	//this is loading entity data.
			return myEntity;
		}
		/// <summary>
		///业务方法：获取UserTitleType的List。
		///</summary>
		/// <returns>DataTable</returns>
		public static System.Data.DataTable GetUserTitleTypeList()
		{
			ObraLio.DataLogic.up_UserTitleTypeByAll myExec = new ObraLio.DataLogic.up_UserTitleTypeByAll();
			return myExec.ExecDataTable();
		}
		#endregion
		/// <summary>
		/// The scalar query runs once for the null test and again for the returned text, so a
		/// successful call executes it twice. When it yields null, a fixed fallback string is
		/// returned instead.
		/// </summary>
		public static string GetUserType(int typeID, int score)
		{
			ObraLio.DataLogic.up_getUserType myExec = new ObraLio.DataLogic.up_getUserType();
			myExec.TypeID=typeID ;
			myExec.Score=score;
			if(myExec.ExecScalar()!=null)
				return myExec.ExecScalar().ToString();
			else
				return "超过区间";
		}
	}
}
