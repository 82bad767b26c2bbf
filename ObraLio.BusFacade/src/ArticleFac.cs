/*
 * Reads article data through data-logic executors. Each method builds an executor, sets its key or
 * filter, and runs ExecDataTable; GetEntity wraps the resulting table in an Article entity, and
 * the other methods return it as is. GetList without arguments returns every article, and the
 * overload narrows the rows to one article type.
 */
using System.Data;
using ObraLio.DataLogic;
using ObraLio.DataEntity;
using ObraLio.BusEntity;

namespace ObraLio.BusFacade{
	/// <summary>
	///业务工厂类：ArticleInfo
	///</summary>
	public class ArticleFac
	{
		#region "Construction"
		public ArticleFac()
		{
		}
		#endregion
		#region " Method for Retrieving an entity. "
		/// <summary>
		///业务方法：通过主键值获取Entity
		///</summary>
		/// <param name="articleID">int必要参数</param>
		/// <returns>Article实体对象，字段详细参见表设计</returns>
		public static ObraLio.BusEntity.Article GetEntity(int articleID)
		{
			ObraLio.DataLogic.m2_ArticleByPK myExec = new ObraLio.DataLogic.m2_ArticleByPK();
			myExec.ArticleID =articleID ;
			ObraLio.BusEntity.Article myEntity = new ObraLio.BusEntity.Article();
			// The table is assigned without checking its row count, so a missing key gives an
			// entity with an empty table, not null.
			myEntity.MetaDataTable = myExec.ExecDataTable();	//this is loading entity data.
			return myEntity;
		}
		/// <summary>
		///业务方法：获取Article的List。
		///</summary>
		/// <returns>DataTable</returns>
		public static System.Data.DataTable GetList()
		{
			ObraLio.DataLogic.m2_ArticleByAll myExec = new ObraLio.DataLogic.m2_ArticleByAll();
			return myExec.ExecDataTable();
		}
		/// <summary>
		///业务方法：获取Article的List。
		///</summary>
		/// <returns>DataTable</returns>
		public static System.Data.DataTable GetList(int typeid)
		{
			ObraLio.DataLogic.m2_ArticleByTypeID myExec = new ObraLio.DataLogic.m2_ArticleByTypeID();
			myExec.ArticleTypeID=typeid ;
			return myExec.ExecDataTable();
		}
		#endregion
	}
}
