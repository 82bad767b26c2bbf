/*
 * present business entity, inheriting the data-layer present and adding only a constructor.
 */
namespace ObraLio.BusEntity
{
	/// <summary>
	/// 会员管理信息BusEntity
	/// </summary>
	public class present : ObraLio.DataEntity.present
	{
		public present()
		{
		}
		
	}
}
