/*
 * ObraLioAnswer business entity, inheriting the data-layer type and adding only a constructor.
 */
namespace ObraLio.BusEntity
{
	/// <summary>
	/// 会员提供帮助信息
	/// </summary>
	public class ObraLioAnswer:ObraLio.DataEntity.ObraLioAnswer
	{
	
		public ObraLioAnswer()
		{

		}
	}
}
