/*
 * Reads present rows: one by decimal key as an entity, all rows, the top N rows, and a filtered
 * page with its total count. Each static method builds its own executor. The paged method copies
 * the title, number, remark, the up and delete flags, and the page settings onto its executor
 * before running it.
 */
using System.Data;
using ObraLio.DataLogic;
using ObraLio.DataEntity;
using ObraLio.BusEntity;

namespace ObraLio.BusFacade{
	/// <summary>
	///业务工厂类：presentInfo
	///</summary>
	public class presentFac
	{
		#region "Construction"
		public presentFac()
		{
		}
		#endregion
		#region " Method for Retrieving an entity. "
		/// <summary>
		///业务方法：通过主键值获取Entity
		///</summary>
		/// <param name="rowID">decimal必要参数</param>
		/// <returns>present实体对象，字段详细参见表设计</returns>
		public static ObraLio.BusEntity.present Getpresent(decimal rowID)
		{
			ObraLio.DataLogic.up_presentByPK myExec = new ObraLio.DataLogic.up_presentByPK();
			myExec.RowID =rowID ;
			ObraLio.BusEntity.present myEntity = new ObraLio.BusEntity.present();
			// An unknown key still returns an entity, with an empty table.
			myEntity.MetaDataTable = myExec.ExecDataTable();	//this is loading entity data.
			return myEntity;
		}
		/// <summary>
		///业务方法：获取present的List。
		///</summary>
		/// <returns>DataTable</returns>
		public static System.Data.DataTable GetpresentList()
		{
			ObraLio.DataLogic.up_presentByAll myExec = new ObraLio.DataLogic.up_presentByAll();
			return myExec.ExecDataTable();
		}
		public static System.Data.DataTable GettopPresent(int topnum)
		{
			ObraLio.DataLogic.gettopPresent myExec = new ObraLio.DataLogic.gettopPresent();
			// topnum is passed through unchanged with no range check here, so a zero or negative
			// value reaches the executor as given.
			myExec.TopNum=topnum;
			return myExec.ExecDataTable();
		}
		#endregion
		#region "Method For Retriveing LIST from database."

		/// <summary>
		///业务方法：按分页大小返回present的List。
		///</summary>
		/// <param name="presentTitle">string</param>
		/// <param name="intNum">int</param>
		/// <param name="baseRemark">string</param>
		/// <param name="isUp_flag">byte</param>
		/// <param name="isdelete">byte</param>
		/// <param name="pageIndex">int必要参数</param>
		/// <param name="pageSize">int必要参数</param>
		/// <param name="recordCount">总记录数</param>
		/// <returns>DataTable</returns>
		public static System.Data.DataTable GetpresentList(string presentTitle,int intNum,string baseRemark,byte isUp_flag,byte isdelete,int pageIndex,int pageSize,out long recordCount)
		{
			System.Data.DataTable dt = new System.Data.DataTable();
			ObraLio.DataLogic.up_presentAsPage myExec = new ObraLio.DataLogic.up_presentAsPage();
			// All filters are passed as given. The flags are bytes, so each value lies between 0
			// and 255.
			myExec.PresentTitle = presentTitle;
			myExec.IntNum = intNum;
			myExec.BaseRemark = baseRemark;
			myExec.IsUp_flag = isUp_flag;
			myExec.Isdelete = isdelete;
			myExec.PageIndex = pageIndex;
			myExec.PageSize=pageSize;
			dt = myExec.ExecDataTable();
			// The total count is read back from the executor after ExecDataTable, in the same
			// order as the other paged methods.
			recordCount = myExec.RecordCount;
			return dt;
		}
		#endregion

	}
}
