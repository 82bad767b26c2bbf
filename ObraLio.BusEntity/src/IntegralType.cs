/*
 * IntegralType business entity, inheriting the data-layer IntegralType and adding only a
 * constructor.
 */
namespace ObraLio.BusEntity
{
	/// <summary>
	/// 会员积分类型信息BusEntity
	/// </summary>
	public class IntegralType:ObraLio.DataEntity.IntegralType
	{
		public IntegralType()
		{
		}
	}
	
}
