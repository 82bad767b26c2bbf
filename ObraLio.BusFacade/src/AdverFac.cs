/*
 * Reads advertisement data through data-logic executors. Each method creates an executor, copies
 * its arguments onto it, runs ExecDataTable, and returns either the table or an Adver entity built
 * on it. GetEntity loads one row by key. The three GetList overloads return all rows, the rows of
 * one type, or the rows matching both a type and a class.
 */
using System.Data;
using ObraLio.DataLogic;
using ObraLio.DataEntity;
using ObraLio.BusEntity;

namespace ObraLio.BusFacade{
	/// <summary>
	///业务工厂类：AdverInfo
	///</summary>
	public class AdverFac
	{
		#region "Construction"
		public AdverFac()
		{
		}
		#endregion
		#region " Method for Retrieving an entity. "
		/// <summary>
		///业务方法：通过主键值获取Entity
		///</summary>
		/// <param name="adID">int必要参数</param>
		/// <returns>Adver实体对象，字段详细参见表设计</returns>
		public static ObraLio.BusEntity.Adver GetEntity(int adID)
		{
			ObraLio.DataLogic.m2_AdverByPK myExec = new ObraLio.DataLogic.m2_AdverByPK();
			myExec.AdID =adID ;
			ObraLio.BusEntity.Adver myEntity = new ObraLio.BusEntity.Adver();
			// No row check is made, so an unknown key still yields an Adver whose MetaDataTable is
			// empty rather than a null result.
			myEntity.MetaDataTable = myExec.ExecDataTable();	//this is loading entity data.
			return myEntity;
		}
		/// <summary>
		///业务方法：获取Adver的List。
		///</summary>
		/// <returns>DataTable</returns>
		public static System.Data.DataTable GetList()
		{
			ObraLio.DataLogic.m2_AdverByAll myExec = new ObraLio.DataLogic.m2_AdverByAll();
			return myExec.ExecDataTable();
		}
		/// <summary>
		///业务方法：获取Adver的List。
		///</summary>
		/// <returns>DataTable</returns>
		public static System.Data.DataTable GetList(int typeid)
		{
			ObraLio.DataLogic.m2_AdverByType myExec = new ObraLio.DataLogic.m2_AdverByType();
			myExec.AdType=typeid ;
			return myExec.ExecDataTable();
		}
		/// <summary>
		///业务方法：获取Adver的List。
		///</summary>
		/// <returns>DataTable</returns>
		public static System.Data.DataTable GetList(int typeid,int classid)
		{
			ObraLio.DataLogic.m2_AdverByTypeClass myExec = new ObraLio.DataLogic.m2_AdverByTypeClass();
			myExec.AdClass=classid ;
			myExec.AdType=typeid ;
			return myExec.ExecDataTable();
		}
		#endregion
	}
}
