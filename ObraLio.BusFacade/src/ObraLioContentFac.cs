/*
 * Reads question content through data-logic executors in several shapes: a single row by key as an
 * entity or raw table, all rows, top-N lists, counts, and paged searches. Each method builds its
 * own executor, copies its arguments onto it, and runs ExecDataTable for tables or ExecScalar for
 * single counts. The two paged methods return their page as a table and pass the total match count
 * back through an out parameter, read after the query runs.
 */
using System;
using System.Data;
using ObraLio.DataLogic;
using ObraLio.DataEntity;
using ObraLio.BusEntity;

namespace ObraLio.BusFacade{
	/// <summary>
	///业务工厂类：ObraLioContentInfo
	///</summary>
	public class ObraLioContentFac
	{
		#region "Construction"
		public ObraLioContentFac()
		{
		}
		#endregion
		#region " Method for Retrieving an entity. "
		/// <summary>
		///业务方法：通过主键值获取Entity
		///</summary>
		/// <param name="rowID">int必要参数</param>
		/// <returns>ObraLioContent实体对象，字段详细参见表设计</returns>
		public static ObraLio.BusEntity.ObraLioContent GetObraLioContent(int rowID)
		{
			ObraLio.DataLogic.up_ObraLioContentByPK myExec = new ObraLio.DataLogic.up_ObraLioContentByPK();
			myExec.RowID =rowID ;
			ObraLio.BusEntity.ObraLioContent myEntity = new ObraLio.BusEntity.ObraLioContent();
			// No row check is made, so an unknown key yields an entity with an empty table.
			myEntity.MetaDataTable = myExec.ExecDataTable();	//this is loading entity data.
			return myEntity;
		}
		/// <summary>
		/// Runs the same by-key query as GetObraLioContent but returns the raw table, for callers
		/// that bind or inspect rows directly.
		/// </summary>
		public static System.Data.DataTable GetObraLioContentDataTable(int rowID)
		{
			ObraLio.DataLogic.up_ObraLioContentByPK myExec = new ObraLio.DataLogic.up_ObraLioContentByPK();
			myExec.RowID =rowID ;
			return myExec.ExecDataTable();
		}
		/// <summary>
		///业务方法：获取IAskContent的List。
		///</summary>
		/// <returns>DataTable</returns>
		public static System.Data.DataTable GetObraLioContentList()
		{
			ObraLio.DataLogic.up_ObraLioContentByAll myExec = new ObraLio.DataLogic.up_ObraLioContentByAll();
			return myExec.ExecDataTable();
		}
		/// <summary>
		///业务方法：获取IAskContent的List。
		///</summary>
		/// <returns>DataTable</returns>
		public static System.Data.DataTable GetObraLioContentViewList(int topnum,string type)
		{
			ObraLio.DataLogic.up_GetObraLioContentViewList myExec = new ObraLio.DataLogic.up_GetObraLioContentViewList();
			myExec.TopNum = topnum;
			myExec.Type=type;
			return myExec.ExecDataTable();
		}
		/// <summary>
		///业务方法：得到问题数量。
		///</summary>
		/// <returns>DataTable</returns>
		public static System.Data.DataTable CountContentbyType()
		{
			ObraLio.DataLogic.up_CountContentbyType myExec = new ObraLio.DataLogic.up_CountContentbyType();
			return myExec.ExecDataTable();
		}
		public static int getContentcount(int state)
		{
			ObraLio.DataLogic.get_iaskcontentcount myExec = new ObraLio.DataLogic.get_iaskcontentcount();
			myExec.Askstate = state;
			// The scalar goes through ToString and int.Parse, so a null scalar throws
			// NullReferenceException and a non-integer value throws FormatException. For example,
			// a scalar of 42 returns 42.
			return int.Parse((myExec.ExecScalar()).ToString());
		}
		public static System.Data.DataTable gettopContent(int topNum)
		{
			ObraLio.DataLogic.gettopContent myExec = new ObraLio.DataLogic.gettopContent();
			myExec.TopNum=topNum;
			return myExec.ExecDataTable();
		}
		public static System.Data.DataTable GetObraLioContentList(ObraLio.BusEntity.ObraLioContentSearchkey obj,out long recordCount)
		{
			System.Data.DataTable dt = new System.Data.DataTable();
			ObraLio.DataLogic.up_ObraLioContentAsPage myExec = new ObraLio.DataLogic.up_ObraLioContentAsPage();			
			// Each filter field of obj is passed through unchanged, and a null obj throws on the
			// first copy.
			myExec.Use_Username= obj.Use_Username;
			myExec.UserName = obj.UserName;
			myExec.AskTimeBegin = obj.AskTimeBegin;
			myExec.AskTimeEnd = obj.AskTimeEnd;
			myExec.AskTitle = obj.AskTitle;
			myExec.AskContent= obj.AskContent;
			myExec.AskState= obj.AskState;
			myExec.LastUpdateBegin= obj.LastUpdateBegin;
			myExec.LastUpdateEnd= obj.LastUpdateEnd;
			myExec.DelFlag= obj.DelFlag;
			myExec.DelTimeBegin= obj.DelTimeBegin;
			myExec.DelTimeEnd= obj.DelTimeEnd;
			myExec.AskIntegral= obj.AskIntegral;
			myExec.ViewCount= obj.ViewCount;
			myExec.AskClass = obj.AskClass;
			myExec.IsTitle=obj.IsTitle;
			myExec.SortColumns = obj.SortColumns;
			myExec.IsSiteTitle=obj.IsSiteTitle;
			myExec.PageIndex = obj.Pageindex;
			myExec.PageSize=obj.PageSize;
			// These settings are fixed rather than taken from the search key: descending order,
			// IsDistinct false, RowID as the main table's key, and a page count of zero passed in.
			myExec.PageCount = 0;
			myExec.IsDesc =true;
			myExec.IsDistinct = false;
			myExec.MainTable_PK = "RowID";
			dt = myExec.ExecDataTable();
			recordCount = myExec.RecordCount;
			return dt;
		}
		/// <summary>
		/// Returns the questions linked to one answering user, one page at a time. The user is
		/// passed as a string, and the total is read back from the executor after the query.
		/// </summary>
		public static System.Data.DataTable GetObraLioContentbyAnswer(string AnswerUserID,int PageIndex,int PageSize,out long recordCount)
		{
			ObraLio.DataLogic.up_ObraLioContentbyAnswerAsPage myExec = new ObraLio.DataLogic.up_ObraLioContentbyAnswerAsPage();
			myExec.AnswerUser = AnswerUserID;
			myExec.PageIndex = PageIndex;
			myExec.PageSize =PageSize;
			System.Data.DataTable dt1 =myExec.ExecDataTable();
			recordCount  =myExec.RecordCount;
			return dt1;
		}
        #endregion
	}
}
