/*
 * Reads question classes through data-logic executors: one class by key, all classes, or the
 * children of one parent class. GetAskClass is the only lookup in this class that signals a
 * missing row with null; the list methods return the executor's table as is.
 */
using System.Data;
using ObraLio.DataLogic;
using ObraLio.DataEntity;
using ObraLio.BusEntity;

namespace ObraLio.BusFacade{
	/// <summary>
	///业务工厂类：AskClassInfo
	///</summary>
	public class AskClassFac
	{
		#region "Construction"
		public AskClassFac()
		{
		}
		#endregion
		#region " Method for Retrieving an entity. "
		/// <summary>
		///业务方法：通过主键值获取Entity
		///</summary>
		/// <param name="rowID">int必要参数</param>
		/// <returns>AskClass实体对象，字段详细参见表设计</returns>
		public static ObraLio.BusEntity.AskClass GetAskClass(int rowID)
		{
			ObraLio.DataLogic.up_AskClassByPK myExec = new ObraLio.DataLogic.up_AskClassByPK();
			myExec.RowID =rowID ;
			ObraLio.BusEntity.AskClass myEntity = new ObraLio.BusEntity.AskClass();
			System.Data.DataTable dt = myExec.ExecDataTable();	//this is loading entity data.
			// A table with zero rows makes the method return null instead of an empty entity, so
			// callers must test for null. A null table itself would throw here.
			if(dt.Rows.Count>0)
			{
			myEntity.MetaDataTable = dt;
			return myEntity;
			}
			else
				return null;
		}
		/// <summary>
		///业务方法：获取AskClass的List。
		///</summary>
		/// <returns>DataTable</returns>
		public static System.Data.DataTable GetAskClassList()
		{
			ObraLio.DataLogic.up_AskClassByAll myExec = new ObraLio.DataLogic.up_AskClassByAll();
			return myExec.ExecDataTable();
		}
		/// <summary>
		///业务方法：获取AskClass的List通过父级ID。
		///</summary>
		/// <returns>DataTable</returns>
		public static System.Data.DataTable GetAskClassbyParID(int parID)
		{
			ObraLio.DataLogic.up_AskClassByParID myExec = new ObraLio.DataLogic.up_AskClassByParID();
			myExec.ParID=parID ;
			return myExec.ExecDataTable();
		}
		#endregion
	}
}
