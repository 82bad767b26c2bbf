/*
 * SystemTemplate business entity, inheriting the data-layer type and adding only a constructor.
 */
namespace ObraLio.BusEntity
{
	/// <summary>
	/// 页面模板信息BusEntity
	/// </summary>
	public class SystemTemplate : ObraLio.DataEntity.SystemTemplate
	{
		public SystemTemplate()
		{
		}
	}
}
