/*
 * Reads present orders: one by decimal key as an entity, all orders, or a page filtered by a
 * use-date range and a state flag, together with its total count. getorderState turns a stored
 * state value into a display label.
 */
using System;
using System.Data;
using ObraLio.DataLogic;
using ObraLio.DataEntity;
using ObraLio.BusEntity;

namespace ObraLio.BusFacade{
	/// <summary>
	///业务工厂类：presentorderInfo
	///</summary>
	public class presentorderFac
	{
		#region "Construction"
		public presentorderFac()
		{
		}
		#endregion
		#region " Method for Retrieving an entity. "
		/// <summary>
		///业务方法：通过主键值获取Entity
		///</summary>
		/// <param name="rowID">decimal必要参数</param>
		/// <returns>presentorder实体对象，字段详细参见表设计</returns>
		public static ObraLio.BusEntity.presentorder Getpresentorder(decimal rowID)
		{
			ObraLio.DataLogic.up_presentorderByPK myExec = new ObraLio.DataLogic.up_presentorderByPK();
			myExec.RowID =rowID ;
			ObraLio.BusEntity.presentorder myEntity = new ObraLio.BusEntity.presentorder();
			// An unknown key returns an entity with an empty table rather than null.
			myEntity.MetaDataTable = myExec.ExecDataTable();	//this is loading entity data.
			return myEntity;
		}
		/// <summary>
		///业务方法：获取presentorder的List。
		///</summary>
		/// <returns>DataTable</returns>
		public static System.Data.DataTable GetpresentorderList()
		{
			ObraLio.DataLogic.up_presentorderByAll myExec = new ObraLio.DataLogic.up_presentorderByAll();
			return myExec.ExecDataTable();
		}
		#endregion
		#region "Method For Retriveing LIST from database."

		/// <summary>
		///业务方法：按分页大小返回presentorder的List。
		///</summary>
		/// <param name="useDateBegin">DateTime</param>
		/// <param name="useDateEnd">DateTime</param>
		/// <param name="state_flag">byte</param>
		/// <param name="pageIndex">int必要参数</param>
		/// <param name="pageSize">int必要参数</param>
		/// <param name="recordCount">总记录数</param>
		/// <returns>DataTable</returns>
		public static System.Data.DataTable GetpresentorderList(DateTime useDateBegin,DateTime useDateEnd,byte state_flag,int pageIndex,int pageSize,out long recordCount)
		{
			System.Data.DataTable dt = new System.Data.DataTable();
			ObraLio.DataLogic.up_presentorderAsPage myExec = new ObraLio.DataLogic.up_presentorderAsPage();
			// Both dates are non-nullable DateTime values, so callers must always supply a range.
			// The state flag is a byte.
			myExec.UseDateBegin = useDateBegin;
			myExec.UseDateEnd = useDateEnd;
			myExec.State_flag = state_flag;
			myExec.PageIndex = pageIndex;
			myExec.PageSize=pageSize;
			dt = myExec.ExecDataTable();
			recordCount = myExec.RecordCount;
			return dt;
		}
		/// <summary>
		/// Matches on the value's string form, so a byte 2, an int 2 and the string "2" all give
		/// the same label. Codes 0 to 3 have labels, and any other value, including DBNull, returns
		/// an empty string. A null argument throws NullReferenceException.
		/// </summary>
		public static string getorderState(object stateobj)
		{
			string ret=string.Empty;
			switch(stateobj.ToString())
			{
				case "0":
					ret = "未处理";
					break;
				case "1":
					ret = "处理中";
					break;
				case "2":
					ret = "处理完成";
					break;
				case "3":
					ret ="处理失败";
					break;
			}
			return ret;
		}

        #endregion
	}
}
