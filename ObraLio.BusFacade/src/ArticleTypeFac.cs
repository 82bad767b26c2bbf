/*
 * Reads article types. GetEntity runs a by-key executor and wraps its table in an ArticleType
 * entity, while GetList returns the table of all types unchanged. Both methods are static and
 * share no state, so each call runs its own query.
 */
using System.Data;
using ObraLio.DataLogic;
using ObraLio.DataEntity;
using ObraLio.BusEntity;

namespace ObraLio.BusFacade{
	/// <summary>
	///业务工厂类：ArticleTypeInfo
	///</summary>
	public class ArticleTypeFac
	{
		#region "Construction"
		public ArticleTypeFac()
		{
		}
		#endregion
		#region " Method for Retrieving an entity. "
		/// <summary>
		///业务方法：通过主键值获取Entity
		///</summary>
		/// <param name="articleTypeID">int必要参数</param>
		/// <returns>ArticleType实体对象，字段详细参见表设计</returns>
		public static ObraLio.BusEntity.ArticleType GetEntity(int articleTypeID)
		{
			ObraLio.DataLogic.m2_ArticleTypeByPK myExec = new ObraLio.DataLogic.m2_ArticleTypeByPK();
			myExec.ArticleTypeID =articleTypeID ;
			ObraLio.BusEntity.ArticleType myEntity = new ObraLio.BusEntity.ArticleType();
			// An unknown key still returns an entity, holding whatever empty table the query
			// produced.
			myEntity.MetaDataTable = myExec.ExecDataTable();	//this is loading entity data.
			return myEntity;
		}
		/// <summary>
		///业务方法：获取ArticleType的List。
		///</summary>
		/// <returns>DataTable</returns>
		public static System.Data.DataTable GetList()
		{
			ObraLio.DataLogic.m2_ArticleTypeByAll myExec = new ObraLio.DataLogic.m2_ArticleTypeByAll();
			return myExec.ExecDataTable();
		}
		#endregion
	}
}
