namespace ObraLio.BusEntity
{
	/// <summary>
	/// ObraLioIntegral 的摘要说明。
	/// </summary>
	public class ObraLioIntegral:ObraLio.DataEntity.ObraLioIntegral
	{
		/// <summary>
		/// The points record entity adds no behaviour of its own here.
		/// </summary>
		public ObraLioIntegral()
		{
		}		
	}
}
