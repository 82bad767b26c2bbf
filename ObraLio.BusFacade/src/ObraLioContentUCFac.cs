/*
 * Reads ObraLioContentUC rows: one row by key as an entity or raw table, all rows, or one
 * unfiltered page with its total count. Every method builds a fresh by-key, by-all or paged
 * executor, so calls share no state.
 */
using System.Data;
using ObraLio.DataLogic;
using ObraLio.DataEntity;
using ObraLio.BusEntity;

namespace ObraLio.BusFacade{
	/// <summary>
	///业务工厂类：ObraLioContentUCInfo
	///</summary>
	public class ObraLioContentUCFac
	{
		#region "Construction"
		public ObraLioContentUCFac()
		{
		}
		#endregion
		#region " Method for Retrieving an entity. "
		/// <summary>
		///业务方法：通过主键值获取Entity
		///</summary>
		/// <param name="rowID">int必要参数</param>
		/// <returns>ObraLioContentUC实体对象，字段详细参见表设计</returns>
		public static ObraLio.BusEntity.ObraLioContentUC GetObraLioContentUC(int rowID)
		{
			ObraLio.DataLogic.up_ObraLioContentUCByPK myExec = new ObraLio.DataLogic.up_ObraLioContentUCByPK();
			myExec.RowID =rowID ;
			ObraLio.BusEntity.ObraLioContentUC myEntity = new ObraLio.BusEntity.ObraLioContentUC();
			// No row check is made, so a missing key gives an entity with an empty table rather
			// than null.
			myEntity.MetaDataTable = myExec.ExecDataTable();	//this is loading entity data.
			return myEntity;
		}
		/// <summary>
		/// Runs the same query as GetObraLioContentUC and returns the plain table without an entity
		/// wrapper.
		/// </summary>
		public static System.Data.DataTable GetObraLioContentUCDataTable(int rowID)
		{
			ObraLio.DataLogic.up_ObraLioContentUCByPK myExec = new ObraLio.DataLogic.up_ObraLioContentUCByPK();
			myExec.RowID =rowID ;
			return myExec.ExecDataTable();
		}
		/// <summary>
		///业务方法：获取IAskContentUC的List。
		///</summary>
		/// <returns>DataTable</returns>
		public static System.Data.DataTable GetObraLioContentUCList()
		{
			ObraLio.DataLogic.up_ObraLioContentUCByAll myExec = new ObraLio.DataLogic.up_ObraLioContentUCByAll();
			return myExec.ExecDataTable();
		}
		#endregion
		#region "Method For Retriveing LIST from database."

		/// <summary>
		///业务方法：按分页大小返回IAskContentUC的List。
		///</summary>
		/// <param name="pageIndex">int必要参数</param>
		/// <param name="pageSize">int必要参数</param>
		/// <param name="recordCount">总记录数</param>
		/// <returns>DataTable</returns>
		public static System.Data.DataTable GetObraLioContentUCList(int pageIndex,int pageSize,out long recordCount)
		{
			System.Data.DataTable dt = new System.Data.DataTable();
			ObraLio.DataLogic.up_ObraLioContentUCAsPage myExec = new ObraLio.DataLogic.up_ObraLioContentUCAsPage();
			// Only the page index and size are set, so the page is drawn from the whole set. The
			// total count comes back through recordCount after ExecDataTable runs.
			myExec.PageIndex = pageIndex;
			myExec.PageSize=pageSize;
			dt = myExec.ExecDataTable();
			recordCount = myExec.RecordCount;
			return dt;
		}
		#endregion

	}
}
