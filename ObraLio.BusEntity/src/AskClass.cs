/*
 * AskClass business entity, inheriting the data-layer AskClass and adding only a constructor.
 */
namespace ObraLio.BusEntity
{
	/// <summary>
	/// 问题分类信息BusEntity
	/// </summary>
	public class AskClass : ObraLio.DataEntity.AskClass
	{
		public AskClass()
		{
		}
	}
}
