/*
 * Reads answers through data-logic executors: one answer by key, all answers, or one page of
 * answers filtered by a search-key object. The paged method copies each filter field and the page
 * settings from the search key onto the executor and runs it. It returns the page of rows and
 * passes the total match count back through an out parameter.
 */
using System.Data;
using ObraLio.DataLogic;
using ObraLio.DataEntity;
using ObraLio.BusEntity;

namespace ObraLio.BusFacade{
	/// <summary>
	///业务工厂类：ObraLioAnswerInfo
	///</summary>
	public class ObraLioAnswerFac
	{
		#region "Construction"
		public ObraLioAnswerFac()
		{
		}
		#endregion
		#region " Method for Retrieving an entity. "
		/// <summary>
		///业务方法：通过主键值获取Entity
		///</summary>
		/// <param name="rowID">int必要参数</param>
		/// <returns>ObraLioAnswer实体对象，字段详细参见表设计</returns>
		public static ObraLio.BusEntity.ObraLioAnswer GetObraLioAnswer(int rowID)
		{
			ObraLio.DataLogic.up_ObraLioAnswerByPK myExec = new ObraLio.DataLogic.up_ObraLioAnswerByPK();
			myExec.RowID =rowID ;
			ObraLio.BusEntity.ObraLioAnswer myEntity = new ObraLio.BusEntity.ObraLioAnswer();
			// An unknown key still produces an entity, with an empty table.
			myEntity.MetaDataTable = myExec.ExecDataTable();	//this is loading entity data.
			return myEntity;
		}
		/// <summary>
		///业务方法：获取IAskAnswer的List。
		///</summary>
		/// <returns>DataTable</returns>
		public static System.Data.DataTable GetObraLioAnswerList()
		{
			ObraLio.DataLogic.up_ObraLioAnswerByAll myExec = new ObraLio.DataLogic.up_ObraLioAnswerByAll();
			return myExec.ExecDataTable();
		}
		#endregion
		#region "Method For Retriveing LIST from database."

		/// <summary>
		///业务方法：按分页大小返回IAsk的List。
		///</summary>
		///<param name="obj">查询关键字对象</param>
		///<param name="recordCount">总记录数</param>
		/// <returns>DataTable</returns>
		public static System.Data.DataTable GetObraLioAnswerList(ObraLio.BusEntity.ObraLioReplaySearchkey obj,out long recordCount)
		{
			System.Data.DataTable dt = new System.Data.DataTable();
			ObraLio.DataLogic.up_ObraLioAnswerAsPage myExec = new ObraLio.DataLogic.up_ObraLioAnswerAsPage();
			// Every filter is copied across unconditionally, so how an unset field is treated
			// depends on the values in the search key, not on this method. obj must not be null,
			// or the first copy throws.
			myExec.RowID= obj.RowID ;
			myExec.ObraLioID= obj.ObraLioID ;
			myExec.AnswerUser= obj.AnswerUser ;
			myExec.AnswerTitle= obj.AnswerTitle ;
			myExec.DelFlag= obj.DelFlag ;
			myExec.PageIndex = obj.PageIndex;
			myExec.PageSize=obj.PageSize;
            myExec.ObraLioClass = obj.ObraLioClass;
            myExec.AskTimeBegin = obj.askTimeBegin;
            myExec.AskTimeEnd = obj.askTimeEnd;
			dt = myExec.ExecDataTable();
			// The count is taken from the executor only after ExecDataTable has run.
			recordCount = myExec.RecordCount;
			return dt;
		}
		#endregion

	}
}
