/*
 * Reads ObraLioAnswerUC rows: one by key as an entity, all rows as a table, or one page with its
 * total count. The paged overload sets only the page index and size, so it pages over the whole
 * set without filters. It returns the count through an out parameter after the query runs.
 */
using System.Data;
using ObraLio.DataLogic;
using ObraLio.DataEntity;
using ObraLio.BusEntity;

namespace ObraLio.BusFacade{
	/// <summary>
	///业务工厂类：ObraLioAnswerUCInfo
	///</summary>
	public class ObraLioAnswerUCFac
	{
		#region "Construction"
		public ObraLioAnswerUCFac()
		{
		}
		#endregion
		#region " Method for Retrieving an entity. "
		/// <summary>
		///业务方法：通过主键值获取Entity
		///</summary>
		/// <param name="rowID">int必要参数</param>
		/// <returns>ObraLioAnswerUC实体对象，字段详细参见表设计</returns>
		public static ObraLio.BusEntity.ObraLioAnswerUC GetObraLioAnswerUC(int rowID)
		{
			ObraLio.DataLogic.up_ObraLioAnswerUCByPK myExec = new ObraLio.DataLogic.up_ObraLioAnswerUCByPK();
			myExec.RowID =rowID ;
			ObraLio.BusEntity.ObraLioAnswerUC myEntity = new ObraLio.BusEntity.ObraLioAnswerUC();
			// The table is loaded without a row check, so a missing key returns an entity with an
			// empty table.
			myEntity.MetaDataTable = myExec.ExecDataTable();	//this is loading entity data.
			return myEntity;
		}
		/// <summary>
		///业务方法：获取IAskAnswerUC的List。
		///</summary>
		/// <returns>DataTable</returns>
		public static System.Data.DataTable GetObraLioAnswerUCList()
		{
			ObraLio.DataLogic.up_ObraLioAnswerUCByAll myExec = new ObraLio.DataLogic.up_ObraLioAnswerUCByAll();
			return myExec.ExecDataTable();
		}
		#endregion
		#region "Method For Retriveing LIST from database."

		/// <summary>
		///业务方法：按分页大小返回IAskAnswerUC的List。
		///</summary>
		/// <param name="pageIndex">int必要参数</param>
		/// <param name="pageSize">int必要参数</param>
		/// <param name="recordCount">总记录数</param>
		/// <returns>DataTable</returns>
		public static System.Data.DataTable GetObraLioAnswerUCList(int pageIndex,int pageSize,out long recordCount)
		{
			System.Data.DataTable dt = new System.Data.DataTable();
			ObraLio.DataLogic.up_ObraLioAnswerUCAsPage myExec = new ObraLio.DataLogic.up_ObraLioAnswerUCAsPage();
			myExec.PageIndex = pageIndex;
			myExec.PageSize=pageSize;
			dt = myExec.ExecDataTable();
			// RecordCount is read only once ExecDataTable has been called, the same order every
			// paged method in these facades follows.
			recordCount = myExec.RecordCount;
			return dt;
		}
		#endregion

	}
}
