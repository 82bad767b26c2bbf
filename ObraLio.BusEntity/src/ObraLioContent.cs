namespace ObraLio.BusEntity
{
	/// <summary>
	/// ObraLioContent 的摘要说明。
	/// </summary>
	public class ObraLioContent : ObraLio.DataEntity.ObraLioContent
	{
		/// <summary>
		/// The question entity only inherits the fields of the stored record.
		/// </summary>
		public ObraLioContent()
		{
		}
	}
}
