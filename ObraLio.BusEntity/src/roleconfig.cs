/*
 * roleconfig business entity, inheriting the data-layer type and adding only a constructor.
 */
namespace ObraLio.BusEntity
{
	/// <summary>
	/// 会员管理信息BusEntity
	/// </summary>
	public class roleconfig : ObraLio.DataEntity.roleconfig
	{
		public roleconfig()
		{
		}
		
	}
}
