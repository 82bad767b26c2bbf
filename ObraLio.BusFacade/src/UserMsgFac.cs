/*
 * Reads user messages: one message by key as an entity, all messages, the messages addressed to
 * one user, the count of that user's new messages, and a paged list for one recipient. Table
 * queries go through ExecDataTable, while the new-message count uses ExecScalar and is parsed to
 * an int.
 */
using System.Data;
using ObraLio.DataLogic;
using ObraLio.DataEntity;
using ObraLio.BusEntity;

namespace ObraLio.BusFacade{
	/// <summary>
	///业务工厂类：UserMsgInfo
	///</summary>
	public class UserMsgFac
	{
		#region "Construction"
		public UserMsgFac()
		{
		}
		#endregion
		#region " Method for Retrieving an entity. "
		/// <summary>
		///业务方法：通过主键值获取Entity
		///</summary>
		/// <param name="msgID">int必要参数</param>
		/// <returns>UserMsg实体对象，字段详细参见表设计</returns>
		public static ObraLio.BusEntity.UserMsg GetEntity(int msgID)
		{
			ObraLio.DataLogic.m2_UserMsgByPK myExec = new ObraLio.DataLogic.m2_UserMsgByPK();
			myExec.MsgID =msgID ;
			ObraLio.BusEntity.UserMsg myEntity = new ObraLio.BusEntity.UserMsg();
			// An unknown key returns an entity with an empty table, not null.
			myEntity.MetaDataTable = myExec.ExecDataTable();	//this is loading entity data.
			return myEntity;
		}
		/// <summary>
		///业务方法：获取UserMsg的List。
		///</summary>
		/// <returns>DataTable</returns>
		public static System.Data.DataTable GetList()
		{
			ObraLio.DataLogic.m2_UserMsgByAll myExec = new ObraLio.DataLogic.m2_UserMsgByAll();
			return myExec.ExecDataTable();
		}
		/// <summary>
		///业务方法：获取新消息数量。
		///</summary>
		/// <returns>int</returns>
		public static int getNewMsg(int userid)
		{
			ObraLio.DataLogic.m2_UserMsgByToUserNew myExec = new ObraLio.DataLogic.m2_UserMsgByToUserNew();
			myExec.Userid=userid ;
			// The scalar is converted with ToString and int.Parse, so a null result throws
			// NullReferenceException and a non-numeric one throws FormatException. For example, a
			// scalar of 3 returns 3.
			return int.Parse((myExec.ExecScalar()).ToString());
		}
		/// <summary>
		///业务方法：获取UserMsg的List。
		///</summary>
		/// <returns>DataTable</returns>
		public static System.Data.DataTable GetList(int userid)
		{
			ObraLio.DataLogic.m2_UserMsgByToUser myExec = new ObraLio.DataLogic.m2_UserMsgByToUser();
			myExec.Userid=userid ;
			return myExec.ExecDataTable();
		}
		#endregion
		#region "Method For Retriveing LIST from database."

		/// <summary>
		///业务方法：按分页大小返回UserMsg的List。
		///</summary>
		/// <param name="pageIndex">int必要参数</param>
		/// <param name="pageSize">int必要参数</param>
		/// <param name="recordCount">总记录数</param>
		/// <returns>DataTable</returns>
		public static System.Data.DataTable GetList(int msgTo,int pageIndex,int pageSize,out int recordCount)
		{
			ObraLio.DataLogic.m2_UserMsgAsPage myExec = new ObraLio.DataLogic.m2_UserMsgAsPage();
            myExec.MsgTo = msgTo;
			myExec.PageIndex = pageIndex;
			myExec.PageSize=pageSize;
			System.Data.DataTable dt = myExec.ExecDataTable();
			// Unlike the other paged methods in these facades, this total comes back as an int
			// rather than a long, taken from the executor after the query runs.
			recordCount = myExec.RecordCount;
			return dt;
		}
		#endregion

	}
}
