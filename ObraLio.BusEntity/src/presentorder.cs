/*
 * presentorder business entity, inheriting the data-layer type and adding only a constructor.
 */
namespace ObraLio.BusEntity
{
	/// <summary>
	/// 会员管理信息BusEntity
	/// </summary>
	public class presentorder : ObraLio.DataEntity.presentorder
	{
		public presentorder()
		{
		}
		
	}
}
